// Stand-in for Euresys Open eVision 2.8 (not served by any registry): the EasyImage point,
// morphology, geometry and statistics operators the vision module calls, on 8-bit grey ROIs.
using System;

namespace Euresys.Open_eVision_2_8
{
    public enum EArithmeticLogicOperation { ELogicOperImageEraseIn, EInvert }
    public enum EHistogramFeature { EModeValue, EStdDev }

    public static class EasyImage
    {
        // Gives an image destination the source's size; ROIs keep their placement.
        private static void Fit(EROIBW8 src, EROIBW8 dst)
        {
            if (dst is EImageBW8 && (dst.Width != src.Width || dst.Height != src.Height))
                dst.SetSize(src.Width, src.Height);
        }

        private static void Map(EROIBW8 src, EROIBW8 dst, Func<byte, byte> f)
        {
            Fit(src, dst);
            int w = Math.Min(src.Width, dst.Width), h = Math.Min(src.Height, dst.Height);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    dst[x, y] = f(src[x, y]);
        }

        public static void Copy(EROIBW8 src, EROIBW8 dst)
        {
            if (src == null || dst == null || src.IsVoid) return;
            Map(src, dst, v => v);
        }

        /// <summary>Pixels at or above the threshold become 255, the others 0.</summary>
        public static void Threshold(EROIBW8 src, EROIBW8 dst, uint threshold)
        {
            Map(src, dst, v => v >= threshold ? (byte)255 : (byte)0);
        }

        /// <summary>Below low: lowValue; low to high: midValue; above high: highValue.</summary>
        public static void DoubleThreshold(EROIBW8 src, EROIBW8 dst, uint low, uint high, byte lowValue, byte midValue, byte highValue)
        {
            Map(src, dst, v => v < low ? lowValue : v <= high ? midValue : highValue);
        }

        public static void Oper(EArithmeticLogicOperation op, EROIBW8 src, EROIBW8 dst)
        {
            Map(src, dst, v => (byte)(255 - v));
        }

        /// <summary>EraseIn: keeps src1 where src2 is black, clears it where src2 is set.</summary>
        public static void Oper(EArithmeticLogicOperation op, EROIBW8 src1, EROIBW8 src2, EROIBW8 dst)
        {
            Fit(src1, dst);
            int w = Math.Min(Math.Min(src1.Width, src2.Width), dst.Width), h = Math.Min(Math.Min(src1.Height, src2.Height), dst.Height);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    dst[x, y] = src2[x, y] != 0 ? (byte)0 : src1[x, y];
        }

        // Max (dilate) or min (erode) over a (2*hx+1) x (2*hy+1) box, clipped at the borders.
        private static void Box(EROIBW8 src, EROIBW8 dst, int hx, int hy, bool max)
        {
            int w = src.Width, h = src.Height;
            byte[,] tmp = new byte[w, h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int best = max ? 0 : 255;
                    for (int dy = Math.Max(0, y - hy); dy <= Math.Min(h - 1, y + hy); dy++)
                        for (int dx = Math.Max(0, x - hx); dx <= Math.Min(w - 1, x + hx); dx++)
                            best = max ? Math.Max(best, src[dx, dy]) : Math.Min(best, src[dx, dy]);
                    tmp[x, y] = (byte)best;
                }
            Fit(src, dst);
            for (int y = 0; y < Math.Min(h, dst.Height); y++)
                for (int x = 0; x < Math.Min(w, dst.Width); x++)
                    dst[x, y] = tmp[x, y];
        }

        public static void DilateBox(EROIBW8 src, EROIBW8 dst, uint halfWidth, uint halfHeight) { Box(src, dst, (int)halfWidth, (int)halfHeight, true); }
        public static void ErodeBox(EROIBW8 src, EROIBW8 dst, uint halfWidth, uint halfHeight) { Box(src, dst, (int)halfWidth, (int)halfHeight, false); }
        public static void Dilate(EROIBW8 src, EROIBW8 dst, uint halfSize) { Box(src, dst, (int)halfSize, (int)halfSize, true); }

