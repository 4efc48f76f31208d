// Example host of the BRITETO vision module. It does the vision program's part and no more: it names the data folder
// (recipes, registry, templates, images and logs under one folder), loads the program's own settings from it, turns
// the PRT vision and its lights on, logs an engineer in, then creates the module's form and runs it. No camera is
// attached, so the module takes its own offline path.
// Usage: VisionHostExample.exe [data folder]   (default: VisionHostData under the working directory)
using System;
using System.IO;
using System.Windows.Forms;
using BRITETO;
using VisionCommon;

namespace VisionHostExample
{
    public static class Program
    {
        private static PictureBox AllVisionView;

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Prepare(args.Length > 0 ? args[0] : Path.Combine(Environment.CurrentDirectory, "VisionHostData"));
            using (PRTForm form = new PRTForm())
            {
                form.Location = new System.Drawing.Point(0, 0);
                form.LoadFormSetting(); // the stored calibration, templates and settings
                Application.Run(form);
                // The program's exit: the module's threads and its socket to the handler, then the stop signal.
                form.ClosePRTThread();
                form.CloseSocket();
            }
            SMMain.ExitThread = true;
            return 0;
        }

        /// <summary>
        /// What the vision program sets up before it loads the module: its data folders, its stored camera resolution
        /// and vision recipe, and the machine's configuration (the PRT vision and its surface, ring and bar lights).
        /// </summary>
        public static void Prepare(string dataFolder)
        {
            SMPath.Root = Path.GetFullPath(dataFolder);
            foreach (string folder in new[] { "Recipe", "Image", "Log" })
                Directory.CreateDirectory(Path.Combine(SMPath.Root, folder));
            Directory.CreateDirectory(Path.GetDirectoryName(SMPath.PRT.Package.MainFolder(0)));

            CameraResolution.ReadResolutionXML();
            RecipeFile.ReadVisionRecipeXML();

            SMMain.ExitThread = false;
            SMMain.IsPRTVisionON = true;
            SMMain.IsPRT1SPON = SMMain.IsPRT1RLON = true;
            SMMain.IsPRT1BL1ON = SMMain.IsPRT1BL2ON = SMMain.IsPRT1BL3ON = SMMain.IsPRT1BL4ON = true;
            // A machine whose unit surface this module inspects (the sorting inspection of ProcessResult).
            SMMain.r_IsWith5SSurfaceInspection = true;
            // The program's all-vision view, which the module scales its image to and draws into when that pane is picked.
            AllVisionView = new PictureBox { Size = new System.Drawing.Size(400, 400) };
            SMMain.AllVisionPicBoxWidth = AllVisionView.Width;
            SMPRT.VisionHandle = AllVisionView.Handle;

            // The program's login: an engineer, with every right the module gates.
            SMMain.UserName = "Engineer";
            SMMain.UserGroup = 1;
            SMMain.CanCalibrate = SMMain.CanGrabLive = SMMain.CanLearn = SMMain.CanOfflineTest = SMMain.CanSetting = true;
        }
    }
}
