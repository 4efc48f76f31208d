// Stand-in for the MIE algorithm library MIEALGO (not served by any registry): package location,
// chip-in/out, crack, contamination and empty-pocket inspection, written from the vision
// module's calls. Plain: each result is computed simply from the pixels (grey-level thresholds
// and connected groups of pixels inside the located die), or none is found. MatcherFinderInfo,
// which these algorithms exchange with the module, is declared here too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Euresys.Open_eVision_2_8;
using VisionCommon;

namespace VisionCommon
{
    /// <summary>One match of the die pattern: centre, size (pixels), angle and score. Kept in
    /// VisionCommon, where the module finds it, beside the algorithms that fill it.</summary>
    public class MatcherFinderInfo
    {
        public PointF CenterPoint;
        public int Width, Height;
        public float Angle, Score;

        public void Clear()
        {
            CenterPoint = PointF.Empty; Width = Height = 0; Angle = Score = 0;
        }
    }
}

namespace MIEALGO
{
    internal static class Pixels
    {
        /// <summary>Otsu's threshold of the grey levels inside the ROI.</summary>
        public static int Otsu(EROIBW8 roi)
        {
            var hist = new EBWHistogramVector();
            EasyImage.Histogram(roi, hist);
            return EGaugeBase.Otsu(hist);
        }

        /// <summary>Objects of the given polarity (dark: below threshold) inside the ROI.</summary>
        public static List<RectangleF> Blobs(EROIBW8 roi, int threshold, bool dark, int minArea, out List<float> areas)
        {
            var blobs = new List<RectangleF>();
            areas = new List<float>();
            if (roi == null || roi.IsVoid) return blobs;
            var coded = new ECodedImage { WhiteClass = dark ? 0 : 1, BlackClass = dark ? 1 : 0 };
            coded.SetThreshold((uint)Math.Max(0, Math.Min(255, threshold)));
            coded.BuildObjects(roi);
            float area = 0;
            for (EListItem o = coded.FirstObjPtr; o != null; o = coded.GetNextObjPtr(o))
            {
                coded.GetObjectFeature(ELegacyFeature.EArea, o, ref area);
                if (area < minArea) continue;
                blobs.Add(new RectangleF(roi.OrgX + o.MinX, roi.OrgY + o.MinY, o.MaxX - o.MinX + 1, o.MaxY - o.MinY + 1));
                areas.Add(area);
            }
            return blobs;
        }

        /// <summary>An ROI over the image, clipped to it.</summary>
        public static EROIBW8 Roi(EImageBW8 image, RectangleF r)
        {
            int x = Math.Max(0, (int)r.X), y = Math.Max(0, (int)r.Y);
            int w = Math.Min(image.Width, (int)(r.X + r.Width)) - x, h = Math.Min(image.Height, (int)(r.Y + r.Height)) - y;
            var roi = new EROIBW8();
            roi.Attach(image, x, y, Math.Max(0, w), Math.Max(0, h));
            return roi;
        }

        public static void DrawRects(Graphics g, IEnumerable<RectangleF> rects, Color color)
        {
            if (g == null) return;
            using (Pen pen = new Pen(color))
                foreach (RectangleF r in rects)
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }
    }

    public class SubROIMatchInfo
    {
        public bool IsSubROIPass = true;
        public System.Data.DataTable SubROIResult = new System.Data.DataTable();
        public List<EROIBW8> FailedSubRoi = new List<EROIBW8>();
    }

    /// <summary>Finds the die in the search ROI: the pixels brighter than the ROI's Otsu threshold
    /// (dies show bright on the pocket), in the largest such object. Its angle is the turn of the
    /// smallest rectangle round its edge pixels. With templates learnt, the score is the best
    /// correlation of a learnt middle pattern round the die, and that template is the match.</summary>
    public class PackageLocation : IDisposable
    {
        private readonly EImageBW8 m_image;
        private Rectangle m_search;
        private float m_minScore;
        private MatcherFinderInfo m_info;
        private readonly ERectangleGauge m_gauge = new ERectangleGauge();
        private EImageBW8 m_pattern = new EImageBW8();
        private readonly List<PointF> m_points = new List<PointF>();
        private SubROIMatchInfo m_subRoi = new SubROIMatchInfo();
        private IList m_templates;
        private int m_templateCount, m_templateNo;
        private bool m_checkSubRoi;

