using System.Windows.Forms;

using VisionCommon;
using Euresys.Open_eVision_2_8;
using BRITETO;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
    }
}
