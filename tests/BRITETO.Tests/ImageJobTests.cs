using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;
using MIECameraWrapperProj;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    /// <summary>
    /// Images, camera, lights, lens, focus and display, run through PRTForm as the example host runs it. Where the
    /// form would open a file dialog, the test calls the LoadImage/SaveImage methods with a path, as the host does.
    /// </summary>
    public class ImageJobTests
    {
        /// <summary>
        /// The host with a GigE camera present (serial "SN1", a 512 x 512 sensor) whose frame holds a bright die in
        /// its left quarter. The camera is taken away again afterwards, so the other tests start offline.
        /// </summary>
        private static void WithCamera(Action<HostedForm, MIECameraWrapper> job)
        {
            // The factory is a singleton, so a camera attached to it here is found by the form the
            // host builds; the finally block empties its private camera list by reflection so the
            // next host finds none.
            MIECameraFactory factory = MIECameraFactorySingleton.GetInstance();
            using (var frame = new Bitmap(512, 512))
            {
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    // The die covers x 50 to 150 and y 200 to 300. Mirrored across 512 columns, x
                    // becomes 511 - x, so it lands near 361 to 461; the grab test samples x 412
                    // (bright) and x 100 (now background).
                    g.FillRectangle(Brushes.White, 50, 200, 100, 100);
                }
                // Set before the host is created, because the form opens the camera by this serial
                // as it starts.
                SMPRT.r_CameraID = "SN1";
                // Kept so the finally block can restore the resolution that saving the camera page
                // overwrites.
                int width = SMPRT.CameraResolutionWidth, height = SMPRT.CameraResolutionHeight;
                MIECameraWrapper camera = factory.Attach("SN1", 512, 512, frame);
                try
                {
                    // The host is disposed inside the try, so the form is closed before the camera
                    // list is cleared.
                    using (var host = new HostedForm())
                        job(host, camera);
                }
                finally
                {
                    // Saving the camera page stores the camera's resolution; the next host starts without it.
                    SMPRT.r_CameraID = "";
                    SMPRT.CameraResolutionWidth = width;
                    SMPRT.CameraResolutionHeight = height;
                    ((List<MIECameraWrapper>)typeof(MIECameraFactory).GetField("m_cameras", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(factory)).Clear();
                }
            }
        }

        /// <summary>
        /// Coordinates are truncated, so a crosshair at (255.7, 255.2) reads pixel (255, 255); the
        /// result is the grey value from 0 to 255.
        /// </summary>
        private static int Px(EImageBW8 image, float x, float y) { return image.GetPixel((int)x, (int)y).Value; }

        /// <summary>
        /// Runs the named handler through HostedForm.Call, on the form's UI thread, with the form
        /// as sender.
        /// </summary>
        private static void Click(HostedForm host, string handler) { host.Call(handler, host.Form, EventArgs.Empty); }

        [Fact]
        public void GrabAndLiveShowTheCameraFrameFlippedForAGigECamera()
        {
            WithCamera((host, camera) =>
            {
                // The constructor's camera path: opened by serial, flipped as a GigE camera, gain and exposure sent.
                Assert.True(SMPRT.IsCameraConnected);
                Assert.True(camera.FlipHorizontal);
                Assert.Equal((uint)SMPRT.CameraGain, camera.Gain);
                Assert.Equal(SMPRT.CameraShutter, (int)camera.ExposureTime);
                // The form keeps the attached sensor's width, 512, as its image width.
                Assert.Equal(512, host.Get<int>("m_CameralinkImageWidth"));

                Click(host, "GrabTsBtn_ButtonClick");
                EImageBW8 grabbed = host.VP.bwMain;
                Assert.True(Px(grabbed, 412, 250) > 200 && Px(grabbed, 100, 250) < 50, "the die shows mirrored");

                Click(host, "LiveTsBtn_ButtonClick");
                Assert.True(host.Get<bool>("m_IsLive"));
                // Half a second lets live mode replace bwMain; NotSame compares the image objects,
                // not their pixels.
                Thread.Sleep(500);
                Assert.NotSame(grabbed, host.VP.bwMain);
                Click(host, "LiveTsBtn_ButtonClick");
                Assert.False(host.Get<bool>("m_IsLive"));
                Assert.True(host.Get<ToolStripSplitButton>("GrabTsBtn").Enabled);

                // The 5S bottom-left grab uses its own lights, then puts the stored ones back.
                SMPRT.PRTSPIntensityBL = 42;
                // Selects the bottom-left 5S image, so the grab that follows fills bwMain5SBL and
                // uses intensity 42 on the inner surface light.
                Click(host, "Grab5SBLsBtn_Click");
                Click(host, "GrabTsBtn_ButtonClick");
                Assert.Equal(512, host.VP.bwMain5SBL.Width);
                Assert.Equal(42, LEDI_Control.Intensities["0:SURFACE_INNER_1"]);
                Assert.Equal((uint)SMPRT.CameraGain, camera.Gain);
            });
        }

        [Fact]
        public void ExposureAndGainOfThePositionsAreShownSentAndSaved()
        {
            WithCamera((host, camera) =>
            {
                SMPRT.Is5SDualMove = false;
                SMPRT.CameraGain2nd = 222;
                SMPRT.CameraShutter2nd = 3333;
                SMPRT.CameraShutter5S = 1234;
                // Opens the Camera page, whose trigger list picks which position's gain and
                // shutter are shown.
                Click(host, "CameraTSBtn_Click");
                var trigger = host.Get<ComboBox>("CmbTrigger");
                var gain = host.Get<TextBox>("GainTxtBox");
                var shutter = host.Get<TextBox>("ShutterTxtBox");
                host.Ui(() =>
                {
                    Assert.Same(host.Get<TabPage>("CameraPage"), host.Get<TabControl>("InfoTabControl").SelectedTab);
                    // Index 1 is the second position, so its stored 222 and 3333 appear; index 2
                    // is the 5S position.
                    trigger.SelectedIndex = 1;
                    Assert.Equal("222", gain.Text);
                    Assert.Equal("3333", shutter.Text);
                    // Back to the normal position, then to 5S: each shows its own gain and shutter.
                    trigger.SelectedIndex = 0;
                    Assert.Equal(SMPRT.CameraGain.ToString(), gain.Text);
                    trigger.SelectedIndex = 2;
                    Assert.Equal("1234", shutter.Text);
                    trigger.SelectedIndex = 0;
                    gain.Text = "150";
                    shutter.Text = "2000";
                });
                // Saving sends the normal position's values to the camera and the settings, and
                // leaves the second position's gain at 222.
                Click(host, "btnSaveCamera_Click");
                Assert.Equal(150, SMPRT.CameraGain);
                Assert.Equal(2000, SMPRT.CameraShutter);
                Assert.Equal(150u, camera.Gain);
                Assert.Equal(2000f, camera.ExposureTime);
                Assert.Equal(222, SMPRT.CameraGain2nd);
                // The update timer scales the vision program's all-vision view to its width over the image.
                for (int i = 0; i < 100 && SMPRT.IsUpdateAllVisionHandler; i++) Thread.Sleep(50);
                // Elements[0] is the matrix's x scale, checked to three decimals against the view
                // width over the 512-pixel image.
                host.Ui(() => Assert.Equal(SMMain.AllVisionPicBoxWidth / 512, host.VP.AllVisionGraphics.Transform.Elements[0], 3));

                // Zeroed first, so the 150 and 2000 after reading prove they came from the saved
                // recipe file.
                SMPRT.CameraGain = SMPRT.CameraShutter = 0;
                RecipeFile.ReadVisionRecipeXML();
                Assert.Equal(150, SMPRT.CameraGain);
                Assert.Equal(2000, SMPRT.CameraShutter);
                // The recipe keeps the settings, not the page they were saved on.
                Assert.False(SMPRT.IsCameraMode);
            });
        }

        [Fact]
        public void ImagesLoadSaveDropAndFileInDatedFolders()
        {
            using (var host = new HostedForm())
            {
                string die = host.MakeImage("die");
                PointF c = host.VP.CrosshairPoint;
                // The crosshair pixel lies on the die, 190 or 220, so a value above 150 shows the
                // image loaded.
                host.Call("LoadImage", die);
                Assert.True(Px(host.VP.bwMain, c.X, c.Y) > 150);

                string saved = Path.Combine(host.Folder, "saved.bmp");
                host.Call("SaveImage", saved);
                // Saved from the first image, loaded into the second: an equal crosshair pixel
                // shows the round trip kept it.
                host.Call("LoadImage2nd", saved);
                Assert.Equal(Px(host.VP.bwMain, c.X, c.Y), Px(host.VP.bwMain2nd, c.X, c.Y));

                // Dropped on the form while the 5S bottom-left image is shown, it loads there.
                host.Ui(() => host.Get<RadioButton>("rdb5SBL").Checked = true);
                // The effect starts at None; DragEnter must set Copy for a bitmap path before
                // DragDrop is tried.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { die }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                host.Call("Vision2Form_DragEnter", host.Form, drop);
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                host.Call("Vision2Form_DragDrop", host.Form, drop);
                Assert.True(Px(host.VP.bwMain5SBL, c.X, c.Y) > 150);

                // The day's folders, then a failed unit's image filed in its result folder.
                SMPRT.IsInitiateSaveFolder = true;
                // Gives the form's background work time to create the day's folders after the flag
                // is raised.
                Thread.Sleep(500);
                Assert.Contains(DateTime.Now.ToString("yyyyMMdd"), SMPath.PRT.Image.Pass1stFolder());
                Assert.True(Directory.Exists(SMPath.PRT.Image.Pass1stFolder()));
                // A single-snap unit with a crack result is filed in the 1st-image crack folder
                // under its production name.
                SMPRT.CurrentDieResult = VisionCategory.CRACK;
                SMPRT.ProductionImageFileName = "Unit1";
                SMPRT.IsDoubleSnap = false;
                host.Call("SaveProductionImage");
                string filed = SMPath.PRT.Image.Crack1stFolder() + "Unit1.bmp";
                Assert.True(File.Exists(filed));
                host.Call("LoadImage", filed);
                Assert.True(Px(host.VP.bwMain, c.X, c.Y) > 150);
            }
        }

        [Fact]
        public void AnImageOfAnotherSizeOrTypeIsRefused()
        {
            using (var host = new HostedForm())
            {
                EImageBW8 before = host.VP.bwMain;
                PointF c = host.VP.CrosshairPoint;
                string small = Path.Combine(host.Folder, "small.bmp");
                // A white 100 x 80 bitmap, not the camera's size.
                using (var bmp = new Bitmap(100, 80)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White); bmp.Save(small); }
                host.Call("LoadImage", small);
                Assert.True(Px(host.VP.bwMain, c.X, c.Y) < 150);
                // Same object and a dark crosshair pixel: the load was refused and bwMain
                // untouched.
                Assert.Same(before, host.VP.bwMain);

                // A .txt path, a type DragEnter refuses, so the effect stays None.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path.ChangeExtension(small, ".txt") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                host.Call("Vision2Form_DragEnter", host.Form, drop);
                Assert.Equal(DragDropEffects.None, drop.Effect);
            }
        }

        [Fact]
        public void LightValuesReachTheLightController()
        {
            using (var host = new HostedForm())
            {
                // At start the stored intensities are sent to each fitted light.
                Assert.Equal(SMPRT.PRTSPIntensity, LEDI_Control.Intensities["0:PRT_SURFACE"]);
                Assert.Equal(SMPRT.PRTBL2Intensity, LEDI_Control.Intensities["0:PRT_BL2"]);
                // Trigger 0 is the normal position, so the typed value becomes the normal surface
                // intensity and is sent to the LC_PRT_SP channel.
                SMPRT.nCurTrg = 0;
                host.Ui(() => host.Get<TextBox>("txbPRTSP").Text = "77");
                Assert.Equal(77, LEDI_Control.Intensities["0:LC_PRT_SP"]);
                Assert.Equal(77, host.Get<int>("m_PRTSPIntensityNormal"));
            }
        }

        [Fact]
        public void LensZoomAndFocusMoveThroughTheControllerOnItsPort()
        {
            using (var host = new HostedForm())
            {
                SMMain.NewMotorizedBoard = false;
                SMMain.MotorizedHomingCounter = 1;
                SMPRT.ZoomLocation = 5000;
                SMPRT.FocusLocation = 3000;
                Assert.True((bool)host.Call("ConnectMotor"));
                Navitar.ControllerLegacy lens = host.Get<Navitar.ControllerLegacy>("m_motor_control");
                Assert.Equal("COM3", lens.PortName);
                Assert.True(lens.Connected);
                Assert.Equal(5000, lens.Read(18));
                Assert.Equal(3000, lens.Read(34));
                // 26500 is the lens zoom limit, the same value a too-large recipe zoom is clamped
                // to below.
                Assert.Equal(26500, host.Get<TrackBar>("trbZoom").Maximum);

                Click(host, "CameraTSBtn_Click");
                host.Ui(() => host.Get<TrackBar>("trbZoom").Value = 7000);
                // The move starts on mouse-up, once the bar has its final value.
                host.Call("trbZoom_MouseUp", host.Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(7000, lens.Read(18));
                // The finished move reads idle on the Camera page, which then lets the position be saved and the page be left.
                for (int i = 0; i < 40 && host.Get<Label>("ZoomReadingLbl").Text != "7000"; i++) Thread.Sleep(50);
                host.Ui(() => Assert.True(host.Get<Button>("btnSaveCamera").Enabled && host.Get<ToolStripButton>("CameraTSBtn").Enabled));
                Click(host, "btnSaveCamera_Click");
                Assert.Equal(7000, SMPRT.ZoomLocation);
                Assert.False(SMPRT.IsCameraMode);

                // A recipe zoom beyond the lens limit is clamped to it.
                SMPRT.ZoomLocation = 99999;
                // Moves to the stored recipe position, so 99999 is clamped to 26500.
                host.Call("MoveOriginalLocation");
                Assert.Equal(26500, lens.Read(18));
            }
        }

        [Fact]
        public void SearchRoiIsDraggedOnTheImageAndTheViewZoomsAndSwitches()
        {
            using (var host = new HostedForm(configure: () =>
            {
                // Pad row 0 is X, Y, Width, Height: 100, 100, 800, 600, so the right edge is at x
                // 900 and spans y 100 to 700.
                SMPRT.r_SearchROIPadArray[0, 0] = SMPRT.r_SearchROIPadArray[0, 1] = "100";
                SMPRT.r_SearchROIPadArray[0, 2] = "800";
                SMPRT.r_SearchROIPadArray[0, 3] = "600";
            }))
            {
                Click(host, "SetupTSBtn_Click");
                host.Ui(() => host.Get<RadioButton>("rdbSearchROI").Checked = true);
                EROIBW8 roi = host.VP.FSSearchROI[0];
                Assert.Equal(800, roi.Width);
                // The right edge, grabbed on the screen (image pixels times the display scale), goes 100 pixels right.
                Func<int, int, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x * SMPRT.DisplayZoomScaleX), (int)Math.Round(y * SMPRT.DisplayZoomScaleY), 0);
                // (900, 400) sits on the right edge at mid-height, picking the EndX handle.
                host.Call("RedrawPicBox_MouseDown", host.Form, at(900, 400));
                Assert.Equal(EDragHandle.EndX, host.VP.FSSearchROIHandler[0]);
                host.Call("RedrawPicBox_MouseMove", host.Form, at(1000, 400));
                host.Call("RedrawPicBox_MouseUp", host.Form, at(1000, 400));
                // Screen positions are rounded, so the 100-pixel drag may land one image pixel
                // either way of width 900.
                Assert.InRange(roi.Width, 899, 901);
                Assert.Equal(100, roi.OrgX);
                // A second drag, picked inside, moves the ROI by the mouse's travel from where it was picked.
                host.Call("RedrawPicBox_MouseDown", host.Form, at(500, 400));
                host.Call("RedrawPicBox_MouseMove", host.Form, at(550, 420));
                host.Call("RedrawPicBox_MouseUp", host.Form, at(550, 420));
                // One screen pixel is a few image pixels.
                Assert.InRange(roi.OrgX, 146, 154);
                Assert.InRange(roi.OrgY, 116, 124);
                Assert.InRange(roi.Width, 899, 901);
                Click(host, "SetupTSBtn_Click");

                var box = host.Get<PictureBox>("RedrawPicBox");
                float scale = SMPRT.DisplayZoomScaleX;
                // The picture box is the 2048-pixel-wide image times the new scale.
                Click(host, "btnZoomIn_Click");
                Assert.True(SMPRT.DisplayZoomScaleX > scale);
                Assert.Equal((int)(2048 * SMPRT.DisplayZoomScaleX), box.Width);
                // Reset returns the exact scale that was in force before zooming in.
                host.Call("ResetZoom");
                Assert.Equal(scale, SMPRT.DisplayZoomScaleX);

                host.Ui(() => host.Get<RadioButton>("Display5SRdButton").Checked = true);
                Assert.True(host.Get<bool>("IsShow5SImage"));
                Assert.False(host.Get<bool>("IsShow1stImage"));
            }
        }

        [Fact]
        public void FocusMeasureIsHigherForASharpDie()
        {
            using (var host = new HostedForm())
            {
                // Set for the two focus measures and cleared before the assert, so a failed
                // comparison does not leave camera mode on.
                SMPRT.IsCameraMode = true;
                host.Call("LoadImage", host.MakeImage("sharp"));
                host.Call("focus");
                float sharp = float.Parse(host.Get<Label>("mainFocusLabel").Text);
                // The die filled plain grey loses the 8-pixel checker texture, so fewer edges
                // should give a lower measure than the textured die.
                host.Call("LoadImage", host.MakeImage("flat", (g, die) => g.FillRectangle(Brushes.Gray, die)));
                host.Call("focus");
                float flat = float.Parse(host.Get<Label>("mainFocusLabel").Text);
                SMPRT.IsCameraMode = false;
                Assert.True(sharp > flat, sharp + " <= " + flat);
            }
        }
    }
}