        public PackageLocation(EImageBW8 image) { m_image = image; }

        public void SetSearchROI(int orgX, int orgY, int width, int height) { m_search = new Rectangle(orgX, orgY, width, height); }
        public void SetMinScore(float score) { m_minScore = score; }
        public void SetMinAngle(float angle) { }
        public void SetMaxAngle(float angle) { }
        public void SetZoomRatio(float zoomX, float zoomY) { }
        public void SetTemplateInfo(IList templates, int count, bool isLearning, int templateNo) { m_templates = templates; m_templateCount = count; }
        public void SetCheckSubRoi(bool check) { m_checkSubRoi = check; }

        public bool Operate()
        {
            if (m_image == null || m_image.IsVoid) return false;
            EROIBW8 roi = Pixels.Roi(m_image, m_search.Width > 0 ? m_search : new Rectangle(0, 0, m_image.Width, m_image.Height));
            if (roi.IsVoid) return false;
            int t = Pixels.Otsu(roi);
            List<float> areas;
            List<RectangleF> blobs = Pixels.Blobs(roi, t, false, 4, out areas);
            if (blobs.Count == 0) return false;
            int best = 0;
            for (int i = 1; i < blobs.Count; i++) if (areas[i] > areas[best]) best = i;
            RectangleF r = blobs[best];
            // The first and last die pixel of each row (they hold the die's outline), then the turn
            // (to a tenth of a degree, within 45) that fits them in the smallest box. Positive turns
            // clockwise on screen.
            var edge = new List<PointF>();
            for (int y = (int)r.Top; y < (int)r.Bottom; y++)
            {
                int first = -1, last = -1;
                for (int x = (int)r.Left; x < (int)r.Right; x++) if (m_image[x, y] >= t) { if (first < 0) first = x; last = x; }
                if (first >= 0) { edge.Add(new PointF(first + 0.5f, y + 0.5f)); edge.Add(new PointF(last + 0.5f, y + 0.5f)); }
            }
            float angle = 0, bestArea = float.MaxValue;
            RectangleF box = r;
            for (int tenth = -450; tenth < 450; tenth++)
            {
                double a = tenth * Math.PI / 1800, c = Math.Cos(a), s = Math.Sin(a);
                float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
                foreach (PointF p in edge)
                {
                    float u = (float)(p.X * c + p.Y * s), v = (float)(-p.X * s + p.Y * c);
                    x0 = Math.Min(x0, u); x1 = Math.Max(x1, u); y0 = Math.Min(y0, v); y1 = Math.Max(y1, v);
                }
                if ((x1 - x0 + 1) * (y1 - y0 + 1) < bestArea - 0.01f) { bestArea = (x1 - x0 + 1) * (y1 - y0 + 1); angle = tenth / 10f; box = RectangleF.FromLTRB(x0 - 0.5f, y0 - 0.5f, x1 + 0.5f, y1 + 0.5f); }
            }
            double ra = angle * Math.PI / 180, rc = Math.Cos(ra), rs = Math.Sin(ra);
            Func<float, float, PointF> turn = (u, v) => new PointF((float)(u * rc - v * rs), (float)(u * rs + v * rc));
            PointF centre = turn(box.X + box.Width / 2, box.Y + box.Height / 2);
            // Score: how much of the found box the die pixels fill, or how well the best learnt template fits.
            float score = areas[best] / Math.Max(1, box.Width * box.Height);
            m_templateNo = 0;
            Point at = Point.Empty;
            EMatcher matcher = null;
            float bestFit = -1;
            for (int i = 0; m_templates != null && i < Math.Min(m_templateCount, m_templates.Count); i++)
            {
                dynamic template = m_templates[i];
                EMatcher m = template.FSPatternMatcher[0];
                if (!template.IsTemplateExist || !template.IsTemplateSelect || m == null || !m.PatternLearnt) continue;
                // The pattern centred on the die, give or take 4 pixels.
                EROIBW8 near = Pixels.Roi(m_image, new RectangleF(centre.X - m.PatternWidth / 2f - 4, centre.Y - m.PatternHeight / 2f - 4, m.PatternWidth + 8, m.PatternHeight + 8));
                List<EMatchPosition> found = m.Search(near, 1, -1);
                if (found.Count == 0 || found[0].Score <= bestFit) continue;
                bestFit = found[0].Score;
                m_templateNo = i;
                matcher = m;
                at = new Point(near.OrgX + (int)(found[0].CenterX - m.PatternWidth / 2f), near.OrgY + (int)(found[0].CenterY - m.PatternHeight / 2f));
            }
            if (matcher != null) score = bestFit;
            if (score < m_minScore) return false;
            m_info = new MatcherFinderInfo { CenterPoint = centre, Width = (int)Math.Round(box.Width), Height = (int)Math.Round(box.Height), Angle = angle, Score = score };
            m_gauge.SetCenterXY(centre.X, centre.Y);
            m_gauge.SetSize(box.Width, box.Height);
            m_gauge.Angle = angle;
            m_gauge.Threshold = (uint)t;
            m_gauge.Measure(m_image);
            m_points.Clear();
            m_points.AddRange(new[] { turn(box.Left, box.Top), turn(box.Right, box.Top), turn(box.Left, box.Bottom), turn(box.Right, box.Bottom) });
            m_pattern = new EImageBW8((int)r.Width, (int)r.Height);
            EasyImage.Copy(Pixels.Roi(m_image, r), m_pattern);
            m_subRoi = new SubROIMatchInfo();
            if (m_checkSubRoi && matcher != null) CheckSubRois(((dynamic)m_templates[m_templateNo]).subROIs.ReturnScore(), matcher, at);
            return true;
        }