        /// <summary>Mean of each column into a row profile.</summary>
        public static void ProjectOnARow(EROIBW8 src, EBW8Vector profile)
        {
            profile.Values = new byte[src.Width];
            for (int x = 0; x < src.Width; x++)
            {
                long sum = 0;
                for (int y = 0; y < src.Height; y++) sum += src[x, y];
                profile.Values[x] = (byte)(src.Height == 0 ? 0 : sum / src.Height);
            }
        }

        /// <summary>Scales each column so that its profile value becomes the reference level.</summary>
        public static void Uniformize(EROIBW8 src, EBW8 reference, EBW8Vector profile, EROIBW8 dst)
        {
            Fit(src, dst);
            for (int y = 0; y < Math.Min(src.Height, dst.Height); y++)
                for (int x = 0; x < Math.Min(src.Width, dst.Width); x++)
                {
                    int p = x < profile.Values.Length ? profile.Values[x] : reference.Value;
                    dst[x, y] = (byte)Math.Min(255, p == 0 ? 255 : src[x, y] * reference.Value / p);
                }
        }

        public static void ScaleRotate(EROIBW8 src, float srcPivotX, float srcPivotY, float dstPivotX, float dstPivotY,
            float scaleX, float scaleY, float angle, EROIBW8 dst)
        {
            ScaleRotate(src, srcPivotX, srcPivotY, dstPivotX, dstPivotY, scaleX, scaleY, angle, dst, 0);
        }

        /// <summary>
        /// Maps src onto dst so that the source pivot lands on the destination pivot, turned by
        /// angle degrees and scaled (pivots in pixel-edge coordinates); nearest-neighbour
        /// sampling, pixels that fall outside the source are 0.
        /// </summary>
        public static void ScaleRotate(EROIBW8 src, float srcPivotX, float srcPivotY, float dstPivotX, float dstPivotY,
            float scaleX, float scaleY, float angle, EROIBW8 dst, int interpolationBits)
        {
            double a = angle * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            byte[,] tmp = new byte[dst.Width, dst.Height];
            for (int y = 0; y < dst.Height; y++)
                for (int x = 0; x < dst.Width; x++)
                {
                    double dx = (x + 0.5 - dstPivotX) / scaleX, dy = (y + 0.5 - dstPivotY) / scaleY;
                    int sx = (int)Math.Floor(srcPivotX + dx * c + dy * s);
                    int sy = (int)Math.Floor(srcPivotY - dx * s + dy * c);
                    tmp[x, y] = sx >= 0 && sy >= 0 && sx < src.Width && sy < src.Height ? src[sx, sy] : (byte)0;
                }
            for (int y = 0; y < dst.Height; y++)
                for (int x = 0; x < dst.Width; x++)
                    dst[x, y] = tmp[x, y];
        }

        public static void Histogram(EROIBW8 src, EBWHistogramVector histogram)
        {
            Array.Clear(histogram.Bins, 0, 256);
            for (int y = 0; y < src.Height; y++)
                for (int x = 0; x < src.Width; x++)
                    histogram.Bins[src[x, y]]++;
        }

        public static float AnalyseHistogram(EBWHistogramVector histogram, EHistogramFeature feature)
        {
            long n = 0, mode = 0; double sum = 0, sum2 = 0;
            for (int i = 0; i < 256; i++)
            {
                long k = histogram.Bins[i];
                n += k; sum += k * (double)i; sum2 += k * (double)i * i;
                if (k > histogram.Bins[mode]) mode = i;
            }
            if (feature == EHistogramFeature.EModeValue) return mode;
            if (n == 0) return float.NaN;
            double mean = sum / n;
            return (float)Math.Sqrt(Math.Max(0, sum2 / n - mean * mean));
        }

        /// <summary>Focus measure: mean squared gradient (Tenengrad-like energy) over the ROI.</summary>
        public static float Focusing(EROIBW8 src)
        {
            double energy = 0; long n = 0;
            for (int y = 0; y + 1 < src.Height; y++)
                for (int x = 0; x + 1 < src.Width; x++)
                {
                    int gx = src[x + 1, y] - src[x, y], gy = src[x, y + 1] - src[x, y];
                    energy += gx * gx + gy * gy; n++;
                }
            return n == 0 ? 0 : (float)(energy / n);
        }
    }
}
