/*
 * Drives PRTForm through HostedForm and checks the state, files and logs that each job leaves.
 * Click runs a form handler asynchronously on the UI thread and keeps answering the modal dialogs
 * it opens, returning their texts. Until raises SMPRT.IsUpdateUI repeatedly until the form's timer
 * has redrawn what the job changed. Several tests save through one host, clear the value in
 * memory, and then start a second host on the same folder, so that what the second one shows can
 * only have been loaded from disk. The SMPRT and SMMain statics are shared by every test, so each
 * test resets the flags and modes it changed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITETO;
using Euresys.Open_eVision_2_8;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    /// <summary>Learning, calibration, sub-ROIs, settings, side-wall screens and user level, run through PRTForm
    /// as the example host starts it; the host's dialogs are answered by clicking their buttons.</summary>
    public class LearnSettingJobTests
    {
        // Runs a handler on the UI thread and clicks a named button of each host dialog it opens.
        internal static string Click(HostedForm host, string handler, params string[] buttons)
        {
            // seen collects each answered dialog's caption and text, one line per dialog; it stays
            // empty when no dialog opened, which tests use to mean the job raised no message.
            string seen = "";
            // BeginInvoke is needed because the handler blocks in a modal dialog on the UI thread;
            // a synchronous call would not return, and nothing would answer the dialog.
            IAsyncResult run = host.Form.BeginInvoke(new Action(() => host.Call(handler, host.Form, EventArgs.Empty)));
            while (!run.IsCompleted)
            {
                // While a modal dialog is up, the UI thread runs that dialog's message loop, which
                // still processes this Invoke, so the check runs before the handler returns.
                host.Form.Invoke(new Action(() =>
                {
                    // The open forms are copied with ToArray because clicking a button closes a
                    // dialog and changes Application.OpenForms during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open != host.Form && open.Visible && open.Modal)
                        {
                            // Mono's message box paints its text itself and keeps it in a field.
                            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            // When no button has one of the given captions, the first button found
                            // is clicked, so an unexpected dialog still closes instead of hanging
                            // the loop.
                            seen += open.Text + ":" + (text != null ? text.GetValue(open) : string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text))) + "\n";
                            (AllButtons(open).FirstOrDefault(x => buttons.Contains(x.Text)) ?? AllButtons(open).First()).PerformClick();
                        }
                }));
                // Polls every 100 ms until the handler has finished.
                Thread.Sleep(100);
            }
            // EndInvoke rethrows any exception the handler raised, so a failing handler fails the
            // test.
            host.Form.EndInvoke(run);
            return seen;
        }

        private static Button[] AllButtons(Control c)
        {
            // Walks the control tree depth-first, so buttons nested inside panels or group boxes
            // at any depth are found as well.
            return c.Controls.Cast<Control>().SelectMany(x => (x is Button ? new[] { (Button)x } : new Button[0]).Concat(AllButtons(x))).ToArray();
        }

        private static T Control<T>(Control owner, string name) where T : Control
        {
            // Searches all descendants by name; First throws when no control has that name, and
            // the cast throws when the control is of another type.
            return (T)owner.Controls.Find(name, true).First();
        }

        // Waits for the form's update timer to show what the job changed.
        private static void Until(HostedForm host, Func<bool> done)
        {
            // A repaint of the form asks for the update (Vision2Form_Paint).
            for (int i = 0; i < 100 && !(bool)host.Form.Invoke(done); i++) { SMPRT.IsUpdateUI = true; Thread.Sleep(50); }
            // The loop gives up after 100 tries of 50 ms, about five seconds, raising IsUpdateUI
            // each time; the condition is checked once more here so that a timeout fails the test
            // instead of passing unnoticed.
            Assert.True((bool)host.Form.Invoke(done));
        }

        // Closes the windows a job left open, so that the next test sees only its own.
        private static void CloseOthers(HostedForm host)
        {
            // The list is copied first because disposing a form changes Application.OpenForms.
            host.Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host.Form).ToArray()) f.Dispose(); });
        }

        private static string Log(HostedForm host, string name)
        {
            string path = Path.Combine(host.Folder, "Log", name + ".log");
            // A missing log reads as empty, so a Contains check then fails and a DoesNotContain
            // check passes.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void LearntTemplateIsKeptShownAndLoadsAtNextStart()
        {
            // The folder is kept so that the second host starts from the files the first one
            // saved.
            string folder;
            SMMain.r_IsWith5SFeature = false;
            using (var host = new HostedForm())
            {
                folder = host.Folder;
                // The stored default, the Camera page's first snap mode.
                Assert.Equal(SnapMode.SingleSnap, SMPRT.m_SnapMode);
                host.Call("LoadImage", host.MakeImage("die"));
                Assert.Contains("Learn Package", Click(host, "LearnTSBtn_Click", "Learn"));
                Assert.True(File.Exists(SMPath.PRT.Package.MainFolder(0) + "\\5S\\Learn(Middle).MCH"));
                Assert.Contains("Template 1 Learnt", Log(host, "Status"));
                // Image is compared by reference, so the picture box must hold the template's own
                // LearnImage object.
                Until(host, () => Control<PictureBox>(host.Form, "TrainDieT1PicBox").Image == SMPRT.Template[0].LearnImage);
            }
            // LearnImage is cleared between the hosts, so a non-null image at the second start can
            // only come from the saved file.
            SMPRT.Template[0].LearnImage = null;
            using (var host = new HostedForm(folder))
            {
                Assert.True(SMPRT.Template[0].IsTemplateExist);
                Assert.NotNull(SMPRT.Template[0].LearnImage);
                Until(host, () => Control<PictureBox>(host.Form, "TrainDieT1PicBox").Image == SMPRT.Template[0].LearnImage);
                // After the restart, only template 0 is listed for inspection.
                Assert.Equal(new[] { 0 }, SMPRT.InspectionTemplate.Cast<int>().ToArray());
            }
        }

        [Fact]
        public void InspectionTakesTheLearntTemplateThatMatchesTheDieBest()
        {
            using (var host = ProductionJobTests.Start())
            {
                ProductionJobTests.SurfaceRecipe();
                // At least two templates are allowed so that a second one can be learnt.
                SMPRT.TemplateCount = Math.Max(2, SMPRT.TemplateCount);
                // The search region round the middle of the image, where the die and the learnt region lie.
                string[] search = { "100", "100", "312", "312" };
                // The four search values are written as text into row 0 of the pad array.
                for (int i = 0; i < 4; i++) SMPRT.r_SearchROIPadArray[0, i] = search[i];
                // The flag asks the form to apply the region, and Until waits for FSSearchROI to
                // show the new origin before anything is learnt.
                SMPRT.IsSetSideWallSearchROI = true;
                Until(host, () => host.VP.FSSearchROI[0].OrgX == 100);
                string checkered = host.MakeImage("die");
                // White stripes 8 px wide every 16 px give a die that differs clearly from the
                // checkered one.
                string striped = host.MakeImage("striped", (g, d) => { for (int x = d.Left; x < d.Right; x += 16) g.FillRectangle(Brushes.White, x, d.Top, 8, d.Height); });
                // Template 1 from the checkered die, template 2 from the striped one (the template dialog picks the number).
                SMPRT.TemplateNo = 0;
                host.Call("LoadImage", checkered);
                Click(host, "LearnTSBtn_Click", "Learn");
                SMPRT.TemplateNo = 1;
                host.Call("LoadImage", striped);
                Click(host, "LearnTSBtn_Click", "Learn");
                Assert.Equal(new[] { 0, 1 }, SMPRT.InspectionTemplate.Cast<int>().ToArray());
                // The new sequence sorts the templates before the inspection.
                SMPRT.IsNewBSWSequence = true;
                // Each image is loaded and run through the function button; the TemplateNo left
                // afterwards is the template that was chosen, expected to be 0 for the checkered
                // die and 1 for the striped one.
                int[] chosen = new[] { checkered, striped }.Select(image =>
                {
                    host.Call("LoadImage", image);
                    host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                    return SMPRT.TemplateNo;
                }).ToArray();
                SMPRT.IsNewBSWSequence = false;
                // The surface inspection takes the bump settings of the template that the die fits.
                SMPRT.IsCheckBump = true;
                int[] pads = new[] { checkered, striped }.Select(image =>
                {
                    host.Call("LoadImage", image);
                    host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                    // The pad the form used, read from its m_BGA field, is matched with == against
                    // each template's BGA to give the index of the template whose bump settings
                    // were taken.
                    var pad = host.Get<VisionCommon.BGA.DPE_Pad>("m_BGA");
                    return Array.FindIndex(SMPRT.Template, t => t.BGA == pad);
                }).ToArray();
                // The flags are cleared before the asserts so that a failure leaves the shared
                // state as it was found.
                SMPRT.IsCheckBump = false;
                Assert.Equal(new[] { 0, 1 }, chosen);
                Assert.Equal(new[] { 0, 1 }, pads);
            }
        }

        [Fact]
        public void EmptyPocketColletAnd5SLearningAndTemplateChoice()
        {
            using (var host = new HostedForm())
            {
                host.Call("LoadImage", host.MakeImage("die"));
                // Answering Learn writes the empty-pocket bitmap whose existence is checked next.
                Click(host, "TSBLearnEmpty_Click", "Learn");
                Assert.True(File.Exists(SMPath.PRT.EmptyPocket.EmptyBMP()));
                // The learnt reference is loaded into the train picture (the template refresh then shows the templates).
                var train = Control<PictureBox>(host.Form, "TrainDiePicBox");
                // The reference appears in the picture only after the update timer runs, so the
                // test waits for it.
                Until(host, () => train.Image != null);
                Click(host, "TSBLearnCollet_Click", "Learn");
                Assert.True(File.Exists(SMPath.PRT.Collet.ColletBMP()));
                // The current image is kept so that the next wait can see the collet learning
                // replace it.
                Image empty = train.Image;
                Until(host, () => train.Image != empty);
                Assert.Contains("Learn 5S", Click(host, "TSBLearn5S_Click", "Learn"));
                // IsCancelLearn stays false because the dialog was answered with Learn.
                Assert.False(SMPRT.IsCancelLearn);
                SMPRT.TemplateCount = Math.Max(2, SMPRT.TemplateCount);
                // Double-clicking the train picture opens the template choice; OK keeps template
                // 1, which the label then shows with two spaces before the number.
                Click(host, "TrainDiePicBox_DoubleClick", "OK");
                Assert.False(SMPRT.IsUpdateTemplate);
                Until(host, () => Control<Label>(host.Form, "lblTemplateNo").Text == "Template  1");
            }
        }

        [Fact]
        public void BumpSettingLearnsTheLayoutWhichLoadsAtStartAndFailsAMissingBump()
        {
            string folder, good, missing, extra;
            // Learning runs in Normal snap mode; the second host switches to WF___WF for
            // inspection, and SingleSnap, the stored default, is put back at the end.
            SMPRT.m_SnapMode = SnapMode.Normal;
            // Four bright bumps on the die, three, or a fifth in the middle.
            Func<int, Action<Graphics, Rectangle>> bumps = n => (g, d) =>
            {
                // For bump i, x is left+20 for even i and right-30 for odd i, and y is top+20 for
                // i of 0 or 1 and bottom-30 otherwise, giving four 10 px corner bumps; i = 4 sits
                // at left+55, top+35, and n = 3 leaves out the bottom-right bump.
                for (int i = 0; i < n; i++) g.FillEllipse(Brushes.White, i == 4 ? d.Left + 55 : i % 2 == 0 ? d.Left + 20 : d.Right - 30, i == 4 ? d.Top + 35 : i < 2 ? d.Top + 20 : d.Bottom - 30, 10, 10);
            };
            using (var host = ProductionJobTests.Start())
            {
                folder = host.Folder;
                good = host.MakeImage("bga", bumps(4));
                missing = host.MakeImage("missing", bumps(3));
                extra = host.MakeImage("extra", bumps(5));
                host.Call("LoadImage", good);
                Click(host, "LearnTSBtn_Click", "Learn");
                host.Call("btnBumpSetting_Click", host.Form, EventArgs.Empty);
                // The bump setting button creates the setting form, which is read back from the
                // m_BGASettingForm field.
                Form setting = host.Get<Form>("m_BGASettingForm");
                host.Ui(() =>
                {
                    // The controls are changed on the UI thread, and the missing and extra checks
                    // are both switched on before Learn so that the learnt layout is checked both
                    // ways.
                    Control<NumericUpDown>(setting, "Threshold2nd").Value = 240;
                    Control<CheckBox>(setting, "IsCheckMissingBump").Checked = Control<CheckBox>(setting, "IsCheckExtraBump").Checked = true;
                    AllButtons(setting).First(b => b.Text == "Learn").PerformClick();
                });
                // CloseOthers removes the setting form before the host is disposed.
                CloseOthers(host);
            }
            // The template's pad is replaced by an empty one, so the layout can only come back
            // from the saved files.
            SMPRT.Template[0].BGA = new VisionCommon.BGA.DPE_Pad();
            // A machine with bump inspection: the module loads the bump template at start.
            using (var host = new HostedForm(folder, () => { SMPRT.m_FOVMode = FOVMode.FOV_25; SMPRT.IsCheckBump = true; }))
            {
                // Without the missing-files message, the status log shows that the bump files were
                // found at load.
                Assert.DoesNotContain("missing some files", Log(host, "Status"));
                ProductionJobTests.SurfaceRecipe();
                SMPRT.IsCheckBump = true;
                SMPRT.m_SnapMode = SnapMode.WF___WF;
                // Only the first three characters of each reply are kept for comparison with the
                // expected codes.
                string[] results = new[] { good, missing, extra }.Select(image => ProductionJobTests.Inspect(host, image).Substring(0, 3)).ToArray();
                // On the Setting page, the next redraw keeps the bump buttons for the die type left at its default.
                host.Call("SettingTSBtn_Click", host.Form, EventArgs.Empty);
                SMPRT.IsUpdateUI = true;
                // Waits up to about two seconds, 100 tries of 20 ms, for the form to clear
                // IsUpdateUI after its redraw.
                for (int i = 0; i < 100 && SMPRT.IsUpdateUI; i++) Thread.Sleep(20);
                host.Ui(() => Assert.True(host.Get<Button>("btnBumpSetting").Visible));
                SMPRT.IsSettingMode = false;
                // With settings mode cleared, the result button is expected to open a
                // BGAResultForm.
                host.Call("btnBGAResult_Click", host.Form, EventArgs.Empty);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "BGAResultForm");
                CloseOthers(host);
                SMPRT.IsCheckBump = false;
                // The good die and the two changed dies must give different reply codes, and the
                // status log must name each bump failure with its template.
                Assert.Equal(new[] { "03P", "03B", "03B" }, results);
                Assert.Contains("Bump Fail : Bump Missing Fail. Template 1", Log(host, "Status"));
                Assert.Contains("Bump Fail : Extra Bump Fail. Template 1", Log(host, "Status"));
            }
            SMPRT.m_SnapMode = SnapMode.SingleSnap;
        }

        [Fact]
        public void SubROIsAreSavedKeptAfterRestartAndFailAChangedRegion()
        {
            string folder, good, changed;
            SMPRT.m_SnapMode = SnapMode.Normal;
            using (var host = ProductionJobTests.Start())
            {
                folder = host.Folder;
                good = host.MakeImage("die");
                // A 24 px white square, 8 px in from the die's top-left corner, alters the area
                // the sub-ROI will cover.
                changed = host.MakeImage("changed", (g, d) => g.FillRectangle(Brushes.White, d.Left + 8, d.Top + 8, 24, 24));
                host.Call("LoadImage", good);
                Click(host, "LearnTSBtn_Click", "Learn");
                SMPRT.IsSettingMode = false;
                host.Call("SettingTSBtn_Click", host.Form, EventArgs.Empty);
                host.Call("btnSettingSubROIs_Click", host.Form, EventArgs.Empty);
                Assert.Equal("tpSettingSubROIs", Control<TabControl>(host.Form, "tcSetting").SelectedTab.Name);
                Form setting = host.Get<Form>("m_SubROISettingForm");
                Assert.Contains(setting, Control<TabPage>(host.Form, "tpSettingSubROIs").Controls.Cast<Control>());
                // The die's top-left squares, in the coordinates of the learnt pattern (the middle quarter of the image).
                int w = host.VP.bwMain.Width, h = host.VP.bwMain.Height;
                host.Ui(() =>
                {
                    // X is the die's left edge (w/2 - 60 for a 120 px die) plus 8, minus w*3/8,
                    // the left edge of the learnt pattern; for a 1024 px wide image that is 512 -
                    // 60 + 8 - 384 = 76. The last value, 0.7, is the 70% setting score that the
                    // failure log reports.
                    SMPRT.Template[0].subROIs.ReturnScore().Rows.Add("Pad1", w / 2 - 60 + 8 - w * 3 / 8, h / 2 - 40 + 8 - h * 3 / 8, 24, 24, 0.7f);
                    // The row and the Save click both run on the UI thread, so the row is in the
                    // table when it is saved.
                    AllButtons(setting).First(b => b.Text == "Save").PerformClick();
                });
                host.Call("btnSettingMain_Click", host.Form, EventArgs.Empty);
                Assert.Equal("tpSettingMain", Control<TabControl>(host.Form, "tcSetting").SelectedTab.Name);
                SMPRT.IsSettingMode = false;
                CloseOthers(host);
            }
            // The score table is cleared between the hosts, so a Pad1 row after the restart must
            // have been loaded from disk.
            SMPRT.Template[0].subROIs.ReturnScore().Clear();
            using (var host = new HostedForm(folder, () => SMPRT.m_FOVMode = FOVMode.FOV_25))
            {
                Assert.Equal("Pad1", SMPRT.Template[0].subROIs.ReturnScore().Rows[0]["Name"]);
                ProductionJobTests.SurfaceRecipe();
                // Both checks are switched on only for the two inspections and cleared before the
                // asserts.
                SMPRT.IsCheckSubROI = SMPRT.IsCheckScore = true;
                string pass = ProductionJobTests.Inspect(host, good), fail = ProductionJobTests.Inspect(host, changed);
                SMPRT.IsCheckSubROI = SMPRT.IsCheckScore = false;
                Assert.Equal("03P", pass.Substring(0, 3));
                Assert.Equal("03F", fail.Substring(0, 3));
                // The changed square scores 0.0% against the 70% threshold set in the row.
                Assert.Contains("Sub-ROI Fail. Template 1. Name : Pad1. Score : 0.0%, Setting Score : 70.0%", Log(host, "Status"));
                Assert.Single(host.VP.FSDieInfo[0].FailedSubROI);
                host.Call("btnSubROIs_Click", host.Form, EventArgs.Empty);
                Assert.Equal("tpInfoSubROIs", Control<TabControl>(host.Form, "tcInfo").SelectedTab.Name);
                // The failed region's Pass value reads as the text False.
                Assert.Equal("False", host.VP.FSDieInfo[0].SubROIResult.Rows[0]["Pass"].ToString());
                CloseOthers(host);
            }
            SMPRT.m_SnapMode = SnapMode.SingleSnap;
        }

        [Fact]
        public void CalibrationMeasuresTheDotGrid()
        {
            string folder, pitch;
            using (var host = new HostedForm())
            {
                // The bitmap takes the camera image size from the form's fields, so the grid fills
                // a whole frame.
                int w = host.Get<int>("m_CameralinkImageWidth"), h = host.Get<int>("m_CameralinkImageLength");
                string path = Path.Combine(host.Folder, "dots.bmp");
                using (var bmp = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        // Black 20 px dots every 100 px, starting at 100 and stopping 50 px short
                        // of the right and bottom edges.
                        for (int y = 100; y < h - 50; y += 100)
                            for (int x = 100; x < w - 50; x += 100) g.FillEllipse(Brushes.Black, x - 10, y - 10, 20, 20);
                    }
                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                host.Call("LoadImage", path);
                // The user's path: the Calibration button, then Measure (a click does nothing on a disabled button).
                host.Ui(() => Control<ToolStrip>(host.Form, "FunctionToolStrip").Items["CalibrationTSBtn"].PerformClick());
                host.Ui(() => Control<Button>(host.Form, "btnMeasure").PerformClick());
                // After Measure, MinimumTxtBox must hold a whole number above 200.
                Assert.True(int.Parse(Control<TextBox>(host.Form, "MinimumTxtBox").Text) > 200);
                pitch = Control<ComboBox>(host.Form, "cbbDotPitch").SelectedItem.ToString();
                Assert.Contains("Calibration Success", Click(host, "btnCalibrate_Click", "Yes"));
                // With dots 100 px apart, the expected pixel width is the selected pitch times 10,
                // checked to two decimals: a pitch of 0.5 would give 5.
                Assert.Equal(double.Parse(pitch) * 10, host.VP.Calibration.PixelWidth_um, 2);
                Assert.Contains((double.Parse(pitch) * 10).ToString("0.0000"), Control<Label>(host.Form, "CalibrationLbl").Text);
                Assert.Contains("Pitch Result", Click(host, "btnCalVerifaction_Click", "Close"));
                // The circle gauges take over from measure and calibrate, with the threshold typed in.
                host.Ui(() => { Control<CheckBox>(host.Form, "ShowCircleGaugeChkBox").Checked = true; Control<TextBox>(host.Form, "RecGThresTxtBox").Text = "40"; });
                // Checking ShowCircleGauge disables Calibrate, and the typed threshold reaches
                // gauge 2 as 40.
                Assert.False(Control<Button>(host.Form, "btnCalibrate").Enabled);
                Assert.Equal(40u, host.VP.CalibrationCircleGauge2.Threshold);
                // On an image with discs where the gauges start (the centre and a third of the image), each gauge measures
                // its disc, draws the circle on it, and is picked where it is drawn.
                string discs = Path.Combine(host.Folder, "discs.bmp");
                using (var bmp = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        // Discs 60 px across, centred at a half and at a third of each dimension:
                        // for d = 2 the top-left corner is at w/2 - 30, h/2 - 30.
                        foreach (int d in new[] { 2, 3 }) g.FillEllipse(Brushes.Black, w / d - 30, h / d - 30, 60, 60);
                    }
                    bmp.Save(discs, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                host.Call("LoadImage", discs);
                host.Call("ThresholdTB_Scroll", host.Form, EventArgs.Empty);
                using (Bitmap shown = host.Shown())
                    foreach (int d in new[] { 2, 3 })
                    {
                        ECircle circle = (d == 2 ? host.VP.CalibrationCircleGauge1 : host.VP.CalibrationCircleGauge2).MeasuredCircle;
                        // The measured diameter must be within 4 px of the 60 px that was drawn.
                        Assert.InRange(circle.Diameter, 56, 64);
                        // The four points 30 px left, right, above and below each centre lie on
                        // the disc's edge, where a green circle must show.
                        foreach (var p in new[] { new PointF(-30, 0), new PointF(30, 0), new PointF(0, -30), new PointF(0, 30) })
                            Assert.True(HostedForm.ShownNear(shown, w / d + p.X, h / d + p.Y, c => c.G > 150 && c.R < 100), "no circle at " + p + " of disc " + d);
                    }
                // The press is given in display coordinates, so the image centre is scaled by the
                // display zoom first.
                host.Call("RedrawPicBox_MouseDown", host.Form, new MouseEventArgs(MouseButtons.Left, 1, (int)(w / 2 * SMPRT.DisplayZoomScaleX), (int)(h / 2 * SMPRT.DisplayZoomScaleY), 0));
                Assert.Equal(EDragHandle.Inside, host.VP.CalibrationCircleGaugeHandle1);
                // The mouse-up ends the press so that the gauge is not left in a drag.
                host.Call("RedrawPicBox_MouseUp", host.Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                folder = host.Folder;
            }
            using (var host = new HostedForm(folder))
            {
                // The vision program loads the module's stored settings after creating it.
                host.Call("LoadFormSetting");
                // The second host must return the calibrated pixel width from the stored settings.
                Assert.Equal(double.Parse(pitch) * 10, host.VP.Calibration.PixelWidth_um, 2);
            }
        }

        [Fact]
        public void OsmPointsAndCrosshairMoves()
        {
            using (var host = new HostedForm())
            {
                // While IsGettingPoints is set, clicks on the picture are taken as points.
                OSM_SMemory.IsGettingPoints = true;
                host.Call("RedrawPicBox_MouseClick", host.Form, new MouseEventArgs(MouseButtons.Left, 1, 100, 120, 0));
                host.Call("RedrawPicBox_MouseClick", host.Form, new MouseEventArgs(MouseButtons.Left, 1, 300, 320, 0));
                OSM_SMemory.IsGettingPoints = false;
                Assert.True(OSM_SMemory.IsFinishGetPoints);
                // The second click is stored in image coordinates: the display position divided by
                // the zoom and rounded by Convert.ToInt32.
                Assert.Equal(new PointF(Convert.ToInt32(300 / SMPRT.DisplayZoomScaleX), Convert.ToInt32(320 / SMPRT.DisplayZoomScaleY)), OSM_SMemory.TwoPoints[1]);
                // On the setup page, the arrows move the crosshair; it is drawn at its new point and logged on leaving.
                PointF start = host.VP.CrosshairPoint;
                // The first click opens the setup page, where each arrow moves the crosshair one
                // pixel.
                host.Call("SetupTSBtn_Click", host.Form, EventArgs.Empty);
                host.Call("btnRight_Click", host.Form, EventArgs.Empty);
                host.Call("btnDown_Click", host.Form, EventArgs.Empty);
                using (Bitmap shown = host.Shown())
                    foreach (var point in new[] { new PointF(start.X + 1, 10), new PointF(10, start.Y + 1) })
                        Assert.True(HostedForm.ShownNear(shown, point.X, point.Y, c => c.B > 200 && c.R < 100 && c.G < 100), "no crosshair at " + point);
                // Clicking the setup button again leaves the page, which writes the crosshair log
                // entry.
                host.Call("SetupTSBtn_Click", host.Form, EventArgs.Empty);
                Assert.Contains("After : Crosshair X = " + (start.X + 1) + ", Crosshair Y = " + (start.Y + 1), Log(host, "Activities"));
                host.Call("PassOSM");
                // PassOSM hands the moved crosshair to OSM_SMemory.
                Assert.Equal(new PointF(start.X + 1, start.Y + 1), OSM_SMemory.CrosshairPoint);
                // The label shows the X value without decimals.
                Assert.StartsWith("Current X      :  " + (start.X + 1).ToString("0"), Control<Label>(host.Form, "lblCurrentCrosshair").Text);
            }
        }

        [Fact]
        public void CrosshairOffsetsUseThePixelSizeOfTheirAxis()
        {
            using (var host = new HostedForm())
            {
                // Different pixel sizes on the two axes show that each line uses the size of its
                // own axis.
                host.VP.Calibration.PixelWidth_um = 2f;
                host.VP.Calibration.PixelHeight_um = 3f;
                // InitCrosshair is set by reflection to the current point, so the offsets count
                // from here: one step right and one step up give 2 and 3 μm.
                host.Ui(() => host.Form.GetType().GetField("InitCrosshair", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host.Form, host.VP.CrosshairPoint));
                host.Call("btnRight_Click", host.Form, EventArgs.Empty);
                host.Call("btnUp_Click", host.Form, EventArgs.Empty);
                string text = Control<Label>(host.Form, "lblCurrentCrosshair").Text;
                // The first line of the label is X and the second is Y.
                Assert.Contains("(2.0000 μm)", text.Split('\n')[0]);
                Assert.Contains("(3.0000 μm)", text.Split('\n')[1]);
            }
        }

        [Fact]
        public void SavedSettingsComeBackAfterRestart()
        {
            string folder;
            using (var host = new HostedForm())
            {
                folder = host.Folder;
                SMPRT.IsSettingMode = false;
                host.Call("SettingTSBtn_Click", host.Form, EventArgs.Empty);
                host.Ui(() => Control<TextBox>(host.Form, "SetScoreTxtBox").Text = "77");
                // A side wall limit that no settings screen edits keeps its stored value.
                SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue = 12;
                // An empty result means saving raised no dialog.
                Assert.Equal("", Click(host, "btnSaveSettings_Click", "OK"));
                // The typed 77 is stored as the fraction 0.77.
                Assert.Equal(0.77f, SMPRT.m_fPassScore, 3);
                Assert.Equal(12, SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue);
                SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue = 0;
            }
            // The score in memory is reset, so the 77 the second host shows comes from the saved
            // file.
            SMPRT.m_fPassScore = 0.5f;
            SMPRT.IsSettingMode = false;
            using (var host = new HostedForm(folder))
                Assert.Equal("77", Control<TextBox>(host.Form, "SetScoreTxtBox").Text);
        }

        [Fact]
        public void ScoreOutOfRangeIsRefusedAndNotSaved()
        {
            using (var host = new HostedForm())
            {
                float before = SMPRT.m_fPassScore;
                host.Ui(() => Control<TextBox>(host.Form, "SetScoreTxtBox").Text = "150");
                // A score of 150 raises a dialog mentioning Score, answered with OK, and the
                // stored score stays as it was.
                Assert.Contains("Score", Click(host, "btnSaveSettings_Click", "OK"));
                Assert.Equal(before, SMPRT.m_fPassScore);
            }
        }

        [Fact]
        public void RecipeUpdateFromTheHostReloadsTheTemplates()
        {
            using (var host = new HostedForm())
            {
                // The recipe to switch to, saved without a camera.
                SMPRT.IsSettingMode = false;
                host.Call("SettingTSBtn_Click", host.Form, EventArgs.Empty);
                host.Ui(() => Control<TextBox>(host.Form, "SetScoreTxtBox").Text = "66");
                // The recipe is saved with a score of 66 while no camera is connected.
                Assert.Equal("", Click(host, "btnSaveSettings_Click", "OK"));
                // Screen and memory are set back to 50, so 66 can only return through the recipe
                // reload.
                host.Ui(() => Control<TextBox>(host.Form, "SetScoreTxtBox").Text = "50");
                SMPRT.m_fPassScore = 0.5f;
                // The host, with its camera connected, reads the new recipe, then raises the flag.
                SMPRT.IsCameraConnected = true;
                RecipeFile.ReadVisionRecipeXML();
                SMPRT.IsUpdateRecipe = true;
                // The finally block clears the camera and setting flags even when the wait fails.
                try { Until(host, () => !SMPRT.IsUpdateRecipe); }
                finally { SMPRT.IsCameraConnected = SMPRT.IsSettingMode = false; }
                Assert.Equal("66", Control<TextBox>(host.Form, "SetScoreTxtBox").Text);
            }
        }

        [Fact]
        public void SideWallSettingScreenShowsAndSavesTheSettings()
        {
            using (var host = new HostedForm())
            {
                // With auto threshold off, the button opens the manual side wall screen.
                SMMain.IsInspectChipWithAutoThreshold = false;
                host.Call("FiveSSettingBtn_Click", host.Form, EventArgs.Empty);
                Control screen = host.Get<Control>("m_side_wall_setting");
                Assert.Equal("tpSetting5S", Control<TabControl>(host.Form, "tcSetting").SelectedTab.Name);
                TextBox min = Control<TextBox>(screen, "txbMinThickness");
                Assert.Equal(SMPRT.MinThickness.ToString(), min.Text);
                host.Ui(() => min.Text = "150");
                Assert.Equal("", Click(host, "btnSaveSettings_Click", "OK"));
                // Saving stores the typed thickness in SMPRT.MinThickness.
                Assert.Equal(150, SMPRT.MinThickness);
                // Switching to auto threshold makes the same button open the auto screen.
                SMMain.IsInspectChipWithAutoThreshold = true;
                try
                {
                    host.Call("FiveSSettingBtn_Click", host.Form, EventArgs.Empty);
                    // The auto screen loads the stored settings as LoadEnvironment has it do.
                    host.Ui(() => host.Get<SWAutoGeneralSettingUserControl>("m_side_wall_auto_setting").LoadSetting());
                    // The auto screen shows the 150 saved from the manual one, so both read the
                    // same stored value.
                    Assert.Equal("150", Control<TextBox>(host.Get<Control>("m_side_wall_auto_setting"), "txbMinThickness").Text);
                }
                finally { SMMain.IsInspectChipWithAutoThreshold = SMPRT.IsSettingMode = false; }
            }
        }

        [Fact]
        public void HostConfigSetsUserLevelAndCentralizesTemplateSettings()
        {
            using (var host = new HostedForm())
            {
                // With IsSameSettings set, the config run copies the current template's settings
                // to the others: template 1's crack value of 3 becomes template 0's 7.
                SMMain.CanLearn = false; SMMain.CanSetting = false; SMMain.UserGroup = 1; SMMain.IsSameSettings = true;
                SMPRT.TemplateNo = 0;
                SMPRT.Template[0].CrackValue = 7; SMPRT.Template[1].CrackValue = 3;
                // The form clears IsConfigDone once it has applied the config, which Until waits
                // for.
                SMPRT.IsConfigDone = true;
                Until(host, () => !SMPRT.IsConfigDone);
                Assert.False(host.Get<ToolStripItem>("LearnTSBtn").Available);
                Assert.False(host.Get<ToolStripItem>("SetupTSBtn").Available);
                Assert.Equal(7, SMPRT.Template[1].CrackValue);
                SMMain.CanLearn = true;
                // The three methods are called directly to apply the level after CanLearn changes;
                // CanSetting stays false, so the setting button stays hidden and the score box
                // stays disabled.
                host.Ui(() => { host.Form.SetUserLevel(); host.Form.HideSetting(); host.Form.DisableScore(); });
                Assert.True(host.Get<ToolStripItem>("LearnTSBtn").Available);
                Assert.False(host.Get<ToolStripItem>("SettingTSBtn").Available);
                Assert.False(Control<TextBox>(host.Form, "SetScoreTxtBox").Enabled);
                // IsSameSettings is reset so that later tests do not copy template settings.
                SMMain.IsSameSettings = false;
            }
        }
    }
}