        /// <summary>Scores each sub-ROI (template coordinates) of the unit, where the template was
        /// found at <paramref name="at"/>, against the same region of the learnt pattern.</summary>
        private void CheckSubRois(System.Data.DataTable subRois, EMatcher template, Point at)
        {
            System.Data.DataTable result = m_subRoi.SubROIResult;
            foreach (string column in new[] { "Name", "X", "Y", "Size", "Score", "Setting", "Pass" }) result.Columns.Add(column);
            foreach (System.Data.DataRow row in subRois.Rows)
            {
                if (Array.Exists(row.ItemArray, v => v is DBNull)) continue;
                int x = Convert.ToInt32(row["X"]), y = Convert.ToInt32(row["Y"]), w = Convert.ToInt32(row["Width"]), h = Convert.ToInt32(row["Height"]);
                float min = Convert.ToSingle(row["MinScore"]);
                var learnt = new EROIBW8();
                learnt.Attach(template.m_pattern, x, y, w, h);
                EROIBW8 unit = Pixels.Roi(m_image, new Rectangle(at.X + x, at.Y + y, w, h));
                var sub = new EMatcher();
                sub.LearnPattern(learnt);
                List<EMatchPosition> found = sub.Search(unit, 1, -1);
                float score = found.Count == 0 ? 0 : Math.Max(0, found[0].Score);
                bool pass = score >= min;
                result.Rows.Add(row["Name"], x, y, w + " x " + h, (score * 100).ToString("0.0"), (min * 100).ToString("0.0"), pass);
                if (!pass) { m_subRoi.IsSubROIPass = false; m_subRoi.FailedSubRoi.Add(unit); }
            }
        }

        public List<PointF> GetPointList() { return m_points; }
        public MatcherFinderInfo GetMatchInfo() { return m_info; }
        public ERectangleGauge GetRectangleGauge() { return m_gauge; }
        public int GetMatchTemplateNo() { return m_templateNo; }
        public EImageBW8 GetPattern() { return m_pattern; }
        public SubROIMatchInfo GetSubROIMatchInfo() { return m_subRoi; }
        public void Dispose() { }
    }

