// Stand-in for the vision program's bump (BGA) inspection: the pad template (DPE_Pad with its TempleteBuilt limits,
// Blob settings and learnt bump layout), its result flags, and its setting and result windows. Settings are saved to
// and loaded from ini files. The program's pad measuring engine is not here: bumps are the objects above the
// threshold inside the die; an inspection compares them with the learnt layout (positions from the die centre) and
// flags a missing or an extra bump, and measures no pad.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;

namespace VisionCommon.BGA
{
    /// <summary>Failure flags of a bump inspection; 0 when nothing failed.</summary>
    [Flags]
    public enum InspectResult
    {
        ENUM_RESULT_UNINSPECTED = 0, EXTRABUMP = 1, MISSINGBUMP = 2, AREA = 4, ROUND = 8, OFFSET = 32, LENGTH = 128, WIDTH = 256,
        PITCH = 512, PITCHX = 1024, PITCHY = 2048, DIAMETER = 4096, COPLANARITY = 65536, COPLANARITY_LOW = 131072,
        COPLANARITY_BOTH = COPLANARITY | COPLANARITY_LOW
    }

    public enum PadShape { Circle }

    public enum PadDrawMode { VisionSTD }

    /// <summary>The learnt pad template: checks to run and their limits.</summary>
    public class TempleteBuilt
    {
        public float BumpHeightMax;
        public float BumpHeightMin;
        public float CoplanarityScore;
        public bool IsCheckArea;
        public bool IsCheckBrokenBump;
        public bool IsCheckCoplanarity;
        public bool IsCheckDiameter;
        public bool IsCheckExtraBump;
        public bool IsCheckLength;
        public bool IsCheckMissingBump;
        public bool IsCheckOffset;
        public bool IsCheckPitchX;
        public bool IsCheckPitchY;
        public bool IsCheckRoundness;
        public bool IsCheckWidth;
        public float MinRoundness;
        public float PadAreaMax;
        public float PadAreaMin;
        public float PadDiameterMax;
        public float PadDiameterMin;
        public float PadLengthMax;
        public float PadLengthMin;
        public PadShape PadShape = PadShape.Circle;
        public float PadWidthMax;
        public float PadWidthMin;
        public float PitchXMax;
        public float PitchXMin;
        public float PitchYMax;
        public float PitchYMin;
        public float RelativePosition_Tol;
    }

    public class Blob
    {
        /// <summary>1 when the pads are the white class of the image.</summary>
        public int WhiteClass = 1;
    }

    public class DPE_Pad
    {
        public InspectResult Result;
        public uint Threshold2nd = 128;
        public TempleteBuilt TempleteBuilt = new TempleteBuilt();
        public Blob Blob = new Blob();
        private PointF[] m_boundaries;
        private EImageBW8 m_mask;
        // Learnt bumps: centre offsets from the die centre (X, Y) and diameter (Width).
        private List<RectangleF> m_layout = new List<RectangleF>();

        public void Clear()
        {
            Result = InspectResult.ENUM_RESULT_UNINSPECTED;
            m_boundaries = null;
            m_mask = null;
        }

        public void SetBoundaries(EROIBW8 roi, PointF[] corners) { m_boundaries = corners; }

        /// <summary>Builds the bump mask of the region (pixels above Threshold2nd) and flags a learnt bump with no bump
        /// near it (missing) and a bump near no learnt one (extra), within the die's boundaries.</summary>
        public void Inspect(EROIBW8 roi, float centerX, float centerY, float angle)
        {
            Result = InspectResult.ENUM_RESULT_UNINSPECTED;
            m_mask = new EImageBW8(roi.Width, roi.Height);
            EasyImage.Threshold(roi, m_mask, Threshold2nd);
            if (m_layout.Count == 0) return;
            RectangleF die = new RectangleF(0, 0, roi.Width, roi.Height);
            if (m_boundaries != null && m_boundaries.Length > 0)
                die = RectangleF.FromLTRB(m_boundaries.Min(p => p.X) - roi.OrgX, m_boundaries.Min(p => p.Y) - roi.OrgY, m_boundaries.Max(p => p.X) - roi.OrgX, m_boundaries.Max(p => p.Y) - roi.OrgY);
            List<RectangleF> found = Bumps(roi, die, centerX, centerY);
            Func<RectangleF, RectangleF, bool> near = (learnt, bump) => Math.Abs(learnt.X - bump.X) <= learnt.Width / 2 && Math.Abs(learnt.Y - bump.Y) <= learnt.Width / 2;
            if (m_layout.Any(l => !found.Any(b => near(l, b)))) Result |= InspectResult.MISSINGBUMP;
            if (found.Any(b => !m_layout.Any(l => near(l, b)))) Result |= InspectResult.EXTRABUMP;
        }

        /// <summary>Learns the layout: the bumps in the die box of the image.</summary>
        internal void Learn(EROIBW8 image, RectangleF die, PointF center) { m_layout = Bumps(image, die, center.X, center.Y); }

