// Stand-in for the vision program's common types: its enums, the statistics and geometry helpers (CPK, Geometry,
// MathHelper, CoordinateBuilder) and its high-resolution timer (HiPerfTimer).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace VisionCommon
{
    /// <summary>Result categories of a unit (several visions share the list, hence the mixed spellings).</summary>
    public enum VisionCategory
    {
        NONE, NA, NoResult, PASS, GOOD, FAIL, Reject, RejectCategory, Bad, EMPTY, SCORE,
        ANGLE, OFFSET, SIZE, DOUBLE_UNIT, EDGEFAIL, BoundaryFail,
        CHIP, Chip, CHIP_OUT, Side_Chip, FAIL_SIDE_CHIPPING,
        CRACK, CONTAMINATION, SUBROI, BUMP, AOIBump, Ball, PAD,
        Terminal_Missing, Wire, Burr, Stain, Particle, Mottling, RoughCoupling, BMTIssue, ABF, Misc, OTHERS,
        VS_SIDEWALL, NG_VISION_BL_TIMEOUT, FOV_Return_Fail,
        // One category under the several names the module sets, counts and displays it by.
        Pass = PASS, VS_DSC_PASS = PASS, VS_DSC_UNKNOWN = NONE, SCORE_FAIL = SCORE, ANGLE_FAIL = ANGLE, OFFSET_FAIL = OFFSET, SIZE_FAIL = SIZE, DIESIZE = SIZE,
        DoubleUnit = DOUBLE_UNIT, CHIPIN = CHIP, RED_EDGE_FAIL = CHIP, CHIPOUT = CHIP_OUT, YELLOW_EDGE_FAIL = CHIP_OUT,
        Crack = CRACK, CONTAM = CONTAMINATION, Contamination = CONTAMINATION, SUBROI_FAIL = SUBROI, Bump = BUMP, Pad = PAD
    }

    /// <summary>The first four are the snap choices of the setting page, in its list's order.</summary>
    public enum SnapMode
    {
        SingleSnap, DualSnapBump, DualSnap5S, TripleSnap, DualSnap, SnapTriple, SnapTriple_BasedOnDigitNoGo,
        SingleSnap5S, SnapSingle5S, SnapSingle5SBLTR, Auto5S, _5SAuto, _5SDarkField, _5SLeft, _5SRight,
        SingleSnapBump, BumpSide, BumpSurface, BumpSurfaceAndSide, BUMP_ONLY, BUMP_SIDE_WALL,
        SIDE_WALL_ONLY, CONCURRENT_BUMP_BOTTOM_SIDE_WALL, DualBondSideSnap, SnapDualMainCamera, WithCollet, WithCollet2nd,
        BottomLeft, BottomRight, VerticalBotLeft, VerticalBotRight, VerticalTopLeft, VerticalTopRight,
        RGB, NoThresholdRGB, NoThresholdRGB2nd, ThresholdRGB, ThresholdRGB2nd, ThresholdNoRGB, ThresholdNoRGB2nd,
        V_DARK, V_RG, V_RGB, V_RGM, YP80_COAX, YP80_RCOAX, Fluid, PRT_FC, PRT_FC_5S, PRT_PTH, PRT_PTH_5S, VPP_PRT_FC,
        VPP_PRT_PTH, SnapMode_5S, SnapMode_5D, SnapMode_15S, SnapMode_15D, CAM12___SingleCam___WO,
        SingleCam___WO___WF, WF___SingleCam___WO, WF___WF, WO___SingleCam___WO, WO___WF,
        // One mode under the several names the module's versions give it: one image, or the normal and the second image.
        Normal = SingleSnap, Double = DualSnapBump, SnapDouble = DualSnapBump
    }

    /// <summary>The grab positions, numbered as SMPRT.nCurTrg counts them (TRIG_NORMAL is the top-right one).</summary>
    public enum TriggerSource { NORMAL, NORMAL_2ND, NORMAL_5_STROKE, NORMAL_COLLET, TRIG_NORMAL, BL_NORMAL }

    /// <summary>In the order of the setting page's FOV list.</summary>
    public enum FOVMode { FOV_Full, FOV_50, FOV_37, FOV_25, FOV_15 }

    /// <summary>Which vision a call is for.</summary>
    public enum VisionCode { PRT, VCPRT, SIDEWALL, PreTape, Collet }

    /// <summary>The five views of a unit, indexing the located dies.</summary>
    public enum FSDieLBRT { MIDDLE_OF_DIE, BOTTOM_LEFT, BOTTOM_RIGHT, TOP_LEFT, TOP_RIGHT }

    /// <summary>A die with bumps is named both ways (the bump buttons ask for BUMP, the bump inspection for BGA).</summary>
    public enum DieType { BUMP, BGA = BUMP, DarkDie, Hex }

    /// <summary>The side views (index 0 is the middle view).</summary>
    public enum ESide { LEFT = 1, TOP = 2, RIGHT = 3, BOTTOM = 4 }

    /// <summary>The value is the number of views inspected: the middle only, or the middle and four sides.</summary>
    public enum eProductionMode { SurfaceCrack = 1, WithOut3SWith5SSearch = 3, With5S = 5 }

    public enum eEmptyMethod { Auto, Manual }

    public enum VisionPane { PRT, AllVision }

    /// <summary>Process capability of a series against its lower and upper limits.</summary>
    public class CPK
    {
        private readonly double m_lower, m_upper;
        private readonly List<double> m_values = new List<double>();

        public CPK(double lowerLimit, double upperLimit)
        {
            m_lower = lowerLimit;
            m_upper = upperLimit;
        }

        public void AppendObj(double value) { m_values.Add(value); }

        /// <summary>min(USL - mean, mean - LSL) / 3σ; 0 with fewer than two values or no spread.</summary>
        public double CPKResult
        {
            get
            {
                if (m_values.Count < 2) return 0;
                double mean = m_values.Average();
                double sigma = Math.Sqrt(m_values.Sum(v => (v - mean) * (v - mean)) / (m_values.Count - 1));
                return sigma == 0 ? 0 : Math.Min(m_upper - mean, mean - m_lower) / (3 * sigma);
            }
        }
    }

    public static class Geometry
    {
        public static double Distance(float x1, float y1, float x2, float y2)
        {
            return Math.Sqrt((x2 - x1) * (double)(x2 - x1) + (y2 - y1) * (double)(y2 - y1));
        }

        /// <summary>The area the two rectangles share; 0 when they do not overlap.</summary>
        public static float IsOverlap(Rectangle a, Rectangle b)
        {
            Rectangle shared = Rectangle.Intersect(a, b);
            return shared.Width * (float)shared.Height;
        }
    }

    /// <summary>Conversions from the image library's types.</summary>
    public static class EuresysExtension
    {
        public static PointF PointF_fromEuresysPoint(this Euresys.Open_eVision_2_8.EPoint point) { return new PointF(point.X, point.Y); }
    }

    public static class MathHelper
    {
        public static double Angle_deg(double radians) { return radians * 180.0 / Math.PI; }
    }

    /// <summary>Orders the dots of a calibration grid into rows and columns.</summary>
    public static class CoordinateBuilder
    {
        /// <summary>
        /// Sorts <paramref name="count"/> dots into a grid, [row, column], and returns the mean pitch along X and Y (pixels),
        /// the angles of the rows and columns (degrees) and the top-left dot. Null with fewer than four dots.
        /// </summary>
        public static PointF[,] BuildCoordinates(PointF[] points, int count, ref float pitchX, ref float pitchY, ref float horAngle, ref float verAngle, ref PointF origin)
        {
            if (points == null || count < 4) return null;
            var dots = points.Take(count).OrderBy(p => p.Y).ToList();
            // Spacing of the nearest neighbour, used to split the dots into rows.
            double spacing = dots.Select(a => dots.Where(b => !b.Equals(a)).Min(b => Geometry.Distance(a.X, a.Y, b.X, b.Y))).Average();
            var rows = new List<List<PointF>>();
            foreach (PointF p in dots)
            {
                if (rows.Count == 0 || p.Y - rows[rows.Count - 1].Average(q => q.Y) > spacing / 2) rows.Add(new List<PointF>());
                rows[rows.Count - 1].Add(p);
            }
            int columns = rows.Max(r => r.Count);
            var grid = new PointF[rows.Count, columns];
            for (int r = 0; r < rows.Count; r++)
            {
                var row = rows[r].OrderBy(p => p.X).ToList();
                for (int c = 0; c < row.Count; c++) grid[r, c] = row[c];
            }
            var first = rows[0].OrderBy(p => p.X).ToList();
            origin = first[0];
            pitchX = first.Count > 1 ? (first[first.Count - 1].X - first[0].X) / (first.Count - 1) : (float)spacing;
            pitchY = rows.Count > 1 ? (grid[rows.Count - 1, 0].Y - grid[0, 0].Y) / (rows.Count - 1) : (float)spacing;
            horAngle = first.Count > 1 ? (float)MathHelper.Angle_deg(Math.Atan2(first[first.Count - 1].Y - first[0].Y, first[first.Count - 1].X - first[0].X)) : 0f;
            verAngle = rows.Count > 1 ? (float)MathHelper.Angle_deg(Math.Atan2(grid[rows.Count - 1, 0].X - grid[0, 0].X, grid[rows.Count - 1, 0].Y - grid[0, 0].Y)) : 0f;
            return grid;
        }
    }

    public class HiPerfTimer
    {
        private readonly Stopwatch m_watch = new Stopwatch();

        public void Start() { m_watch.Restart(); }
        public void Stop() { m_watch.Stop(); }
        public void Clear() { m_watch.Reset(); }

        /// <summary>Milliseconds between the last Start and Stop (or now, while running).</summary>
        public double Duration_ms { get { return m_watch.Elapsed.TotalMilliseconds; } }
    }
}

namespace VisionCommon
{
    internal static class Make
    {
        /// <summary>An array of <paramref name="count"/> new objects.</summary>
        internal static T[] New<T>(int count) where T : new()
        {
            var items = new T[count];
            for (int i = 0; i < count; i++) items[i] = new T();
            return items;
        }
    }
}