    /// <summary>
    /// Chips on the located die, turned upright: objects of the chip polarity in a band inside each
    /// die edge (chip-in) and outside it (chip-out), and in the corner squares.
    /// </summary>
    public class ChipInOutAlgorithm
    {
        public enum ECornerChip { TOPLEFT, TOPRIGHT, BOTTOMLEFT, BOTTOMRIGHT }
        public enum EDieSide { TOP, RIGHT, DOWN, LEFT }

        public bool IsSingleSnap = true;
        private EImageBW8 m_image, m_image2 = new EImageBW8(), m_rotated = new EImageBW8(), m_rotated2 = new EImageBW8();
        private bool m_black, m_blackOut, m_checkIn, m_checkOut, m_and, m_cornerBlack, m_cornerInspect;
        private int m_inThreshold = 128, m_cornerThreshold = 128, m_outThreshold = 128, m_outComp, m_minWidth, m_minLength;
        private float m_compL, m_compR, m_compT, m_compB, m_cornerDepth;
        private MatcherFinderInfo m_info;
        private ERectangleGauge m_gauge;
        private RectangleF m_die;
        private readonly List<RectangleF> m_chipsIn = new List<RectangleF>(), m_chipsOut = new List<RectangleF>();
        private readonly bool[] m_cornerFail = new bool[4];
        private readonly Dictionary<EDieSide, float> m_accum = new Dictionary<EDieSide, float>();
        private float m_maxDepth, m_maxLength;

        public void SetInputImage(EImageBW8 image) { m_image = image; }
        public void Set2ndImageForRotate(EImageBW8 image) { m_image2 = image; }
        public void SetChipInType(bool withUnitEdge, bool withChipRoi) { }
        public void SetIsBlackChip(bool black) { m_black = black; }
        public void SetCheckChipIn(bool check) { m_checkIn = check; }
        public void SetChipInThreshold(int threshold) { m_inThreshold = threshold; }
        public void SetCornerChipThreshold(int threshold) { m_cornerThreshold = threshold; }
        public void SetChipInROICompensation(float left, float right, float top, float bottom) { m_compL = left; m_compR = right; m_compT = top; m_compB = bottom; }
        public void SetMatchInfo(MatcherFinderInfo info) { m_info = info; }
        public void SetCalibration(float pixelSize) { }
        public void SetRectangleGauge(ERectangleGauge gauge) { m_gauge = gauge; }
        public void SetAccumulateChipParam(float compensation, float depth, float length) { }
        public void SetChipInAccumulate(bool accumulate) { }
        public void SetZoomRatio(float zoomX, float zoomY) { }
        public void SetUnitEdgeChip(int minWidth, int minLength, bool isAnd, int minLengthX) { m_minWidth = minWidth; m_minLength = minLength; m_and = isAnd; }
        public void SetFlexibleChipArea(bool check, float value) { }
        public void SetFlexibleChipDepth(bool check, float value) { }
        public void SetFlexibleChipLength(bool check, float value) { }
        public void SetCheckChipOut(bool check) { m_checkOut = check; }
        public void SetChipOutSetting(int threshold, int compensation, bool black) { m_outThreshold = threshold; m_outComp = compensation; m_blackOut = black; }
        public void SetIsInspectCornerChip(bool inspect, float maxEdgeDepth, bool black, bool display) { m_cornerInspect = inspect; m_cornerDepth = maxEdgeDepth; m_cornerBlack = black; }
        public void SetInnerLength(bool check, float compensation, int depth) { }

