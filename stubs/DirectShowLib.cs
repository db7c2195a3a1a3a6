// Stand-in for DirectShowLib, the DirectShow wrapper that finds the camera, which can't run here.
// Each image file in the folder camera/ beside TimeCard.exe is one camera, in name order;
// no folder or no file means no camera.
using System;
using System.IO;
using System.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("00000000-0000-0000-0000-0000000000ca");
    }

    public class DsDevice
    {
        private static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };

        public string DevicePath { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            string folder = CameraFolder;
            if (filterCategory != FilterCategory.VideoInputDevice || !Directory.Exists(folder))
            {
                return new DsDevice[0];
            }
            return Directory.GetFiles(folder)
                .Where(file => imageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .OrderBy(file => file, StringComparer.Ordinal)
                .Select(file => new DsDevice { DevicePath = file })
                .ToArray();
        }

        /// <summary>camera/ beside the assembly that holds this stand-in (TimeCard.exe)</summary>
        internal static string CameraFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DsDevice).Assembly.Location), "camera"); }
        }
    }
}
