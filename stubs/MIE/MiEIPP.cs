// Stand-in for the MIE image-processing library MiEIPP (not served by any registry): the
// side-wall crack filter and the blob detector, written from the vision module's calls. The
// module reaches these types through `using VisionCommon;`, so they are declared there; the
// side-wall result codes (ESWResult) are reached through `using SideWallComponent.Component;`.
// Plain: defects are pixels that differ from their local mean by more than the offset, grouped
// into connected objects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Euresys.Open_eVision_2_8;

namespace VisionCommon
{
    /// <summary>An inspection band inside a side-wall ROI, by its margins, with its limits.</summary>
    public class ROIstruct
    {
        public int nOffsetLft, nOffsetTop, nOffsetRht, nOffsetBtm, nTolAxisWidth, nTolAxisHeight;
        public bool bUseAxial, bLogicAND;
        public float fTolWidth, fTolHeight;
    }

    /// <summary>Engineering (setting-mode) parameters of the side-wall filter.</summary>
    public class ENG_PARM_SIDEWALL
    {
        public int nFilterSize = 15, nFilterSens = 50;
    }

    /// <summary>The objects found by the side-wall filter on one wall.</summary>
    public class INSP_RSLT_SIDEWALL
    {
        public List<Rectangle> listAxisAlignedRect = new List<Rectangle>();
        public List<PointF[]> listCompactRectPtfs = new List<PointF[]>();
        public List<float> listCompactRectArea = new List<float>();
        public List<float> listCompactRectDim = new List<float>();
        public List<float> listBlobArea = new List<float>();
        public List<int> listIdxOmit = new List<int>();
    }

    public static class MiEIPP
    {
        public static void ImgSideWallFilter(EROIBW8 src, List<ROIstruct> rois, int operatorWidth, int operatorHeight, int thresholdMode,
            double areaDenominator, int thresholdOffset, ref List<Rectangle> axisAlignedRects, ref List<PointF[]> compactRectPtfs,
            ref List<float> compactRectArea, ref List<float> compactRectDim, ref List<float> blobArea)
        {
            ImgSideWallFilter(src, null, null, rois, operatorWidth, operatorHeight, thresholdMode, areaDenominator, thresholdOffset,
                ref axisAlignedRects, ref compactRectPtfs, ref compactRectArea, ref compactRectDim, ref blobArea);
        }