        public bool Operate()
        {
            if (m_image == null || m_image.IsVoid || m_info == null) return false;
            m_rotated = Upright(m_image);
            if (!IsSingleSnap && m_image2 != null && !m_image2.IsVoid) m_rotated2 = Upright(m_image2);
            m_die = Edges(new RectangleF(m_info.CenterPoint.X - m_info.Width / 2, m_info.CenterPoint.Y - m_info.Height / 2, m_info.Width, m_info.Height));
            m_chipsIn.Clear(); m_chipsOut.Clear(); m_accum.Clear();
            m_maxDepth = m_maxLength = 0;
            List<float> areas;
            if (m_checkIn)
            {
                var inner = RectangleF.FromLTRB(m_die.Left + m_compL, m_die.Top + m_compT, m_die.Right - m_compR, m_die.Bottom - m_compB);
                foreach (RectangleF b in Pixels.Blobs(Pixels.Roi(m_rotated, inner), m_inThreshold, m_black, 1, out areas))
                {
                    // Depth is the extent into the die from the nearest edge, length along it.
                    bool vertical = Math.Min(b.Left - m_die.Left, m_die.Right - b.Right) < Math.Min(b.Top - m_die.Top, m_die.Bottom - b.Bottom);
                    float depth = vertical ? b.Width : b.Height, length = vertical ? b.Height : b.Width;
                    bool fail = m_and ? depth >= m_minWidth && length >= m_minLength : depth >= m_minWidth || length >= m_minLength;
                    if (!fail) continue;
                    m_chipsIn.Add(b);
                    m_maxDepth = Math.Max(m_maxDepth, depth); m_maxLength = Math.Max(m_maxLength, length);
                    EDieSide side = vertical ? (b.Left - m_die.Left < m_die.Right - b.Right ? EDieSide.LEFT : EDieSide.RIGHT)
                                             : (b.Top - m_die.Top < m_die.Bottom - b.Bottom ? EDieSide.TOP : EDieSide.DOWN);
                    m_accum[side] = (m_accum.ContainsKey(side) ? m_accum[side] : 0) + length;
                }
            }
            if (m_checkOut)
            {
                var outer = RectangleF.Inflate(m_die, m_outComp, m_outComp);
                foreach (RectangleF b in Pixels.Blobs(Pixels.Roi(m_rotated, outer), m_outThreshold, m_blackOut, 1, out areas))
                    if (!m_die.Contains(b) && !b.Contains(m_die)) m_chipsOut.Add(b);
            }
            float c = Math.Max(2, m_cornerDepth);
            PointF[] corners = GetCornerList();
            for (int i = 0; i < 4; i++)
            {
                var sq = new RectangleF(i % 2 == 0 ? corners[i].X : corners[i].X - c, i < 2 ? corners[i].Y : corners[i].Y - c, c, c);
                m_cornerFail[i] = m_cornerInspect && Pixels.Blobs(Pixels.Roi(m_rotated, sq), m_cornerThreshold, m_cornerBlack, (int)(c * c / 4) + 1, out areas).Count > 0;
            }
            return true;
        }

        /// <summary>The image turned about the die's centre by its measured angle, so that the die stands upright.</summary>
        private EImageBW8 Upright(EImageBW8 image)
        {
            var turned = new EImageBW8(image.Width, image.Height);
            PointF c = m_info.CenterPoint;
            EasyImage.ScaleRotate(image, c.X, c.Y, c.X, c.Y, 1, 1, -m_info.Angle, turned);
            return turned;
        }

        /// <summary>The located box on the upright die, its sides moved in past a row or column that is mostly
        /// pocket (darker than the gauge's threshold): a turned die's outline measures a pixel wider.</summary>
        private RectangleF Edges(RectangleF located)
        {
            int t = m_gauge != null ? (int)m_gauge.Threshold : 128;
            Func<Rectangle, bool> pocket = line =>
            {
                EROIBW8 roi = Pixels.Roi(m_rotated, line);
                var hist = new EBWHistogramVector();
                EasyImage.Histogram(roi, hist);
                long die = 0;
                for (int i = t; i < 256; i++) die += hist.GetElement(i);
                return die * 2 < (long)roi.Width * roi.Height;
            };
            Rectangle r = Rectangle.Round(located);
            while (r.Width > 2 && pocket(new Rectangle(r.Left, r.Top, 1, r.Height))) { r.X++; r.Width--; }
            while (r.Width > 2 && pocket(new Rectangle(r.Right - 1, r.Top, 1, r.Height))) r.Width--;
            while (r.Height > 2 && pocket(new Rectangle(r.Left, r.Top, r.Width, 1))) { r.Y++; r.Height--; }
            while (r.Height > 2 && pocket(new Rectangle(r.Left, r.Bottom - 1, r.Width, 1))) r.Height--;
            return r;
        }

