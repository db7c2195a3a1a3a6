// Stand-in for DShowLib, the DirectShow capture library that Form020ScanIdCard uses, which can't run here.
// The camera is an image file in camera/ (see DirectShowLib.cs): each QueryFrameBitmap reads the file anew,
// so replacing the file puts another card in front of the camera. Only the members that the form calls.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DShowLib.DSInterface;
using DShowLib.DSStructure;

namespace DShowLib
{
    /// <summary>The capture graph: the camera's image file.</summary>
    public class FilterGraph
    {
        internal string ImagePath;

        internal Bitmap ReadFrame()
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(ImagePath)))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }

    public static class DSUSampleGrabber
    {
        public class FrameCapture
        {
            public enum PIXELFORMATYPE { RGB24 }

            public FilterGraph Graph { get; private set; }
            /// <summary>null where there is no camera at the index</summary>
            public object SampleGrabber { get; private set; }
            public Size VideoSize { get; private set; }
            public object FilterPin { get; private set; }
            public bool Visible { get; set; }

            public void CreateGraph(int index, int width, int height, int frameRate, PIXELFORMATYPE pixelFormat)
            {
                DirectShowLib.DsDevice[] devices = DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
                if (index < 0 || index >= devices.Length)
                {
                    return;
                }
                Graph = new FilterGraph { ImagePath = devices[index].DevicePath };
                using (Bitmap frame = QueryFrameBitmap())
                {
                    VideoSize = frame.Size;
                }
                SampleGrabber = Graph;
                FilterPin = new StreamConfig(VideoSize);
            }

            public void CaptureStart()
            {
            }

            public void CaptureStop()
            {
            }

            public Bitmap QueryFrameBitmap()
            {
                return Graph.ReadFrame();
            }

            public void Release()
            {
                (FilterPin as StreamConfig)?.Free();
                Graph = null;
                SampleGrabber = null;
                FilterPin = null;
            }
        }

        /// <summary>The pin's format: a DSVIDEOINFOHEADER of the image's size, in unmanaged memory.</summary>
        private class StreamConfig : IAMStreamConfig
        {
            private IntPtr format;

            internal StreamConfig(Size size)
            {
                format = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DSVIDEOINFOHEADER)));
                Marshal.StructureToPtr(new DSVIDEOINFOHEADER { Width = size.Width, Height = size.Height }, format, false);
            }

            public int GetFormat(out AM_MEDIA_TYPE pmt)
            {
                pmt = new AM_MEDIA_TYPE { formatPtr = format };
                return 0;
            }

            internal void Free()
            {
                Marshal.FreeHGlobal(format);
                format = IntPtr.Zero;
            }
        }
    }

    public static class DSUtility
    {
        public enum RendererScale { Crop_Center }

        /// <summary>Shows the camera's image in the owner, scaled to fit.</summary>
        public static void SetVideoRendererOwner(FilterGraph graph, Control owner, RendererScale scale)
        {
            owner.BackgroundImage = graph.ReadFrame();
            owner.BackgroundImageLayout = ImageLayout.Zoom;
        }

        public static void SetVideoRendererEventOwner(FilterGraph graph, Control owner)
        {
        }

        public static T PtrToStructure<T>(IntPtr ptr)
        {
            return (T)Marshal.PtrToStructure(ptr, typeof(T));
        }
    }
}

namespace DShowLib.DSStructure
{
    public class AM_MEDIA_TYPE
    {
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DSVIDEOINFOHEADER
    {
        public int Width;
        public int Height;
    }
}

namespace DShowLib.DSInterface
{
    public interface IAMStreamConfig
    {
        int GetFormat(out DShowLib.DSStructure.AM_MEDIA_TYPE pmt);
    }
}
