// Stand-in for Euresys Open eVision 2.8 (not served by any registry): template matching
// (EMatcher) and pattern finding (EPatternFinder), written from the vision module's calls.
// Plain: normalised grey-level correlation at angle 0, coarse grid then local refinement.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Euresys.Open_eVision_2_8
{
    public enum EPatternType { ConsistentEdges, ContrastingRegions, ConsistentEdgesAndContrastingRegions }
    public enum EFindContrastMode { Normal, Inverse, Any }

    public class EMatchPosition
    {
        public float CenterX, CenterY, Angle, Scale = 1, Score;
    }

    /// <summary>The correlation engine shared by EMatcher and EPatternFinder.</summary>
    public abstract class ECorrelator
    {
        internal EImageBW8 m_pattern;

        public int PatternWidth { get { return m_pattern == null ? 0 : m_pattern.Width; } }
        public int PatternHeight { get { return m_pattern == null ? 0 : m_pattern.Height; } }

        /// <summary>Keeps a copy of the ROI's pixels as the pattern.</summary>
        public void LearnPattern(EROIBW8 pattern)
        {
            m_pattern = new EImageBW8(pattern.Width, pattern.Height);
            EasyImage.Copy(pattern, m_pattern);
        }

        public void Save(string path) { if (m_pattern != null) m_pattern.Save(path); }
        public void Load(string path) { m_pattern = new EImageBW8(); m_pattern.Load(path); }

        private double Score(EROIBW8 img, int ox, int oy, int step)
        {
            double sp = 0, si = 0, spp = 0, sii = 0, spi = 0; int n = 0;
            for (int y = 0; y < m_pattern.Height; y += step)
                for (int x = 0; x < m_pattern.Width; x += step)
                {
                    double p = m_pattern[x, y], v = img[ox + x, oy + y];
                    sp += p; si += v; spp += p * p; sii += v * v; spi += p * v; n++;
                }
            double cov = spi - sp * si / n, vp = spp - sp * sp / n, vi = sii - si * si / n;
            if (vp <= 0 || vi <= 0) return vp <= 0 && vi <= 0 && Math.Abs(sp - si) < n ? 1 : 0;
            return cov / Math.Sqrt(vp * vi);
        }

        /// <summary>Best non-overlapping positions (pattern centres in ROI coordinates) by score.</summary>
        internal List<EMatchPosition> Search(EROIBW8 roi, int max, float minScore)
        {
            var found = new List<EMatchPosition>();
            if (m_pattern == null || roi == null || roi.IsVoid) return found;
            int w = m_pattern.Width, h = m_pattern.Height;
            int rangeX = roi.Width - w, rangeY = roi.Height - h;
            if (rangeX < 0 || rangeY < 0) return found;
            int step = Math.Max(1, Math.Min(w, h) / 8);
            var coarse = new List<Tuple<double, int, int>>();
            for (int y = 0; y <= rangeY; y += step)
                for (int x = 0; x <= rangeX; x += step)
                    coarse.Add(Tuple.Create(Score(roi, x, y, step), x, y));
            foreach (var c in coarse.OrderByDescending(c => c.Item1))
            {
                if (found.Count >= max) break;
                if (found.Any(f => Math.Abs(f.CenterX - (c.Item2 + w / 2f)) < w / 2f && Math.Abs(f.CenterY - (c.Item3 + h / 2f)) < h / 2f))
                    continue;
                double best = -1; int bx = c.Item2, by = c.Item3;
                for (int y = Math.Max(0, c.Item3 - step); y <= Math.Min(rangeY, c.Item3 + step); y++)
                    for (int x = Math.Max(0, c.Item2 - step); x <= Math.Min(rangeX, c.Item2 + step); x++)
                    {
                        double s = Score(roi, x, y, 1);
                        if (s > best) { best = s; bx = x; by = y; }
                    }
                if (best < minScore) break;
                found.Add(new EMatchPosition { CenterX = bx + w / 2f, CenterY = by + h / 2f, Score = (float)best });
            }
            return found;
        }
    }

    public class EMatcher : ECorrelator
    {
        /// <summary>
        /// MinAngle, MaxAngle, InitialMinScore, MaxInitialPositions, FinalReduction and
        /// NumReductions are stored and copied but never read here. Match searches at angle 0 only,
        /// and every position keeps Angle 0 and Scale 1. Open eVision's EMatcher, by contrast,
        /// searches the MinAngle to MaxAngle range.
        /// </summary>
        public float MinScore = 0.5f, InitialMinScore, MinAngle, MaxAngle;
        public uint MaxPositions = 1, MaxInitialPositions, FinalReduction, NumReductions;
        private List<EMatchPosition> m_positions = new List<EMatchPosition>();

        public EMatcher() { }
        public EMatcher(EMatcher other) { other.CopyTo(this); }

        public bool PatternLearnt { get { return m_pattern != null; } }
        public uint NumPositions { get { return (uint)m_positions.Count; } }
        public EMatchPosition GetPosition(uint index) { return m_positions[(int)index]; }

        public void Match(EROIBW8 roi) { m_positions = Search(roi, (int)Math.Max(1, MaxPositions), MinScore); }

        public void CopyTo(EMatcher other)
        {
            other.m_pattern = m_pattern; other.MinScore = MinScore; other.InitialMinScore = InitialMinScore;
            other.MinAngle = MinAngle; other.MaxAngle = MaxAngle; other.MaxPositions = MaxPositions;
            other.MaxInitialPositions = MaxInitialPositions; other.FinalReduction = FinalReduction; other.NumReductions = NumReductions;
        }
    }

    public class EQuadrangle
    {
        private readonly PointF[] m_points;
        internal EQuadrangle(PointF[] points) { m_points = points; }
        /// <summary>Corners clockwise from the top-left.</summary>
        public PointF GetPoint(int index) { return m_points[index]; }
    }

    public class EFoundPattern
    {
        public PointF Center;
        public float Angle, Score;
        public EQuadrangle Quadrangle;
    }

    public class EPatternFinder : ECorrelator
    {
        public EPatternType PatternType;
        public EFindContrastMode ContrastMode;
        public float MinScore = 0.6f, AngleBias, AngleTolerance;
        public uint MaxInstances = 1;

        public bool LearningDone { get { return m_pattern != null; } }

        /// <summary>
        /// PatternType, ContrastMode, AngleBias and AngleTolerance are never read here. Find scores
        /// plain grey-level correlation at angle 0 and leaves each result's Angle at 0. Open
        /// eVision's EPatternFinder uses these settings to find turned instances and, by contrast
        /// mode, instances with reversed contrast.
        /// </summary>
        public EFoundPattern[] Find(EROIBW8 roi)
        {
            float hw = PatternWidth / 2f, hh = PatternHeight / 2f;
            return Search(roi, (int)Math.Max(1, MaxInstances), MinScore).Select(p => new EFoundPattern
            {
                Center = new PointF(p.CenterX, p.CenterY),
                Score = p.Score,
                Quadrangle = new EQuadrangle(new[] { new PointF(p.CenterX - hw, p.CenterY - hh), new PointF(p.CenterX + hw, p.CenterY - hh),
                    new PointF(p.CenterX + hw, p.CenterY + hh), new PointF(p.CenterX - hw, p.CenterY + hh) })
            }).ToArray();
        }
    }
}
