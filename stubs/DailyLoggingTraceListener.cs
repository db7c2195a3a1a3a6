// Stand-in for Tomochan154.Debugging.DailyLoggingTraceListener, a trace listener library that can't be had here.
// Each Write/WriteLine is appended to String.Format(FileNameFormat, now, the program's name) in
// OutputDirectory, which is created when missing; each line starts with String.Format(DatetimeFormat, now).
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Tomochan154.Debugging
{
    public class DailyLoggingTraceListener : TraceListener
    {
        private readonly object sync = new object();
        private readonly string programName = Path.GetFileNameWithoutExtension((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location);
        private bool atLineStart = true;

        public string OutputDirectory { get; set; } = "";
        public string FileNameFormat { get; set; } = "{0:yyyy-MM-dd}_{1}.log";
        public string DatetimeFormat { get; set; } = "";

        public override void Write(string message)
        {
            lock (sync)
            {
                DateTime now = DateTime.Now;
                Directory.CreateDirectory(OutputDirectory);
                string text = (atLineStart ? String.Format(DatetimeFormat, now) : "") + message;
                File.AppendAllText(Path.Combine(OutputDirectory, String.Format(FileNameFormat, now, programName)), text);
                atLineStart = message.EndsWith(Environment.NewLine);
            }
        }

        public override void WriteLine(string message)
        {
            Write(message + Environment.NewLine);
        }
    }
}
