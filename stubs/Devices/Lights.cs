// Stand-in for the vision program's LED light controller driver (LEDI_Control) with its channel codes (LightSourceCode),
// and for its digital output card (DPE_IO): no hardware is opened; each keeps the values it was last set to.
using System.Collections.Generic;

namespace VisionCommon
{
    public enum LightSourceCode
    {
        PRT_SURFACE, PRT_RING, PRT_BL1, PRT_BL2, PRT_BL3, PRT_BL4,
        PRT_ABL_Top, PRT_ABL_Right, PRT_ABL_Bottom, PRT_ABL_Left,
        LC_PRT_SP, LC_PRT_RL, PRT8Segment, PRT8SegmentRing, CLLens,
        PRTBarlight1, PRTBarlight2, PRTBarlight3, PRTBarlight4, PRTBL2, PRTBL3, PRTBL4,
        PRTABLTop, PRTABLRight, PRTABLBottom, PRTABLLeft, PRTABLE1,
        Four_in_1BarLight1, Four_in_1BarLight2, Four_in_1BarLight3, Four_in_1BarLight4,
        ABLTop, ABLRight, ABLBottom, ABLLeft,
        RING_TOP, RING_RIGHT, RING_BOTTOM, RING_LEFT,
        SURFACE_INNER_1, SURFACE_INNER_2, SURFACE_OUTER_1, SURFACE_OUTER_2, SURFACE_OUTER_3, SURFACE_OUTER_4
    }

    public static class LEDI_Control
    {
        private static readonly Dictionary<string, byte> s_intensities = new Dictionary<string, byte>();

        /// <summary>Channel intensities last set, keyed "port:channel" (port 0 is the main controller).</summary>
        public static IReadOnlyDictionary<string, byte> Intensities => s_intensities;

        public static void SetIntensity(LightSourceCode channel, byte intensity) => Set(0, channel, intensity);

        public static void SetIntensityPort1(LightSourceCode channel, byte intensity) => Set(1, channel, intensity);

        public static void SetIntensityPort11(LightSourceCode channel, byte intensity) => Set(11, channel, intensity);

        private static void Set(int port, LightSourceCode channel, byte intensity)
        {
            lock (s_intensities) s_intensities[port + ":" + channel] = intensity;
        }
    }

    /// <summary>The digital output card (DPE_IO): keeps each output's last level.</summary>
    public static class DPE_IO
    {
        private static readonly Dictionary<int, int> s_outputs = new Dictionary<int, int>();

        public static IReadOnlyDictionary<int, int> Outputs => s_outputs;

        public static void SetOutput(int output, int level)
        {
            lock (s_outputs) s_outputs[output] = level;
        }
    }
}
