using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using EsonMotorController;
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.Algorithm;
using VisionCommon.IORoutines;
using eCamera;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using AutoCT24.PatternMatching;
using AutoCT24.Sequential;
using AutoCT24.Geometric;
using AutoCT24;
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