        /// <summary>The objects above Threshold2nd in the box (in ROI pixels): centre from the die centre and diameter.</summary>
        private List<RectangleF> Bumps(EROIBW8 roi, RectangleF box, float centerX, float centerY)
        {
            int x0 = Math.Max(0, (int)box.Left), y0 = Math.Max(0, (int)box.Top);
            var area = new EROIBW8();
            area.Attach(roi, x0, y0, Math.Min(roi.Width, (int)Math.Ceiling(box.Right)) - x0, Math.Min(roi.Height, (int)Math.Ceiling(box.Bottom)) - y0);
            var coded = new ECodedImage();
            coded.SetThreshold(Threshold2nd);
            coded.BuildObjects(area);
            var bumps = new List<RectangleF>();
            float size = 0, x = 0, y = 0, d = 0;
            for (EListItem o = coded.FirstObjPtr; o != null; o = coded.GetNextObjPtr(o))
            {
                coded.GetObjectFeature(ELegacyFeature.EArea, o, ref size);
                if (size < 4) continue;
                coded.GetObjectFeature(ELegacyFeature.EXBarycenter, o, ref x);
                coded.GetObjectFeature(ELegacyFeature.EYBarycenter, o, ref y);
                coded.GetObjectFeature(ELegacyFeature.EMaxOFeret, o, ref d);
                bumps.Add(new RectangleF(roi.OrgX + x0 + x - centerX, roi.OrgY + y0 + y - centerY, d, d));
            }
            return bumps;
        }

        public EImageBW8 GetBumpMask() { return m_mask; }

        /// <summary>Outlines the die boundary the pads were searched in.</summary>
        public void DrawGroup(Graphics graphics, int imageWidth, PadDrawMode mode, bool pitchX, bool pitchY, bool extraBump, bool missingBump,
            bool diameter, bool area, bool offset, bool roundness, bool width, bool length)
        {
            if (graphics == null || m_boundaries == null || m_boundaries.Length < 3) return;
            using (var pen = new Pen(Result == InspectResult.ENUM_RESULT_UNINSPECTED ? Color.Lime : Color.Red))
                graphics.DrawPolygon(pen, m_boundaries);
        }

        /// <summary>The pad template: limits, shape and threshold.</summary>
        public void Save(string path)
        {
            var ini = new IniFile(path);
            ini.WriteFields("TempleteBuilt", typeof(TempleteBuilt), TempleteBuilt);
            ini.Section("Pad")["Threshold2nd"] = Threshold2nd.ToString();
            ini.Section("Pad")["Bumps"] = string.Join(";", m_layout.Select(b => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", b.X, b.Y, b.Width)));
            ini.Save();
        }

        public void Load(string path)
        {
            var ini = new IniFile(path);
            ini.ReadFields("TempleteBuilt", typeof(TempleteBuilt), TempleteBuilt);
            uint threshold;
            if (uint.TryParse(ini.Get("Pad", "Threshold2nd"), out threshold)) Threshold2nd = threshold;
            m_layout = (ini.Get("Pad", "Bumps") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(b =>
            {
                float[] v = b.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
                return new RectangleF(v[0], v[1], v[2], v[2]);
            }).ToList();
        }

        /// <summary>The inspection settings every template shares: which checks run.</summary>
        public void SaveBGASetting(string path)
        {
            var ini = new IniFile(path);
            ini.WriteFields("Inspection", typeof(TempleteBuilt), TempleteBuilt);
            ini.Save();
        }

        public void LoadBGASetting(string path)
        {
            new IniFile(path).ReadFields("Inspection", typeof(TempleteBuilt), TempleteBuilt);
        }
    }

    /// <summary>The bump settings window: the pad template's checks and threshold; Learn takes the bumps of the die in
    /// the current image as the layout and saves the template where the module loads it.</summary>
    public class BGASettingForm : HostDialog
    {
        public BGASettingForm(VisionCode code, float pixelWidth_um, float pixelHeight_um, DPE_Pad pad) : base("Bump Setting", "")
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            var threshold = new NumericUpDown { Name = "Threshold2nd", Maximum = 255, Value = pad.Threshold2nd };
            panel.Controls.Add(new Label { Text = "Bump threshold", AutoSize = true });
            panel.Controls.Add(threshold);
            foreach (var field in typeof(TempleteBuilt).GetFields().Where(f => f.FieldType == typeof(bool)))
            {
                var box = new CheckBox { Name = field.Name, Text = field.Name, AutoSize = true, Checked = (bool)field.GetValue(pad.TempleteBuilt) };
                box.CheckedChanged += (s, e) => field.SetValue(pad.TempleteBuilt, box.Checked);
                panel.Controls.Add(box);
            }
            Controls.Remove(Body);
            Controls.Add(panel);
            panel.BringToFront();
            ClientSize = new Size(360, 420);
            AddButton("Close", () => { });
            AddButton("Learn", () =>
            {
                pad.Threshold2nd = (uint)threshold.Value;
                EImageBW8 image = VisionProcess.PRT.bwMain;
                var location = new MIEALGO.PackageLocation(image);
                location.SetSearchROI(0, 0, image.Width, image.Height);
                if (!location.Operate()) return;
                MatcherFinderInfo die = location.GetMatchInfo();
                pad.Learn(image, new RectangleF(die.CenterPoint.X - die.Width / 2f, die.CenterPoint.Y - die.Height / 2f, die.Width, die.Height), die.CenterPoint);
                pad.Save(SMPath.PRT.Package.MainFolder(SMPRT.TemplateNo) + "\\BGA.xml");
                pad.SaveBGASetting("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\PreTape\\BGASetting.xml");
            });
        }
    }

    /// <summary>The bump result window: the failure flags of the last inspection.</summary>
    public class BGAResultForm : HostDialog
    {
        public BGAResultForm(DPE_Pad pad, SizeF pixelSize_um, bool diameter, bool area, bool offset, bool pitchX, bool pitchY, bool roundness,
            bool extraBump, bool missingBump, bool width, bool length, bool coplanarity)
            : base("Bump Result", "Result: " + pad.Result)
        {
            AddButton("Close", () => { });
        }
    }
}