        public EImageBW8 GetRotatedImage() { return m_rotated; }
        public EImageBW8 Get2ndRotatedImage() { return m_rotated2; }
        public List<RectangleF> GetChipInROI() { return m_chipsIn; }
        public List<RectangleF> GetChipOutROI() { return m_chipsOut; }
        /// <summary>Top-left, top-right, bottom-left, bottom-right.</summary>
        public PointF[] GetCornerList()
        {
            return new[] { new PointF(m_die.Left, m_die.Top), new PointF(m_die.Right, m_die.Top), new PointF(m_die.Left, m_die.Bottom), new PointF(m_die.Right, m_die.Bottom) };
        }
        public bool IsChipFail() { return m_chipsIn.Count > 0; }
        public bool IsChipOutFail() { return m_chipsOut.Count > 0; }
        public float GetMaximumChipDepth() { return m_maxDepth; }
        public float GetMaximumChipLength() { return m_maxLength; }
        public bool IsCornerChipFail(ECornerChip corner) { return m_cornerFail[(int)corner]; }
        public Dictionary<EDieSide, float> GetAccumulateChipResult() { return m_accum; }

        // The module scales its Graphics to the display zoom it passes: the boxes are drawn in image pixels.
        public void DrawChipin(Graphics g, float zoomX, float zoomY)
        {
            Pixels.DrawRects(g, m_chipsIn, Color.Red);
            Pixels.DrawRects(g, m_chipsOut, Color.Yellow);
        }
        public void DrawDebugChipin(Graphics g) { DrawChipin(g, 1, 1); }
        public void DrawDebugRedZoneChip(Graphics g, List<PointF> corners) { Pixels.DrawRects(g, m_chipsIn, Color.Red); }
    }

    /// <summary>Cracks: the longest object of the crack polarity (darker than the threshold) inside the die, shrunk by the compensation.
    /// Pixels the module erased from the input (0 there, bright in the original image, as the bumps) are no crack.</summary>
    public class CrackAlgorithm
    {
        private EImageBW8 m_input, m_original;
        private PointF[] m_corners = new PointF[4];
        private int m_threshold = 50, m_comp;
        private float m_pixelSize = 1, m_maxLength;
        private readonly List<RectangleF> m_cracks = new List<RectangleF>();

        public void SetInputImage(EImageBW8 image) { m_input = image; }
        public void SetOriginalImage(EImageBW8 image) { m_original = image; }
        public void SetDieSize(float width, float height) { }
        public void Set4Corners(PointF topLeft, PointF topRight, PointF bottomLeft, PointF bottomRight) { m_corners = new[] { topLeft, topRight, bottomLeft, bottomRight }; }
        public void SetCalibration(float pixelSize) { m_pixelSize = pixelSize; }
        public void SetThreshold(int threshold) { m_threshold = threshold; }
        public void SetCrackFailingThreshold(int value) { }
        public void SetCompensation(int compensation) { m_comp = compensation; }
        public void SetCameraResolution(int width, int height) { }

        public bool Operate()
        {
            if (m_input == null || m_input.IsVoid) return false;
            var die = RectangleF.FromLTRB(m_corners[0].X + m_comp, m_corners[0].Y + m_comp, m_corners[3].X - m_comp, m_corners[3].Y - m_comp);
            EImageBW8 input = m_input;
            if (m_original != null && m_original != m_input && m_original.Width == m_input.Width && m_original.Height == m_input.Height)
            {
                input = new EImageBW8(m_input.Width, m_input.Height);
                for (int y = 0; y < input.Height; y++)
                    for (int x = 0; x < input.Width; x++)
                        input[x, y] = m_input[x, y] == 0 && m_original[x, y] >= m_threshold ? (byte)255 : m_input[x, y];
            }
            List<float> areas;
            m_cracks.Clear();
            m_cracks.AddRange(Pixels.Blobs(Pixels.Roi(input, die), m_threshold, true, 2, out areas));
            m_maxLength = 0;
            foreach (RectangleF r in m_cracks) m_maxLength = Math.Max(m_maxLength, Math.Max(r.Width, r.Height) * m_pixelSize);
            return true;
        }

        public float GetMaximumCrackLength() { return m_maxLength; }
        public void DrawDebugCrack(Graphics g) { Pixels.DrawRects(g, m_cracks, Color.Orange); }
    }

