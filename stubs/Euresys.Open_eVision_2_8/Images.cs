// Stand-in for Euresys Open eVision 2.8 (not served by any registry): 8-bit grey images and
// rectangular ROIs over them, written from the vision module's calls. An EImageBW8 owns its
// pixels; an EROIBW8 is a window attached to a parent image or ROI.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MIE")]

namespace Euresys.Open_eVision_2_8
{
    public class EException : Exception
    {
        public EException(string message) : base(message) { }
    }

    public class EBW8
    {
        public byte Value;
        public EBW8() { }
        public EBW8(byte value) { Value = value; }
    }

    public class ERGBColor
    {
        public byte Red, Green, Blue;
        public ERGBColor(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
        internal Color ToColor() { return Color.FromArgb(Red, Green, Blue); }
    }

    public enum EDragHandle { None, EDH_None = None, NoHandle = None, OrgX, OrgY, EndX, EndY, Inside }

    public class EBaseROI : IDisposable
    {
        internal byte[] m_pixels;       // only an image (the root) holds pixels
        internal int m_rootWidth, m_rootHeight;
        private EBaseROI m_parent;
        private int m_orgX, m_orgY, m_width, m_height;

        public EBaseROI Parent { get { return m_parent; } }
        public bool IsVoid { get { return Root.m_pixels == null || Width <= 0 || Height <= 0; } }
        public virtual int Width { get { return m_width; } set { m_width = value; } }
        public virtual int Height { get { return m_height; } set { m_height = value; } }
        public int OrgX { get { return m_orgX; } set { m_orgX = value; } }
        public int OrgY { get { return m_orgY; } set { m_orgY = value; } }
        /// <summary>Bytes from one row to the next in the underlying buffer.</summary>
        public int RowPitch { get { return Root.m_rootWidth; } }

        internal EBaseROI Root { get { return m_parent == null ? this : m_parent.Root; } }
        internal int AbsX { get { return m_parent == null ? 0 : m_parent.AbsX + m_orgX; } }
        internal int AbsY { get { return m_parent == null ? 0 : m_parent.AbsY + m_orgY; } }

        internal byte this[int x, int y]
        {
            get { EBaseROI r = Root; return r.m_pixels[(AbsY + y) * r.m_rootWidth + AbsX + x]; }
            set { EBaseROI r = Root; r.m_pixels[(AbsY + y) * r.m_rootWidth + AbsX + x] = value; }
        }

        public void Attach(EBaseROI parent) { m_parent = parent; }

        public void Attach(EBaseROI parent, int orgX, int orgY, int width, int height)
        {
            m_parent = parent;
            SetPlacement(orgX, orgY, width, height);
        }

        public void Detach() { m_parent = null; }

        public void SetPlacement(int orgX, int orgY, int width, int height)
        {
            m_orgX = orgX; m_orgY = orgY; Width = width; Height = height;
        }

        public virtual void SetSize(int width, int height) { Width = width; Height = height; }

        /// <summary>Takes the size and a copy of width*height bytes from the given buffer.</summary>
        public void SetImagePtr(int width, int height, IntPtr pixels)
        {
            SetSize(width, height);
            if (pixels != IntPtr.Zero)
                Marshal.Copy(pixels, Root.m_pixels, 0, width * height);
        }

        public EBW8 GetPixel(int x, int y) { return new EBW8(this[x, y]); }
        public void SetPixel(EBW8 value, int x, int y) { this[x, y] = value.Value; }

        /// <summary>Picks the handle under (x, y); a drag that follows starts from this point.</summary>
        public EDragHandle HitTest(int x, int y)
        {
            int ax = AbsX, ay = AbsY;
            m_lastX = x; m_lastY = y;
            const int tol = 5;
            if (Math.Abs(x - ax) <= tol && y >= ay && y <= ay + Height) return EDragHandle.OrgX;
            if (Math.Abs(y - ay) <= tol && x >= ax && x <= ax + Width) return EDragHandle.OrgY;
            if (Math.Abs(x - (ax + Width)) <= tol && y >= ay && y <= ay + Height) return EDragHandle.EndX;
            if (Math.Abs(y - (ay + Height)) <= tol && x >= ax && x <= ax + Width) return EDragHandle.EndY;
            if (x > ax && x < ax + Width && y > ay && y < ay + Height) return EDragHandle.Inside;
            return EDragHandle.None;
        }

        private int m_lastX = int.MinValue, m_lastY;

        /// <summary>Moves the handle picked by HitTest to the cursor (x, y in image pixels).</summary>
        public void Drag(EDragHandle handle, int x, int y)
        {
            int px = AbsX - m_orgX, py = AbsY - m_orgY;
            switch (handle)
            {
                case EDragHandle.OrgX: Width += m_orgX - (x - px); m_orgX = x - px; break;
                case EDragHandle.OrgY: Height += m_orgY - (y - py); m_orgY = y - py; break;
                case EDragHandle.EndX: Width = x - AbsX; break;
                case EDragHandle.EndY: Height = y - AbsY; break;
                case EDragHandle.Inside:
                    if (m_lastX != int.MinValue) { m_orgX += x - m_lastX; m_orgY += y - m_lastY; }
                    break;
            }
            m_lastX = x; m_lastY = y;
        }

