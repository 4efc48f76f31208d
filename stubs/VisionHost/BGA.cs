// Stand-in for the vision program's bump (BGA) inspection: the pad template (DPE_Pad with its TempleteBuilt limits
// and Blob settings), its result flags, and its setting and result windows. Settings are saved to and loaded from
// ini files; the program's pad measuring engine is not here: an inspection finds the bright pixels of the die (the
// bump mask) and sets no failure flag.
using System;
using System.Drawing;
using System.Text;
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

        public void Clear()
        {
            Result = InspectResult.ENUM_RESULT_UNINSPECTED;
            m_boundaries = null;
            m_mask = null;
        }

        public void SetBoundaries(EROIBW8 roi, PointF[] corners) { m_boundaries = corners; }

        /// <summary>Builds the bump mask of the region (pixels above Threshold2nd); no limit is measured, so no flag is set.</summary>
        public void Inspect(EROIBW8 roi, float centerX, float centerY, float angle)
        {
            Result = InspectResult.ENUM_RESULT_UNINSPECTED;
            m_mask = new EImageBW8(roi.Width, roi.Height);
            EasyImage.Threshold(roi, m_mask, Threshold2nd);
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
            ini.Save();
        }

        public void Load(string path)
        {
            var ini = new IniFile(path);
            ini.ReadFields("TempleteBuilt", typeof(TempleteBuilt), TempleteBuilt);
            uint threshold;
            if (uint.TryParse(ini.Get("Pad", "Threshold2nd"), out threshold)) Threshold2nd = threshold;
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

    /// <summary>The bump settings window: shows the pad template's checks and limits.</summary>
    public class BGASettingForm : HostDialog
    {
        public BGASettingForm(VisionCode code, float pixelWidth_um, float pixelHeight_um, DPE_Pad pad) : base("Bump Setting", Describe(pad.TempleteBuilt))
        {
            AddButton("Close", () => { });
        }

        internal static string Describe(TempleteBuilt template)
        {
            var text = new StringBuilder();
            foreach (var field in typeof(TempleteBuilt).GetFields()) text.Append(field.Name).Append(" = ").Append(field.GetValue(template)).Append("; ");
            return text.ToString();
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