    public class ContamInfo
    {
        public double ContamArea;
        public float ContamWidth, ContamHeight, ContamX, ContamY;
    }

    /// <summary>Contamination: pixels inside the die (less the mask band) that differ from the
    /// learnt inner average by more than the threshold; the largest such object is reported.</summary>
    public class ContamAlgorithm
    {
        private EImageBW8 m_input, m_contam = new EImageBW8();
        private PointF[] m_corners = new PointF[4];
        private float m_innerAverage = 128;
        private int m_threshold = 30, m_mask;
        private ContamInfo m_result = new ContamInfo();

        public void SetInputImage(EImageBW8 image) { m_input = image; }
        public void SetMatchInfo(MatcherFinderInfo info) { }
        public void SetDieCorners(PointF topLeft, PointF topRight, PointF bottomLeft, PointF bottomRight) { m_corners = new[] { topLeft, topRight, bottomLeft, bottomRight }; }
        public void SetInnerSize(float x, float y) { }
        public void SetInnerTemplate(float average) { m_innerAverage = average; }
        public void SetThreshold(int threshold) { m_threshold = threshold; }
        public void SetMaskPixel(int pixels) { m_mask = pixels; }
        public void SetDonCare(EImageBW8 template, bool enable, bool separate) { }

        public bool Operate()
        {
            if (m_input == null || m_input.IsVoid) return false;
            var die = RectangleF.FromLTRB(m_corners[0].X + m_mask, m_corners[0].Y + m_mask, m_corners[3].X - m_mask, m_corners[3].Y - m_mask);
            EROIBW8 roi = Pixels.Roi(m_input, die);
            m_contam = new EImageBW8(roi.Width, roi.Height);
            for (int y = 0; y < roi.Height; y++)
                for (int x = 0; x < roi.Width; x++)
                    m_contam.SetPixel(new EBW8(Math.Abs(roi.GetPixel(x, y).Value - m_innerAverage) > m_threshold ? (byte)255 : (byte)0), x, y);
            List<float> areas;
            List<RectangleF> blobs = Pixels.Blobs(m_contam, 128, false, 1, out areas);
            m_result = new ContamInfo();
            for (int i = 0; i < blobs.Count; i++)
                if (areas[i] > m_result.ContamArea)
                    m_result = new ContamInfo { ContamArea = areas[i], ContamWidth = blobs[i].Width, ContamHeight = blobs[i].Height,
                        ContamX = roi.OrgX + blobs[i].X + blobs[i].Width / 2, ContamY = roi.OrgY + blobs[i].Y + blobs[i].Height / 2 };
            return true;
        }

        public ContamInfo GetContamInfo() { return m_result; }
        public EImageBW8 GetContamImage() { return m_contam; }
    }

    /// <summary>Empty pocket: the die-sized window at the crosshair shows no structure (its grey
    /// levels barely vary), or the die was located with a low score.</summary>
    public class EmptyDieAlgorithm : IDisposable
    {
        private readonly EImageBW8 m_image;
        private readonly float m_width, m_height;
        private int m_x, m_y;
        private float m_score = 1;
        private bool m_empty;

        public EmptyDieAlgorithm(EImageBW8 image, float dieWidth, float dieHeight) { m_image = image; m_width = dieWidth; m_height = dieHeight; }
        public void SetCrossHair(int x, int y) { m_x = x; m_y = y; }
        public void SetDieInspectionScore(float score) { m_score = score; }

        public bool Operate()
        {
            if (m_image == null || m_image.IsVoid) return false;
            EROIBW8 roi = Pixels.Roi(m_image, new RectangleF(m_x - m_width / 2, m_y - m_height / 2, m_width, m_height));
            var hist = new EBWHistogramVector();
            EasyImage.Histogram(roi, hist);
            float std = EasyImage.AnalyseHistogram(hist, EHistogramFeature.EStdDev);
            m_empty = roi.IsVoid || float.IsNaN(std) || std < 8 || m_score < 0.3f;
            return true;
        }

        public bool IsEmptyDie() { return m_empty; }
        public void Dispose() { }
    }
}
