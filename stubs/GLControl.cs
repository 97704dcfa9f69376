// Stand-in for OpenTK.GLControl, the Windows Forms GL view that NuGet does not serve for OpenTK 2.0.
// It holds only the members Form7 calls. The GL drawing runs for real in an OpenTK GraphicsContext on
// a hidden window of its own; SwapBuffers copies the finished picture into this control.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private NativeWindow window;
        private GraphicsContext context;
        private Bitmap picture;

        public bool VSync { get; set; }

        public float AspectRatio
        {
            get { return ClientSize.Width / (float)Math.Max(ClientSize.Height, 1); }
        }

        // The context is made with the control, so GL calls work before the first MakeCurrent.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            MakeCurrent();
        }

        public void MakeCurrent()
        {
            int width = Math.Max(ClientSize.Width, 1), height = Math.Max(ClientSize.Height, 1);
            if (window == null)
            {
                window = new NativeWindow(width, height, "", GameWindowFlags.Default, GraphicsMode.Default, DisplayDevice.Default);
                context = new GraphicsContext(GraphicsMode.Default, window.WindowInfo);
                context.MakeCurrent(window.WindowInfo);
                context.LoadAll();
            }
            if (window.ClientSize != new Size(width, height)) window.ClientSize = new Size(width, height);
            context.MakeCurrent(window.WindowInfo);
        }

        public void SwapBuffers()
        {
            MakeCurrent();
            int width = Math.Max(ClientSize.Width, 1), height = Math.Max(ClientSize.Height, 1);
            Bitmap frame = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, frame.PixelFormat);
            GL.ReadBuffer(ReadBufferMode.Back);
            GL.ReadPixels(0, 0, width, height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            frame.UnlockBits(data);
            frame.RotateFlip(RotateFlipType.RotateNoneFlipY);
            context.SwapBuffers();
            if (picture != null) picture.Dispose();
            picture = frame;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (picture != null) e.Graphics.DrawImageUnscaled(picture, 0, 0);
            else base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (context != null) context.Dispose();
                if (window != null) window.Dispose();
                if (picture != null) picture.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
