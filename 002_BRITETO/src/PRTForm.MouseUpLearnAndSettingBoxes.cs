/*
 * Handles the PRT vision form's mouse release, template learning, user-level button visibility,
 * criteria checkbox enabling, camera and light setting boxes, and entering or leaving the camera
 * setting page. A mouse release ends every ROI drag on m_VPPRT, redraws calibration or bump
 * overlays through m_gRedraw and, if learning was armed, places the drawn rectangle as the train
 * ROI and opens the learn dialog. Both learn paths persist recipes and reload the template when
 * SMMain.IsLearn comes back set. Shutter, gain and light edits are range-checked against their
 * track bars and stored in the field picked by SMPRT.nCurTrg. m_gRedraw is created with its scale
 * transform when CameraTSBtn_Click leaves camera mode, and the redraw calls draw through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using Euresys.Open_eVision_2_8;
using VisionCommon;
using VisionCommon.Learn;
using SRMControl;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule 
    {
        #region Moved From InlineCoplanarity
        /// <summary>
        /// Drawing surface over RedrawPicBox, created in CameraTSBtn_Click when leaving camera mode
        /// with a scale from image pixels to picture box pixels, so overlays can be drawn in image
        /// coordinates.
        /// </summary>
        private Graphics m_gRedraw;
        /// <summary>
        /// Learn dialog for one learn run: built, shown modally, then disposed by the method that
        /// opened it.
        /// </summary>
        private LearnPackageForm m_LearnPackageForm;
        private ToolStripButton CalibrationTSBtn;
        private TextBox SetScoreTxtBox;
        private CheckBox ScoreChkBox;
        private TextBox IntenDiffTxtBox;
        private CheckBox ContamChkBox;
        private CheckBox CrackChkBox;
        private PictureBox RedrawPicBox;
        private TextBox SetContamAreaTxtBox;
        private Label label3;
        private TextBox SetCrackTxtBox;
        private ToolStripButton LearnTSBtn;
        private ToolStripButton CameraTSBtn;
        private TrackBar ShutterTrackBar;
        private TextBox GainTxtBox;
        private TextBox ShutterTxtBox;
        private TextBox SetMinDieSizeTxtBox;
        private CheckBox DieSizeChkBox;
        /// <summary>
        /// Coaxial light intensity pair: the track bar sets the allowed range and the text box
        /// carries the value that is stored and sent to the light controller.
        /// </summary>
        private TrackBar trbPRTSP;
        private TextBox txbPRTSP;
        private SRMButton btnSaveCamera;
        private TabControl tcSetting;
        private TrackBar trbPRTRL;
        private TextBox txbPRTRL;
        private ToolStripButton SetupTSBtn;
        private TabPage tpSettingBGA;
        private TrackBar CrackThresholdTB;
        private TextBox CrackThresholdTxtBox;
        private ToolStripButton TSBLearnEmpty;
        private ToolStripButton TSBLearn5S;        
        private TextBox SetMaxDieSizeTxtBox;
        private TextBox SetContamLengthTxtBox;
        private TextBox SetContamWidthTxtBox;
        private CheckBox ContamLengthChkBox;
        private CheckBox ContamWidthChkBox;
        private CheckBox ContamAreaChkBox;
        private CheckBox ShowCircleGaugeChkBox;
        private Label DistanceTxtLbl;
        private TextBox CrackCompensationTxtBox;
        private GroupBox DisplayGroupBox;
        private RadioButton Display5SRdButton;
        private RadioButton DisplayNormalRdButton;
        private RadioButton DisplayBumpRdButton;
        private RadioButton DisplayChippingRdButton;
        private ToolStripSplitButton GrabTsBtn;
        private ToolStripSplitButton LiveTsBtn;
        private ToolStripSplitButton FunctionTSDDB;
        private ToolStripButton TSBLearnCollet;
        private RadioButton rdb5STR;
        private RadioButton rdb5SBL;
        private Label label166;
        private Label label167;
        private SRMButton BL4MinusBtn;
        private SRMButton BL4PlusBtn;
        private SRMButton BL3MinusBtn;
        private SRMButton BL3PlusBtn;
        private TrackBar trbPRTBL4;
        private Label label164;
        private TextBox txbPRTBL4;
        private TrackBar trbPRTBL3;
        private Label label165;
        private TextBox txbPRTBL3;
        private TrackBar GainTrackBar;
        private SRMButton GoToBarLightBtn;

        /// <summary>
        /// Restores the five default search ROIs. Each is stored as a four-value comma string under
        /// the "PRT" registry section and copied into one row of SMPRT.r_SearchROIPadArray: row 0
        /// middle, 1 left, 2 up, 3 right, 4 down, so registry and array match.
        /// </summary>
        void Reset5SSearchROIPosition()
        {
            // For example "150,150,300,300" splits into four strings that land unchanged in
            // columns 0 to 3 of row 0.
            StrPocketROI = "150,150,300,300";
            RegistryFile.WriteRegistryString("PRT", "SearchROIMiddle", StrPocketROI);
            StringArray = StrPocketROI.Split(',');
            SMPRT.r_SearchROIPadArray[0, 0] = StringArray[0];
            SMPRT.r_SearchROIPadArray[0, 1] = StringArray[1];
            SMPRT.r_SearchROIPadArray[0, 2] = StringArray[2];
            SMPRT.r_SearchROIPadArray[0, 3] = StringArray[3];

            StrPocketROI = "0,200,100,200";
            RegistryFile.WriteRegistryString("PRT", "SearchROILeft", StrPocketROI);
            StringArray = StrPocketROI.Split(',');
            SMPRT.r_SearchROIPadArray[1, 0] = StringArray[0];
            SMPRT.r_SearchROIPadArray[1, 1] = StringArray[1];
            SMPRT.r_SearchROIPadArray[1, 2] = StringArray[2];
            SMPRT.r_SearchROIPadArray[1, 3] = StringArray[3];

            StrPocketROI = "200,0,200,100";
            RegistryFile.WriteRegistryString("PRT", "SearchROIUp", StrPocketROI);
            StringArray = StrPocketROI.Split(',');
            SMPRT.r_SearchROIPadArray[2, 0] = StringArray[0];
            SMPRT.r_SearchROIPadArray[2, 1] = StringArray[1];
            SMPRT.r_SearchROIPadArray[2, 2] = StringArray[2];
            SMPRT.r_SearchROIPadArray[2, 3] = StringArray[3];

            StrPocketROI = "480,200,100,200";
            RegistryFile.WriteRegistryString("PRT", "SearchROIRight", StrPocketROI);
            StringArray = StrPocketROI.Split(',');
            SMPRT.r_SearchROIPadArray[3, 0] = StringArray[0];
            SMPRT.r_SearchROIPadArray[3, 1] = StringArray[1];
            SMPRT.r_SearchROIPadArray[3, 2] = StringArray[2];
            SMPRT.r_SearchROIPadArray[3, 3] = StringArray[3];

            StrPocketROI = "200,480,200,100";
            RegistryFile.WriteRegistryString("PRT", "SearchROIDown", StrPocketROI);
            StringArray = StrPocketROI.Split(',');
            SMPRT.r_SearchROIPadArray[4, 0] = StringArray[0];
            SMPRT.r_SearchROIPadArray[4, 1] = StringArray[1];
            SMPRT.r_SearchROIPadArray[4, 2] = StringArray[2];
            SMPRT.r_SearchROIPadArray[4, 3] = StringArray[3];

        }

        /// <summary>
        /// Ends any ROI drag on release, refreshes calibration and bump overlays and, when m_Learn
        /// is armed, commits m_Rectangle as the train ROI and runs the learn dialog.
        /// </summary>
        private void RedrawPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            // In camera mode with focus ROI drawing on, focus() runs once each time the button is
            // released.
            if (SMPRT.IsCameraMode == true)
            {
                if (SMPRT.IsDrawFocusROI == true)
                {
                    focus();
                }
            }
            // Handle clearing and overlay redraws are skipped in production mode. The drag flag
            // and learn step below still run.
            if (!SMMain.IsProductionMode)
            {
                // Setting a handle to EDH_None ends its drag, so later mouse moves no longer
                // reshape that ROI.
                if (m_VPPRT.TrainROIHandler != EDragHandle.EDH_None || m_VPPRT.CrossHairROIHandler != EDragHandle.EDH_None || m_VPPRT.ZoomROIHandler != EDragHandle.EDH_None || m_VPPRT.CalibrationSearchROIHandler != EDragHandle.EDH_None || m_VPPRT.FocusROIHandler != EDragHandle.EDH_None)
                {
                    m_VPPRT.TrainROIHandler = EDragHandle.EDH_None;
                    m_VPPRT.CrossHairROIHandler = EDragHandle.EDH_None;
                    m_VPPRT.ZoomROIHandler = EDragHandle.EDH_None;
                    m_VPPRT.FocusROIHandler = EDragHandle.EDH_None;
                    m_VPPRT.CalibrationSearchROIHandler = EDragHandle.EDH_None;

                }

                // Clears the five search ROI handles, one for each row of the search ROI array.
                if (m_VPPRT.FSSearchROIHandler[0] != EDragHandle.EDH_None || m_VPPRT.FSSearchROIHandler[1] != EDragHandle.EDH_None || m_VPPRT.FSSearchROIHandler[2] != EDragHandle.EDH_None || m_VPPRT.FSSearchROIHandler[3] != EDragHandle.EDH_None || m_VPPRT.FSSearchROIHandler[4] != EDragHandle.EDH_None)
                {
                    m_VPPRT.FSSearchROIHandler[0] = EDragHandle.EDH_None;
                    m_VPPRT.FSSearchROIHandler[1] = EDragHandle.EDH_None;
                    m_VPPRT.FSSearchROIHandler[2] = EDragHandle.EDH_None;
                    m_VPPRT.FSSearchROIHandler[3] = EDragHandle.EDH_None;
                    m_VPPRT.FSSearchROIHandler[4] = EDragHandle.EDH_None;
                }
                if (m_VPPRT.CalibrationCircleGaugeHandle1 != EDragHandle.EDH_None)
                {
                    m_VPPRT.CalibrationCircleGaugeHandle1 = EDragHandle.EDH_None;
                }
                if (m_VPPRT.CalibrationCircleGaugeHandle2 != EDragHandle.EDH_None)
                {
                    m_VPPRT.CalibrationCircleGaugeHandle2 = EDragHandle.EDH_None;
                }
                // In calibration mode, shows either the two circle gauges with their center
                // distance or the plain calibration overlay.
                if (SMPRT.IsCalibrationMode)
                {
                    if (ShowCircleGaugeChkBox.Checked)
                    {
                        m_VPPRT.RedrawCircleGauge(m_gRedraw);
                        // Pixel distance between the two measured centers times PixelWidth_um,
                        // rounded by Convert.ToInt32. For example 250.4 px at 2 µm gives 500.8 and
                        // shows 501.
                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX, m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY, 
                            m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX, m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um).ToString();
                    }
                    else
                    {
                        m_VPPRT.RedrawCalib(m_gRedraw);
                    }
                }
                // The missing bump overlay is redrawn only while the BGA tab is selected in
                // setting mode.
                if (tcSetting.SelectedTab == tpSettingBGA && SMPRT.IsSettingMode)
                {
                    m_VPPRT.RedrawMissingBump(m_gRedraw);
                }
            }


            // The drag flag is cleared on every release, whatever the mode.
            m_isDrag = false;
            // The rectangle is placed on TrainROI before the zero check. An all-zero rectangle
            // then shows the failure message instead of opening the dialog.
            if (m_Learn == true)
            {
                m_VPPRT.TrainROI.SetPlacement
                (
                Convert.ToInt32(m_Rectangle.X),
                Convert.ToInt32(m_Rectangle.Y),
                Convert.ToInt32(m_Rectangle.Width),
                Convert.ToInt32(m_Rectangle.Height)
                );

                if (m_Rectangle.X != 0 || m_Rectangle.Y != 0 || m_Rectangle.Width != 0 || m_Rectangle.Height != 0)
                {

                    // Interlocked.Exchange sets m_nLearning to 1 and returns the old value, so
                    // only a caller that found 0 opens the dialog. A second release while the
                    // modal dialog pumps messages cannot open another one. The flag goes back to 0
                    // after the results are handled.
                    if (Interlocked.Exchange(ref m_nLearning, 1) == 0)
                    {
                        // The dialog gets the train ROI, the current template's pixel sensitivity,
                        // both calibration pixel sizes and the camera image size.
                        m_LearnPackageForm = new LearnPackageForm(m_VPPRT.TrainROI, VisionCommon.VisionCode.VCPRT, SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity, 1, m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um, m_CameralinkImageWidth, m_CameralinkImageLength);

                        m_LearnPackageForm.ShowDialog(this);
                        m_LearnPackageForm.Dispose();

                        // IsLearn is cleared before saving so the result is handled once. The
                        // recipe files and inner averages are written, the second average only in
                        // double snap, then an upload when SECS/GEM is on, then template and
                        // environment are reloaded.
                        if (SMMain.IsLearn)
                        {
                            SMMain.IsLearn = false;
                            RecipeFile.WriteVisionRecipeXML();
                            RecipeFile.WriteTemplateRecipeXML(VisionCode.VCPRT);
                            RecipeFile.WriteInnerAverage(VisionCode.VCPRT, ref SMPRT.Template);
                            if (SMPRT.IsDoubleSnap) RecipeFile.WriteInnerAverage2nd(VisionCode.VCPRT, ref SMPRT.Template);
                            if (SMMain.r_IsSECSGEMON) RecipeFile.WriteToServer();

                            UpdateLearnProcess();

                            // TemplateNo is zero-based, so template 0 is reported as "Template 1".
                            SMMain.SendStatusMsg("Bump and Side Wall : Template " + (SMPRT.TemplateNo + 1) + " Learnt");
                        }
                        else
                        {
                            // Without a learn, a pending inspection parameter update only reloads
                            // the template, and its flag is cleared so it runs once.
                            if (SMMain.IsUpdateInspectionParameter)
                            {
                                SMMain.IsUpdateInspectionParameter = false;
                                LoadTemplate();
                            }

                        }

                        Interlocked.Exchange(ref m_nLearning, 0);
                    }
                }
                else
                {
                    MessageBox.Show("Fail to Learn Image. Please re-draw Rectangle again.");
                }

                // The learn button is unchecked after either a learn or a failed rectangle.
                LearnTSBtn.Checked = false;
            }
            // Disarms learning so the next release only ends drags.
            m_Learn = false;
        }

        /// <summary>
        /// Reloads the template, then the environment, after a learn.
        /// </summary>
        public void UpdateLearnProcess()
        {
            LoadTemplate();
            LoadEnvironment();
        }

        private void AutoTimer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each paint of the form sets SMPRT.IsUpdateUI.
        /// </summary>
        private void Vision2Form_Paint(object sender, PaintEventArgs e)
        {
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Passes straight to m_WinsockServer.StartListen.
        /// </summary>
        public void StartListen()
        {
            m_WinsockServer.StartListen();
        }
        #region User Level

        /// <summary>
        /// Set User Level
        /// </summary>
        public void SetUserLevel()
        {
            // Offline test functions need the permission and are also blocked in production mode.
            FunctionTSDDB.Enabled = SMMain.CanOfflineTest && !SMMain.IsProductionMode;
            CalibrationTSBtn.Visible = SMMain.CanCalibrate;
            // && binds tighter than ||, so this reads (CanLearn && Auto) || Manual. With the
            // Manual empty method the button shows whatever CanLearn is.
            TSBLearnEmpty.Visible = SMMain.CanLearn && SMPRT.EmptyMethod == eEmptyMethod.Auto || SMPRT.EmptyMethod == eEmptyMethod.Manual;
            LearnTSBtn.Visible = SMMain.CanLearn;
            TSBLearn5S.Visible = SMMain.CanLearn && SMMain.r_IsWith5SFeature;
            SetupTSBtn.Visible = CameraTSBtn.Visible = SMMain.CanSetting;
            TSBLearnCollet.Visible = SMMain.CanLearn && SMMain.IsPRT1BL1ON;
            LiveTsBtn.Visible = GrabTsBtn.Visible = SMMain.CanGrabLive;

            // User group 4 gets the learn button when the 5S feature is absent. The save camera
            // button is disabled only when setting is not allowed and is otherwise left as it was.
            // Every other group has it enabled.
            if (SMMain.UserGroup == 4)
            {
                if (!SMMain.r_IsWith5SFeature) LearnTSBtn.Visible = true;
                if (!SMMain.CanSetting) btnSaveCamera.Enabled = false;
            }
            else
                btnSaveCamera.Enabled = true;
        }
        #endregion
        #region Calibration



        /// <summary>
        /// Accepting the file dialog only repaints the form.
        /// </summary>
        private void OpenCalibrationDialog_FileOk(object sender, CancelEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Accepting the file dialog only repaints the form.
        /// </summary>
        private void SaveCalibrationDialog_FileOk(object sender, CancelEventArgs e)
        {
            this.Refresh();
        }
        #endregion
        #region Learn
        /// <summary>
        /// Learns from the whole main image rather than a drawn ROI. Live view is stopped first so
        /// the image does not change during learning.
        /// </summary>
        private void LearnTSBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_IsLive == true)
                    ToggleLive();

                // Single-image snap modes pass bwMain only. Double and second collet modes pass
                // bwMain and bwMain2nd. Any other mode builds no new form here.
                switch (SMPRT.m_SnapMode)
                {
                case SnapMode.Normal:
                case SnapMode.Auto5S:
                case SnapMode.WithCollet:
                    m_LearnPackageForm = new LearnPackageForm(m_VPPRT.bwMain, VisionCode.VCPRT, SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity, 1, m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um, m_CameralinkImageWidth, m_CameralinkImageLength);
                    break;
                case SnapMode.Double:
                case SnapMode.WithCollet2nd:
                    m_LearnPackageForm = new LearnPackageForm(m_VPPRT.bwMain, m_VPPRT.bwMain2nd, VisionCode.VCPRT, SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity, 1, m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um, m_CameralinkImageWidth, m_CameralinkImageLength);
                    break;
                }

                // The null check covers the case where no form was assigned. The field is cleared
                // after disposal so a later check does not find a disposed form.
                if (m_LearnPackageForm != null)
                {
                    m_LearnPackageForm.ShowDialog(this);
                    m_LearnPackageForm.Dispose();
                    m_LearnPackageForm = null;
                }

                // Same save and reload sequence as the mouse release learn path.
                if (SMMain.IsLearn)
                {
                    SMMain.IsLearn = false;
                    RecipeFile.WriteVisionRecipeXML();
                    RecipeFile.WriteTemplateRecipeXML(VisionCode.VCPRT);
                    RecipeFile.WriteInnerAverage(VisionCode.VCPRT, ref SMPRT.Template);
                    if (SMPRT.IsDoubleSnap) RecipeFile.WriteInnerAverage2nd(VisionCode.VCPRT, ref SMPRT.Template);
                    if (SMMain.r_IsSECSGEMON) RecipeFile.WriteToServer();

                    UpdateLearnProcess();

                    SMMain.SendStatusMsg("Bump and Side Wall : Template " + (SMPRT.TemplateNo + 1) + " Learnt");
                }
                else
                {
                    if (SMMain.IsUpdateInspectionParameter)
                    {
                        SMMain.IsUpdateInspectionParameter = false;
                        LoadTemplate();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure is logged under "PRTForm" and not rethrown, so the form stays open.
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }
        #endregion
        #region Criteria

        /// <summary>
        /// Score Checkbox change to enable or disable the textbox
        /// </summary>
        private void ScoreChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The score limit box can be edited only while score checking is on.
            SetScoreTxtBox.Enabled = ScoreChkBox.Checked;
        }
        /// <summary>
        /// Contamination Checkbox change to enable or disable the textbox
        /// </summary>
        private void ContamChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The intensity difference box, the three contamination sub-checkboxes and label3 are
            // enabled only when contamination is checked and m_contam_setting_disable is false.
            IntenDiffTxtBox.Enabled = ContamLengthChkBox.Enabled = ContamChkBox.Checked && !m_contam_setting_disable;
            ContamWidthChkBox.Enabled = ContamChkBox.Checked && !m_contam_setting_disable;
            ContamAreaChkBox.Enabled = ContamChkBox.Checked && !m_contam_setting_disable;
            label3.Enabled = ContamChkBox.Checked && !m_contam_setting_disable;
            // With contamination off all three limit boxes are disabled. With it on, each limit
            // box follows its own sub-checkbox, and m_contam_setting_disable is not consulted.
            if (ContamChkBox.Checked == false)
            {
                SetContamWidthTxtBox.Enabled = SetContamLengthTxtBox.Enabled = SetContamAreaTxtBox.Enabled = false;
            }
            else
            {
                SetContamAreaTxtBox.Enabled = ContamAreaChkBox.Checked;
                SetContamLengthTxtBox.Enabled = ContamLengthChkBox.Checked;
                SetContamWidthTxtBox.Enabled = ContamWidthChkBox.Checked;
            }
        }

        /// <summary>
        /// Crack Checkbox change to enable or disable the textbox
        /// </summary>
        private void CrackChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Compensation and crack limit boxes are gated by m_crack_setting_disable. The
            // threshold track bar and its box use the separate m_crack_threshold_disable, so one
            // pair can be locked while the other stays editable.
            CrackCompensationTxtBox.Enabled = SetCrackTxtBox.Enabled = CrackChkBox.Checked && !m_crack_setting_disable;
            CrackThresholdTB.Enabled = CrackThresholdTxtBox.Enabled = CrackChkBox.Checked && !m_crack_threshold_disable;
        }

        /// <summary>
        /// DieSize Checkbox change to enable or disable the textbox
        /// </summary>
        private void DieSizeChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both die size limits follow the one checkbox.
            SetMinDieSizeTxtBox.Enabled = SetMaxDieSizeTxtBox.Enabled = DieSizeChkBox.Checked;
        }

        #endregion
        /// <summary>
        /// Draws the vision overlays through m_gRedraw, so m_gRedraw must already exist.
        /// </summary>
        public void Redraw()
        {
            m_VPPRT.Redraw(m_gRedraw);

        }
        #region Camera Setting

        /// <summary>
        /// Parsing Gains and Shutters
        /// </summary>
        private void ShutterTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Text that is not an integer is ignored. An in-range value moves the track bar and is
            // stored for the trigger in SMPRT.nCurTrg: 0 normal, 1 second, 2 5S, 3 collet, 4 TR, 5
            // BL. Any other trigger stores nothing.
            int newvalue = 0;
            if (int.TryParse(ShutterTxtBox.Text, out newvalue) == true)
            {
                if (newvalue >= (ShutterTrackBar.Minimum) && newvalue <= (ShutterTrackBar.Maximum))
                {
                    ShutterTrackBar.Value = newvalue;
                    switch (SMPRT.nCurTrg)
                    {
                        case 0: m_nSettingShutterNormal = newvalue; break;
                        case 1: m_nSettingShutter2nd = newvalue; break;
                        case 2: m_nSettingShutter5S = newvalue; break;
                        case 3: m_nSettingShutterCollet = newvalue; break;
                        case 4: m_nSettingShutterTR = newvalue; break;
                        case 5: m_nSettingShutterBL = newvalue; break;
                    }
                }
                else
                    ShutterTxtBox.Text = (ShutterTrackBar.Value).ToString();
            }
        }

        /// <summary>
        /// Same parsing and per-trigger storage as the shutter box, with the same 0–5 trigger
        /// mapping.
        /// </summary>
        private void GainTxtBox_TextChanged(object sender, EventArgs e)
        {
            int newvalue = 0;
            if (int.TryParse(GainTxtBox.Text, out newvalue) == true)
            {
                if (newvalue >= (GainTrackBar.Minimum) && newvalue <= (GainTrackBar.Maximum))
                {
                    GainTrackBar.Value = newvalue;
                    switch (SMPRT.nCurTrg)
                    {
                        case 0: m_nSettingGainNormal = newvalue;  break;
                        case 1: m_nSettingGain2nd = newvalue;  break;
                        case 2: m_nSettingGain5S = newvalue;  break;
                        case 3: m_nSettingGainCollet = newvalue;  break;
                        case 4: m_nSettingGainTR = newvalue;  break;
                        case 5: m_nSettingGainBL = newvalue;  break;
                    }
                }
                else
                {
                    // Unlike the shutter box, an out-of-range gain also shows the allowed range.
                    // Resetting the text first re-enters this handler with the valid value.
                    GainTxtBox.Text = (GainTrackBar.Value).ToString();
                    MessageBox.Show("Camera Gain must be set between " + GainTrackBar.Minimum + " To " + GainTrackBar.Maximum);
                }
            }
        }

        #region Intensity

       

        /// <summary>
        /// Stores the coaxial light intensity for the current trigger and sends it to the LC_PRT_SP
        /// light straight away. Unlike the shutter box, it does not move the track bar.
        /// </summary>
        private void IntensityTxtBox_TextChanged(object sender, EventArgs e)
        {
            int newvalue = 0;

            if (int.TryParse(txbPRTSP.Text, out newvalue) == true)
            {
                if (newvalue >= (trbPRTSP.Minimum) && newvalue <= (trbPRTSP.Maximum))
                {
                    switch (SMPRT.nCurTrg)
                    {
                        case 0: m_PRTSPIntensityNormal = newvalue; break;
                        case 1: m_PRTSPIntensity2nd = newvalue; break;
                        case 2: m_PRTSPIntensity5S = newvalue; break;
                        case 3: m_PRTSPIntensityCollet = newvalue; break;
                        case 4: m_PRTSPIntensityTR = newvalue; break;
                        case 5: m_PRTSPIntensityBL = newvalue; break;
                    }

                    // Convert.ToByte accepts 0–255 only, so the track bar range must stay inside
                    // that span.
                    LEDI_Control.SetIntensity(LightSourceCode.LC_PRT_SP, Convert.ToByte(newvalue));
                }
                else
                {
                    // Reverting the text re-enters this handler, which resends the track bar value
                    // to the light.
                    txbPRTSP.Text = trbPRTSP.Value.ToString();
                    MessageBox.Show("Coaxial Light must be set between " + trbPRTSP.Minimum + " to " + trbPRTSP.Maximum);
                }
            }
        }



        private void IntensityTrackBar_Scroll(object sender, EventArgs e)
        {
            // Copying the value into the text box fires IntensityTxtBox_TextChanged, which stores
            // it and sets the light.
            txbPRTSP.Text = trbPRTSP.Value.ToString();
        }

        /// <summary>
        /// Ring light version of the coaxial handler: same range check and trigger mapping, sent to
        /// LC_PRT_RL.
        /// </summary>
        private void txbPRTRL_TextChanged(object sender, EventArgs e)
        {
            int newvalue = 0;

            if (int.TryParse(txbPRTRL.Text, out newvalue) == true)
            {
                if (newvalue >= (trbPRTRL.Minimum) && newvalue <= (trbPRTRL.Maximum))
                {
                    switch (SMPRT.nCurTrg)
                    {
                        case 0: m_PRTRLIntensityNormal = newvalue; break;
                        case 1: m_PRTRLIntensity2nd = newvalue; break;
                        case 2: m_PRTRLIntensity5S = newvalue; break;
                        case 3: m_PRTRLIntensityCollet = newvalue; break;
                        case 4: m_PRTRLIntensityTR = newvalue; break;
                        case 5: m_PRTRLIntensityBL = newvalue; break;
                    }

                    // Convert.ToByte needs the ring light range to stay within 0–255.
                    LEDI_Control.SetIntensity(LightSourceCode.LC_PRT_RL, Convert.ToByte(newvalue));
                }
                else
                {
                    txbPRTRL.Text = trbPRTRL.Value.ToString();
                    MessageBox.Show("Ring Light must be set between " + trbPRTRL.Minimum + " to " + trbPRTRL.Maximum);
                }
            }
        }

        private void trbPRTRL_Scroll(object sender, EventArgs e)
        {
                // Copying the value into the text box fires txbPRTRL_TextChanged, which stores it
                // and sets the ring light.
                txbPRTRL.Text = trbPRTRL.Value.ToString();
        }
        /// <summary>
        /// Empty handler; scrolling this track bar does nothing.
        /// </summary>
        private void trbPRTLL_Scroll(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion
        #region VS Setting

        /// <summary>
        /// Toggles the camera setting page. It first adjusts the bar light controls for the
        /// configured lights, then enters camera mode or returns to offline mode depending on
        /// SMPRT.IsCameraMode.
        /// </summary>
        private void CameraTSBtn_Click(object sender, EventArgs e)
        {
            SMMain.SendDebugMsg("Bar Lights on: 1 = " + SMMain.IsPRT1BL1ON + "; 2 = " + SMMain.IsPRT1BL2ON + "; 3 = " + SMMain.IsPRT1BL3ON + "; 4 = " + SMMain.IsPRT1BL4ON);
            // The bar light button is hidden only when all four bar lights are off.
            if (!SMMain.IsPRT1BL1ON && !SMMain.IsPRT1BL2ON && !SMMain.IsPRT1BL3ON && !SMMain.IsPRT1BL4ON) GoToBarLightBtn.Visible = false;
            // If light 3 or light 4 is missing, both of their control sets are hidden and the two
            // remaining sliders are relabelled TR and BL.
            if (!SMMain.IsPRT1BL3ON || !SMMain.IsPRT1BL4ON)
            {
                label165.Visible = label164.Visible = txbPRTBL3.Visible = txbPRTBL4.Visible = trbPRTBL3.Visible = trbPRTBL4.Visible = BL3PlusBtn.Visible = BL3MinusBtn.Visible = BL4PlusBtn.Visible = BL4MinusBtn.Visible = false;
                label167.Text = "Bar Light TR Intensity"; label166.Text = "Bar Light BL Intensity";
            }

            if (SMPRT.IsCameraMode == false)
            {
                // Any kind of live view is stopped with one ToggleLive call and every live flag is
                // cleared. Thread.Sleep then blocks the UI thread for 250 ms before IsUpdateUI is
                // set.
                if (m_IsGrabLinkLive || m_IsLive || m_IsLive5S || m_IsLive5SBL || m_IsLive5STR)    // If previous setting is For live, need to stop the live bfore anything
                {
                    GrabTsBtn.Enabled = true;
                    ToggleLive();
                    m_IsEnableGrabBtn = true;
                    m_IsGrabLinkLive = false;
                    m_IsLive = false;
                    m_IsLive5S = false;
                    m_IsLive5SBL = false;
                    m_IsLive5STR = false;
                    Thread.Sleep(250);
                    SMPRT.IsUpdateUI = true;
                }
                // Camera setting starts on the normal display with display selection locked.
                DisplayNormalRdButton.Checked = true;
                DisplayGroupBox.Enabled = false;

                SetCameraMode();

                IsEnterCameraPage = true;

                DisplayBumpRdButton.Enabled = true;
                Display5SRdButton.Enabled = true;
                rdb5SBL.Enabled = true;
                rdb5STR.Enabled = true;
                DisplayChippingRdButton.Enabled = true;

                // Setting mode is on for the camera page, which also lets RedrawPicBox_MouseUp
                // draw the BGA overlay.
                SMPRT.IsSettingMode = true;
            }
            else
            {
                // Leaving the page unlocks display selection and stops any live view the same way
                // as on entry.
                IsEnterCameraPage = false;

                DisplayGroupBox.Enabled = true;
                if (m_IsGrabLinkLive || m_IsLive || m_IsLive5S || m_IsLive5SBL || m_IsLive5STR)
                {
                    ToggleLive();
                    m_IsEnableGrabBtn = true;
                    m_IsGrabLinkLive = false;
                    m_IsLive = false;
                    m_IsLive5S = false;
                    m_IsLive5SBL = false;
                    m_IsLive5STR = false;
                    Thread.Sleep(250);
                    SMPRT.IsUpdateUI = true;
                }

                // Offline mode is restored and camera and motor settings reloaded before the
                // drawing surface is rebuilt and a fresh image grabbed.
                SetOfflineMode();
                ReloadCameraSettings();

                // Scale is picture box size over image size on each axis. For example, a 640 px
                // wide box over a 1280 px image gives 0.5, so image coordinates map onto the box.
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                SMPRT.DisplayZoomScaleX = (float)((float)RedrawPicBox.Width / (float)m_CameralinkImageWidth);
                SMPRT.DisplayZoomScaleY = (float)((float)RedrawPicBox.Height / (float)m_CameralinkImageLength);
                m_AllVision_ZoomScale = (float)(SMMain.AllVisionPicBoxWidth / m_CameralinkImageLength);
                m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);

                // A normal image is grabbed and the picture control refreshed with the new scale.
                GrabNormal();
                Pri_UpdatePictureControl();

                DisplayBumpRdButton.Enabled = false;
                Display5SRdButton.Enabled = false;
                rdb5SBL.Enabled = false;
                rdb5STR.Enabled = false;
                DisplayChippingRdButton.Enabled = false;

                // Setting mode is turned off, so the BGA overlay no longer redraws on mouse
                // release.
                SMPRT.IsSettingMode = false;

            }

        }

        /// <summary>
        /// Resets grab settings, then checks the motor connection, moves the motor to its original
        /// location behind a splash screen and checks the zoom position.
        /// </summary>
        private void ReloadCameraSettings()
        {           
            ResetDefaultGrabSetting();

            if (SMPRT.IsConnectMotor) CheckMotorConnection();
            // IsConnectMotor is tested again after CheckMotorConnection, so the move and zoom
            // steps run only if the flag is still set after that check.
            if (SMPRT.IsConnectMotor) { ShowMovingMotorSplash(); MoveOriginalLocation(); CloseMovingMotorSplash(); CheckZoomLocation(); }
        }


        #endregion
        #endregion
    }
}