        /// <summary>Copies the pixels into a new 8-bit greyscale bitmap.</summary>
        internal Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height), PixelFormat.Format8bppIndexed);
            ColorPalette pal = bmp.Palette;
            for (int i = 0; i < 256; i++) pal.Entries[i] = Color.FromArgb(i, i, i);
            bmp.Palette = pal;
            if (IsVoid) return bmp;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte[] row = new byte[Width];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++) row[x] = this[x, y];
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, Width);
            }
            bmp.UnlockBits(bd);
            return bmp;
        }

        public void Draw(Graphics graphics) { Draw(graphics, 1f, 1f); }

        /// <summary>Draws the pixels at the origin of the Graphics, in image pixels: the module scales its Graphics to
        /// the zoom it passes, so the zoom is not applied again.</summary>
        public void Draw(Graphics graphics, float zoomX, float zoomY)
        {
            if (graphics == null || IsVoid) return;
            using (Bitmap bmp = ToBitmap())
            {
                var old = graphics.InterpolationMode;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                graphics.DrawImage(bmp, 0f, 0f, Width, Height);
                graphics.InterpolationMode = old;
            }
        }

        /// <summary>Draws the ROI's outline in its parent's coordinates (image pixels, as Draw).</summary>
        public void DrawFrame(Graphics graphics, ERGBColor color, bool handles, float zoomX, float zoomY)
        {
            if (graphics == null) return;
            using (Pen pen = new Pen(color.ToColor()))
            {
                graphics.DrawRectangle(pen, AbsX, AbsY, Width, Height);
                if (handles)
                    foreach (PointF p in new[] { new PointF(AbsX, AbsY), new PointF(AbsX + Width, AbsY + Height) })
                        graphics.DrawRectangle(pen, p.X - 2, p.Y - 2, 4, 4);
            }
        }

        public virtual void Dispose() { }
    }

    public class EROIBW8 : EBaseROI
    {
        /// <summary>Copies this ROI's pixels into dest (sized to match when it is an image).</summary>
        public void CopyTo(EROIBW8 dest) { EasyImage.Copy(this, dest); }
    }

    public class EImageBW8 : EROIBW8
    {
        private readonly EROIBW8 m_whole = new EROIBW8();

        public EImageBW8() { }
        public EImageBW8(int width, int height) { SetSize(width, height); }
        public EImageBW8(EImageBW8 other) { EasyImage.Copy(other, this); }

        public override int Width { get { return m_rootWidth; } set { SetSize(value, m_rootHeight); } }
        public override int Height { get { return m_rootHeight; } set { SetSize(m_rootWidth, value); } }

        /// <summary>An ROI covering the whole image.</summary>
        public EROIBW8 FirstSubROI
        {
            get { m_whole.Attach(this, 0, 0, Width, Height); return m_whole; }
        }

        public override void SetSize(int width, int height)
        {
            if (width == m_rootWidth && height == m_rootHeight && m_pixels != null) return;
            m_rootWidth = Math.Max(0, width);
            m_rootHeight = Math.Max(0, height);
            m_pixels = new byte[m_rootWidth * m_rootHeight];
        }

        private GCHandle m_pin;

        /// <summary>Address of the first pixel; the buffer stays pinned until Dispose.</summary>
        public IntPtr GetImagePtr()
        {
            if (!m_pin.IsAllocated || m_pin.Target != m_pixels)
            {
                if (m_pin.IsAllocated) m_pin.Free();
                m_pin = GCHandle.Alloc(m_pixels, GCHandleType.Pinned);
            }
            return m_pin.AddrOfPinnedObject();
        }

        /// <summary>Loads a BMP (or any file System.Drawing reads), converted to grey levels.</summary>
        public void Load(string path)
        {
            // GDI+ opens the file itself: the full path is the one the file calls see (with the module's backslashes mapped).
            using (Bitmap src = new Bitmap(System.IO.Path.GetFullPath(path)))
            using (Bitmap bmp = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.DrawImage(src, 0, 0, src.Width, src.Height);
                SetSize(bmp.Width, bmp.Height);
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[bmp.Width * 4];
                for (int y = 0; y < bmp.Height; y++)
                {
                    Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, row.Length);
                    for (int x = 0; x < bmp.Width; x++)
                        m_pixels[y * m_rootWidth + x] = (byte)((row[4 * x] * 114 + row[4 * x + 1] * 587 + row[4 * x + 2] * 299) / 1000);
                }
                bmp.UnlockBits(bd);
            }
        }

        /// <summary>Saves as BMP, or as JPEG/PNG by the file's extension.</summary>
        public void Save(string path)
        {
            string ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
            ImageFormat format = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".png" ? ImageFormat.Png : ImageFormat.Bmp;
            using (Bitmap bmp = ToBitmap()) bmp.Save(System.IO.Path.GetFullPath(path), format);
        }

        public override void Dispose()
        {
            if (m_pin.IsAllocated) m_pin.Free();
        }
    }

    public class EImagePalette { }

    /// <summary>A vector of grey levels (a row profile).</summary>
    public class EBW8Vector : IDisposable
    {
        internal byte[] Values = new byte[0];
        public void Dispose() { }
    }

    /// <summary>A 256-bin histogram of grey levels.</summary>
    public class EBWHistogramVector : IDisposable
    {
        internal readonly long[] Bins = new long[256];
        public int GetElement(int index) { return (int)Bins[index]; }
        public void Dispose() { }
    }
}
