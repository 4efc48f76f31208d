// Stand-in for small parts of the vision program's framework: the module interface (IVisionModule), the button
// control (SRMControl.SRMButton), the prism motion library (Common.MitsLib) and the host's own side-wall component
// (SideWallComponent.Component.SideWallBase), whose inspection is not here and reports nothing.
using System.Collections.Generic;
using System.Drawing;

namespace VisionCommon.Interface
{
    /// <summary>What the program knows a vision module by; it calls none of its members directly.</summary>
    public interface IVisionModule { }
}

namespace SRMControl
{
    /// <summary>The program's button: a plain WinForms button.</summary>
    public class SRMButton : System.Windows.Forms.Button { }
}

namespace Common
{
    /// <summary>The prism's motion controller: no axis is driven; each call succeeds (0).</summary>
    public class MitsLib
    {
        public int SetParameter() { return 0; }

        public int SetCenterParameter() { return 0; }

        public int LinearInterpolationStart(int axis, int position, int speed) { return 0; }
    }
}

namespace SideWallComponent.Component
{
    public enum ESideWall { Inner, Left, Top, Right, Bottom }

    public class SideWallBase
    {
        private readonly Dictionary<ESWResult, string> m_result = new Dictionary<ESWResult, string>();

        public void SetTemplateNo(int templateNo) { }

        public void LoadSetting() { m_result.Clear(); }

        /// <summary>The failures of the last inspection, with their messages: none here.</summary>
        public Dictionary<ESWResult, string> GetResult() { return m_result; }

        public void UpdateUI(Graphics graphics, ESideWall side, float zoomX, float zoomY) { }

        public void UpdateDebugUI(Graphics graphics, ESideWall side, float zoomX, float zoomY) { }
    }
}
