using System.Windows.Forms;

using VisionCommon;
using Euresys.Open_eVision_2_8;
using MachineIF;
using FormInput;
using RecipeControl;
using Helper;
using BRITETO;
using VisionCommon.Recipe;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
    }
}
