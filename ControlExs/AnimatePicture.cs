using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>
    /// The clock of an animation, taken from an image: its frame delay is the first frame delay of
    /// an animated GIF, or 100 ms for a still image.
    /// </summary>
    public class AnimateImage
    {
        private const int FrameDelayTag = 0x5100;   // PropertyTagFrameDelay, in 1/100 s per frame
        private readonly Timer timer = new Timer();

        public AnimateImage(Image image)
        {
            Image = image;
            int delay = 100;
            if (image != null && Array.IndexOf(image.PropertyIdList, FrameDelayTag) >= 0)
            {
                byte[] delays = image.GetPropertyItem(FrameDelayTag).Value;
                if (delays.Length >= 4 && BitConverter.ToInt32(delays, 0) > 0) delay = BitConverter.ToInt32(delays, 0) * 10;
            }
            timer.Interval = delay;
            timer.Tick += (s, e) => { if (FrameChanged != null) FrameChanged(this, EventArgs.Empty); };
        }

        internal Image Image { get; private set; }

        internal event EventHandler FrameChanged;

        internal void Start() { timer.Start(); }

        internal void Stop() { timer.Stop(); }
    }

    /// <summary>
    /// A picture that plays an animation: setEventAndStart makes each tick of animateImage show the
    /// next image of liImg (or the animateImage's own image when liImg is empty), over and over.
    /// Setting animateImage stops the one it replaces.
    /// </summary>
    public class AnimatePicture : PictureBox
    {
        private AnimateImage clock;
        private int frame;

        public AnimateImage animateImage
        {
            get { return clock; }
            set
            {
                if (clock != null)
                {
                    clock.Stop();
                    clock.FrameChanged -= NextFrame;
                }
                clock = value;
            }
        }

        public List<Image> liImg { get; set; }

        public void setEventAndStart()
        {
            if (clock == null) return;
            clock.FrameChanged -= NextFrame;
            clock.FrameChanged += NextFrame;
            frame = -1;
            NextFrame(this, EventArgs.Empty);
            clock.Start();
        }

        private void NextFrame(object sender, EventArgs e)
        {
            if (liImg != null && liImg.Count > 0)
            {
                frame = (frame + 1) % liImg.Count;
                Image = liImg[frame];
            }
            else if (clock != null)
                Image = clock.Image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) animateImage = null;
            base.Dispose(disposing);
        }
    }
}