        /// <summary>
        /// Compares each pixel with the mean of its operatorWidth x operatorHeight neighbourhood;
        /// mode 0 marks pixels darker than the mean by more than the offset, mode 1 brighter ones.
        /// Objects of at least areaDenominator * operator size pixels are returned in ROI
        /// coordinates. The "compact" measures hold width^2 (dim) and (width*length)^2 (area).
        /// procImg gets the absolute difference, binImg the marked pixels.
        /// </summary>
        public static void ImgSideWallFilter(EROIBW8 src, EROIBW8 procImg, EROIBW8 binImg, List<ROIstruct> rois, int operatorWidth, int operatorHeight,
            int thresholdMode, double areaDenominator, int thresholdOffset, ref List<Rectangle> axisAlignedRects, ref List<PointF[]> compactRectPtfs,
            ref List<float> compactRectArea, ref List<float> compactRectDim, ref List<float> blobArea)
        {
            int w = src.Width, h = src.Height, hx = Math.Max(0, operatorWidth / 2), hy = Math.Max(0, operatorHeight / 2);
            var marks = new EImageBW8(w, h);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int sum = 0, n = 0;
                    for (int dy = Math.Max(0, y - hy); dy <= Math.Min(h - 1, y + hy); dy++)
                        for (int dx = Math.Max(0, x - hx); dx <= Math.Min(w - 1, x + hx); dx++) { sum += src[dx, dy]; n++; }
                    int diff = thresholdMode == 0 ? sum / n - src[x, y] : src[x, y] - sum / n;
                    if (procImg != null && x < procImg.Width && y < procImg.Height) procImg[x, y] = (byte)Math.Min(255, Math.Abs(diff));
                    marks[x, y] = diff > thresholdOffset ? (byte)255 : (byte)0;
                    if (binImg != null && x < binImg.Width && y < binImg.Height) binImg[x, y] = marks[x, y];
                }
            List<float> areas;
            List<RectangleF> blobs = MIEALGO.Pixels.Blobs(marks, 128, false, Math.Max(1, (int)(areaDenominator * Math.Max(operatorWidth, operatorHeight))), out areas);
            for (int i = 0; i < blobs.Count; i++)
            {
                Rectangle r = Rectangle.Truncate(blobs[i]);
                float width = Math.Min(r.Width, r.Height), length = Math.Max(r.Width, r.Height);
                axisAlignedRects.Add(r);
                compactRectPtfs.Add(new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) });
                compactRectDim.Add(width * width);
                compactRectArea.Add(width * width * length * length);
                blobArea.Add(areas[i]);
            }
        }
    }

    /// <summary>One object found by MIEIPP_BLOB_Algorithm, in the coordinates of the ROI's parent.</summary>
    public class MIEIPP_BLOB_Data
    {
        public Rectangle BlobRectangle;
        public int BlobArea;

        public void DrawBlob(Graphics graphics, Color color)
        {
            if (graphics == null) return;
            using (Pen pen = new Pen(color)) graphics.DrawRectangle(pen, BlobRectangle);
        }
    }

    /// <summary>Objects of non-zero pixels in an 8-bit buffer.</summary>
    public class MIEIPP_BLOB_Algorithm
    {
        private IntPtr m_pixels;
        private int m_orgX, m_orgY, m_width, m_height, m_pitch;
        private readonly List<MIEIPP_BLOB_Data> m_blobs = new List<MIEIPP_BLOB_Data>();

        public void SetImagePointer(IntPtr pixels, int orgX, int orgY, int width, int height, int pitch)
        {
            m_pixels = pixels; m_orgX = orgX; m_orgY = orgY; m_width = width; m_height = height; m_pitch = pitch;
        }

        public void Operate()
        {
            m_blobs.Clear();
            if (m_pixels == IntPtr.Zero || m_width <= 0 || m_height <= 0) return;
            var image = new EImageBW8(m_width, m_height);
            byte[] row = new byte[m_width];
            for (int y = 0; y < m_height; y++)
            {
                Marshal.Copy(m_pixels + y * m_pitch, row, 0, m_width);
                for (int x = 0; x < m_width; x++) image[x, y] = row[x];
            }
            List<float> areas;
            List<RectangleF> blobs = MIEALGO.Pixels.Blobs(image, 1, false, 0, out areas);
            for (int i = 0; i < blobs.Count; i++)
                m_blobs.Add(new MIEIPP_BLOB_Data { BlobArea = (int)areas[i], BlobRectangle = Rectangle.Truncate(new RectangleF(m_orgX + blobs[i].X, m_orgY + blobs[i].Y, blobs[i].Width, blobs[i].Height)) });
        }

        public int GetNumberOfBlobs() { return m_blobs.Count; }
        public List<MIEIPP_BLOB_Data> GetBlobs() { return m_blobs; }
    }
}

namespace SideWallComponent.Component
{
    /// <summary>The side-wall inspection's result codes, as the host's side-wall component
    /// reports them (the module reads them through `using SideWallComponent.Component;`).</summary>
    public enum ESWResult
    {
        BSW_INSP_SW_TOP_CHIPING_EXCEED_LIMIT, BSW_INSP_SW_BTM_CHIPING_EXCEED_LIMIT, BSW_INSP_SW_LEFT_CHIPING_EXCEED_LIMIT,
        BSW_INSP_SW_RIGHT_CHIPING_EXCEED_LIMIT, BSW_INSP_SW_WIDTH_NARROW, BSW_INSP_SW_HEIGHT_SHORTEN,
        BSW_INSP_WIDTH_TOP_NARROW, BSW_INSP_WIDTH_BTM_NARROW, BSW_INSP_ENCAPSULATION_MISSING
    }
}
