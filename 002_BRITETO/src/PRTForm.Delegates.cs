using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using Microsoft.VisualBasic;
using System.Drawing;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        public static int SelectedFunction= 0;
        static System.Threading.Mutex imageMutex = new System.Threading.Mutex();
        private delegate void SetTextCallback(string i_messange, Color i_colour);
    }
}
