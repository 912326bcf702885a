// Stand-in for the AForge.Video and AForge.Video.DirectShow camera libraries, which are not served
// and drive a real device: it lists one stand-in camera, and that camera raises a plain generated
// frame a few times a second from its own thread until Stop.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; private set; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }
        public string MonikerString { get; private set; }
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
                Add(new FilterInfo("Stand-in Scanner Camera", "stand-in:camera:0"));
        }
    }

    public class VideoCaptureDevice
    {
        private volatile bool _running;

        /// <summary>
        /// The stand-in has one camera, so the moniker picks nothing.
        /// </summary>
        public VideoCaptureDevice(string deviceMoniker)
        {
        }

        public event NewFrameEventHandler NewFrame;

        public void Start()
        {
            if (_running) return;
            _running = true;
            new Thread(Run) { IsBackground = true, Name = "Stand-in camera" }.Start();
        }

        /// <summary>
        /// Signals the frame thread to end; it raises no frame after the one under way.
        /// </summary>
        public void Stop()
        {
            _running = false;
        }

        /// <summary>
        /// Raises about four frames a second: a grey field with an outline of two feet and a
        /// moving bar, so that successive frames differ. The handler owns the frame only for the
        /// call, as with the real library.
        /// </summary>
        private void Run()
        {
            int n = 0;
            while (_running)
            {
                using (var frame = new Bitmap(320, 240))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.FromArgb(40, 40, 48));
                        g.FillEllipse(Brushes.LightSkyBlue, 90, 40, 60, 160);
                        g.FillEllipse(Brushes.LightSkyBlue, 170, 40, 60, 160);
                        g.FillRectangle(Brushes.OrangeRed, 0, (n * 12) % 240, 320, 4);
                        g.DrawString("Frame " + n, SystemFonts.DefaultFont, Brushes.White, 4, 4);
                    }
                    var handler = NewFrame;
                    if (handler != null)
                        handler(this, new NewFrameEventArgs(frame));
                }
                n++;
                for (int i = 0; i < 5 && _running; i++)
                    Thread.Sleep(50);
            }
        }
    }
}
