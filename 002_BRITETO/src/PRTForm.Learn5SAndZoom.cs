/*
 * Partial PRTForm handlers for learning the bump and side wall (5S) template, zooming the picture
 * box, and the chip, missing-bump, contamination and side-wall-chip setting pages. Learning runs a
 * mode dialog and copies the current camera buffers into shared SMMain images. It then runs the
 * learn dialog, frees those copies and, when SMMain.IsLearn is set, writes the recipe files and
 * reloads templates. The zoom handlers and ResetZoom share fZoomPlus, SMPRT.DisplayZoomScaleX/Y
 * and the m_gRedraw graphics, which the threshold handlers then draw their overlays on. Threshold
 * track bars and text boxes mirror each other, and a Focused check lets only the control being
 * edited drive the other.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;
using VisionCommon.Interface;
using VisionCommon;
using VisionCommon.Learn;
using System.Runtime.InteropServices;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        // Motor controller target registers for zoom and focus
        private const uint ZoomMotorTarget = 0x10;
        /// <summary>
        /// Both targets are passed as the first argument of the motor Write calls in the zoom and
        /// focus handlers, with the trackbar position as the value.
        /// </summary>
        private const uint FocusMotorTarget = 0x20;

        #region 5S Learn

        #region Learn 5S

        /// <summary>
        /// Full learn sequence for the 5S template. Zoom is reset and a mode dialog is shown, and
        /// its outcome is read back through SMPRT flags (IsCancelLearn, Is5SDualMove, IsLearnBL,
        /// IsLearnTR). Live view is stopped, the image copies the learn form needs are made, the
        /// learn form runs modally, those copies are released, and the results are saved and
        /// reloaded.
        /// </summary>
        private void TSBLearn5S_Click(object sender, EventArgs e)
        {
            //allow user clicking problem 
            ResetZoom();

            // The dialog receives the current dual-move setting; after it closes, the SMPRT flags
            // tested below decide whether and how learning proceeds.
            m_ModeForm = new ModeSelectionForm(SMPRT.Is5SDualMove);
            m_ModeForm.ShowDialog();
            m_ModeForm.Dispose();
            //user may want to cancel learning 
            if (SMPRT.IsCancelLearn == true)
                SMPRT.IsCancelLearn = false;
            else
            {
                // Any exception from image copying, the learn form or recipe writing is logged to
                // the debug channel and the exception log, and is not rethrown.
                try
                {
                    //stop live when learn
                    if (m_IsLive == true)
                    {
                        // The 100 ms pause comes before ToggleLive, so live view is switched off
                        // only after a short delay.
                        Thread.Sleep(100);
                        ToggleLive();
                    }

                    // To copy the ROI according to 1st or 2nd or both image for different color learning modes                               
                    #region Learn Allocate image
                    if (SMPRT.Is5SDualMove)
                    {
                        // In dual-move mode each corner image (bottom left, top right) is copied
                        // only when its learn flag is set, so a corner left unselected keeps its
                        // previous SMMain reference.
                        if (SMPRT.IsLearnBL)
                            SMMain.m_SourceROI5S_BL = new Euresys.Open_eVision_2_8.EImageBW8(m_VPPRT.bwMain5SBL);
                        if (SMPRT.IsLearnTR)
                            SMMain.m_SourceROI5S_TR = new Euresys.Open_eVision_2_8.EImageBW8(m_VPPRT.bwMain5STR);
                    }
                    else
                        SMMain.m_SourceROI5S = new Euresys.Open_eVision_2_8.EImageBW8(m_VPPRT.bwMain5S);
                    #endregion

                    // The snap mode decides which images the learn form gets. V_DARK passes only
                    // the main image with nulls for the 2nd and 5S images, and the colour/coax
                    // modes pass all three.
                    switch (SMPRT.m_SnapMode)
                    {
                        case SnapMode.V_DARK:
                            // Unlike the other branch, V_DARK does not allocate SMMain.MainImage
                            // here and copies into the existing instance.
                            EasyImage.Copy(m_VPPRT.bwMain, SMMain.MainImage);
                            m_Learn5SForm = new Learn5SForm(m_VPPRT.bwMain, null, null, SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity,
                                                            m_VPPRT.Calibration.PixelWidth_um,
                                                            m_VPPRT.Calibration.PixelHeight_um,
                                                            m_CameralinkImageWidth,
                                                            m_CameralinkImageLength);

                            break;

                        // These five modes share one path that stores fresh copies of the main,
                        // 2nd and 5S images in SMMain before opening the learn form with all three
                        // buffers.
                        case SnapMode.V_RG:
                        case SnapMode.V_RGB:
                        case SnapMode.V_RGM:
                        case SnapMode.YP80_COAX:
                        case SnapMode.YP80_RCOAX:

                            // store the main image 
                            SMMain.MainImage = new EImageBW8(m_VPPRT.bwMain.Width, m_VPPRT.bwMain.Height);
                            // Each destination is first allocated at the source's width and
                            // height, so EasyImage.Copy writes into a buffer of matching size.
                            EasyImage.Copy(m_VPPRT.bwMain, SMMain.MainImage);
                            // store the 2nd image 
                            SMMain.SourceROI2nd = new EImageBW8(m_VPPRT.bwMain2nd.Width, m_VPPRT.bwMain2nd.Height);
                            EasyImage.Copy(m_VPPRT.bwMain2nd, SMMain.SourceROI2nd);

                            // store the 5S image
                            SMMain.SourceROI5S = new EImageBW8(m_VPPRT.bwMain5S.Width, m_VPPRT.bwMain5S.Height);
                            EasyImage.Copy(m_VPPRT.bwMain5S, SMMain.SourceROI5S);

                            m_Learn5SForm = new Learn5SForm(m_VPPRT.bwMain,     m_VPPRT.bwMain2nd,      m_VPPRT.bwMain5S, 
                                                            SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity,
                                                            m_VPPRT.Calibration.PixelWidth_um,
                                                            m_VPPRT.Calibration.PixelHeight_um,
                                                            m_CameralinkImageWidth,
                                                            m_CameralinkImageLength);

                            break;
                    }
                    // ShowDialog blocks until the learn form closes. The form is then disposed,
                    // and GC.Collect runs before the shared ROI copies are released below.
                    m_Learn5SForm.ShowDialog(this);
                    m_Learn5SForm.Dispose( );
                    GC.Collect( );
                    // at anytime, if learning is done, please make sure you dispose the job by calling Dispose().                    
                    if (SMMain.m_SourceROI5S != null)
                    {
                        // Each ROI copy is disposed and set to null, so a later learn starts from
                        // null and the null checks here skip images that were never allocated.
                        SMMain.m_SourceROI5S.Dispose();
                        SMMain.m_SourceROI5S = null;
                    }
                    if (SMMain.m_SourceROI5S_BL != null)
                    {
                        SMMain.m_SourceROI5S_BL.Dispose();
                        SMMain.m_SourceROI5S_BL = null;
                    }
                    if (SMMain.m_SourceROI5S_TR != null)
                    {
                        SMMain.m_SourceROI5S_TR.Dispose();
                        SMMain.m_SourceROI5S_TR = null;
                    }

                    // learn is stored once when OK button in learn form is pressed  
                    if (SMMain.IsLearn)
                    {
                        SMMain.IsLearn = false;
                        // Saving happens only when the learn form set SMMain.IsLearn. The flag is
                        // cleared first, so a later cancelled learn does not save again.
                        RecipeFile.WriteVisionRecipeXML( );
                        RecipeFile.WriteTemplateRecipeXML(VisionCode.PRT);
                        RecipeFile.WriteInnerAverage(VisionCode.PRT, ref SMPRT.Template);

                        // The templates are reloaded from the files just written, so the running
                        // inspection uses the newly learnt data.
                        LoadTemplate();

                        if (SMMain.r_IsSECSGEMON)
                            RecipeFile.WriteToServer();

                        // TemplateNo is zero-based, so the message adds one: TemplateNo 0 is
                        // reported as "Template 1". The BL check comes before TR, so with both
                        // flags set only the bottom-left text is sent.
                        if (SMPRT.IsLearnBL == true)
                            SMMain.SendStatusMsg("Bump and Side Wall : Template " + (SMPRT.TemplateNo + 1) + "(Bottom Left) Learnt");
                        else if (SMPRT.IsLearnTR == true)
                            SMMain.SendStatusMsg("Bump and Side Wall : Template " + (SMPRT.TemplateNo + 1) + "(Top Right) Learnt");
                        else
                            SMMain.SendStatusMsg("Bump and Side Wall : Template " + (SMPRT.TemplateNo + 1) + " Learnt");
                    }
                    else
                        LoadTemplate();
                }
                catch (Exception ex)
                {
                    SMMain.SendDebugMsg("Exception : " + ex.ToString());
                    ExceptionLog.Append("PRTForm", ex.ToString());
                }
            }
        }

        #endregion

        #endregion

        #region PRT


        /// <summary>
        /// Switches the display to the search ROI, but only when the radio button itself has focus.
        /// A Checked change made by code while another control has focus is ignored.
        /// </summary>
        private void rdbSearchROI_CheckedChanged(object sender, EventArgs e)
        {

            try
            {

                if (this.rdbSearchROI.Focused)
                {
                    if (rdbSearchROI.Checked == true)
                    {
                        // Zoom ROI drawing is turned off before search-ROI display is turned on,
                        // and IsUpdateUI asks for a redraw with the new flags.
                        SMPRT.IsDrawZoomROI = false;
                        SMMain.IsShowSearchROI = true;
                        SMPRT.IsUpdateUI = true;
                    }
                }

            }
            catch (Exception ex)
            {

                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }

        #endregion

        #region Bump&Side Wall Button

        /// <summary>
        /// Opens the four-sides info dialog with the bottom-left, bottom-right, top-left, top-right
        /// and middle-of-die entries of FSDieInfo, indexed by the FSDieLBRT values. Pixel sizes and
        /// the current FSResult are also passed in.
        /// </summary>
        private void btn5SInfo_Click(object sender, EventArgs e)
        {
            try
            {
                m_4SidesInfoForm = new FSInfoForm(
                                        m_VPPRT.FSDieInfo[(int)FSDieLBRT.BOTTOM_LEFT],
                                        m_VPPRT.FSDieInfo[(int)FSDieLBRT.BOTTOM_RIGHT],
                                        m_VPPRT.FSDieInfo[(int)FSDieLBRT.TOP_LEFT],
                                        m_VPPRT.FSDieInfo[(int)FSDieLBRT.TOP_RIGHT],
                                        m_VPPRT.FSDieInfo[(int)FSDieLBRT.MIDDLE_OF_DIE],
                                        m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um,
                                        SMPRT.FSResult);
                // UpdateDetails is called before ShowDialog, so the dialog is filled in when it
                // first appears.
                m_4SidesInfoForm.UpdateDetails();
                m_4SidesInfoForm.ShowDialog(this);
                m_4SidesInfoForm.Dispose();
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }
        #endregion

        #region PicBox Panel

        /// <summary>
        /// Raises fZoomPlus by 0.2 and, if the new value is still within the limit, resizes
        /// RedrawPicBox to image size times scale and rebuilds m_gRedraw with that scale. Images
        /// wider than 2000 pixels are capped at 0.7 and others at 4.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            #region YPlus1 UAT
            if (this.m_CameralinkImageWidth > 2000)
            {
                // Both checks test the same limit. For example, a step from 0.6 to about 0.8 fails
                // the second check, so the box is not resized, and since fZoomPlus stays above the
                // limit every later click leaves it unchanged.
                if (this.fZoomPlus <= 0.7)
                    this.fZoomPlus += 0.2f;

                if (this.fZoomPlus <= 0.7)
                {
                    SMPRT.DisplayZoomScaleX = SMPRT.DisplayZoomScaleY = this.fZoomPlus;
                    // Picture box size is the Camera Link image size times the scale. For example,
                    // a 2048 x 2048 image at scale 0.5 gives a 1024 x 1024 box.
                    this.m_TempPBSize.Width = (int)(m_CameralinkImageWidth * SMPRT.DisplayZoomScaleX);
                    this.m_TempPBSize.Height = (int)(m_CameralinkImageLength * SMPRT.DisplayZoomScaleY);
                    this.RedrawPicBox.Size = this.m_TempPBSize;

                    // The new Graphics is tied to the picture box handle. ScaleTransform makes
                    // later drawing in image coordinates land at the zoomed display positions.
                    this.m_gRedraw = Graphics.FromHwnd(this.RedrawPicBox.Handle);
                    this.m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    this.m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                    this.PicBoxPanel.Refresh();
                }

            }
            else
            {
                if (this.fZoomPlus <= 4)
                    this.fZoomPlus += 0.2f;

                if (this.fZoomPlus <= 4)
                {
                    SMPRT.DisplayZoomScaleX = SMPRT.DisplayZoomScaleY = this.fZoomPlus;
                    this.m_TempPBSize.Width = (int)(m_CameralinkImageWidth * SMPRT.DisplayZoomScaleX);
                    this.m_TempPBSize.Height = (int)(m_CameralinkImageLength * SMPRT.DisplayZoomScaleY);
                    this.RedrawPicBox.Size = this.m_TempPBSize;

                    this.m_gRedraw = Graphics.FromHwnd(this.RedrawPicBox.Handle);
                    this.m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    this.m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                    this.PicBoxPanel.Refresh();
                }
            }

            // The label shows image length divided by 580 times the display scale. For example,
            // length 2320 at scale 0.5 gives 4 x 0.5, shown as "2.00 X".
            this.ZoomLbl.Text = ((float)(this.m_CameralinkImageLength / 580f * SMPRT.DisplayZoomScaleX)).ToString("0.00 X");
            #endregion
        }

        /// <summary>
        /// Lowers fZoomPlus by 0.2 and applies the new scale in the same way as zoom in. The lower
        /// bound is 0.1 in standalone mode with image length above 2000, and 0.2 otherwise.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            #region YPlus1 UAT

            SMMain.SendDebugMsg("fZoomPlus before = " + fZoomPlus.ToString());
            // The decrement happens only from 0.2 upward. Starting around 0.3 it gives about 0.1,
            // which is applied on the standalone large-image path and skipped on the other path.
            if (this.fZoomPlus >= 0.2)
                this.fZoomPlus -= 0.2f;
            SMMain.SendDebugMsg("fZoomPlus after = " + fZoomPlus.ToString());
            if (SMMain.IsStandalonePRT && this.m_CameralinkImageLength > 2000)
            {
                if (this.fZoomPlus >= 0.1)
                {
                    SMPRT.DisplayZoomScaleX = SMPRT.DisplayZoomScaleY = this.fZoomPlus;
                    this.m_TempPBSize.Width = (int)(m_CameralinkImageWidth * SMPRT.DisplayZoomScaleX);
                    this.m_TempPBSize.Height = (int)(m_CameralinkImageLength * SMPRT.DisplayZoomScaleY);
                    this.RedrawPicBox.Size = this.m_TempPBSize;

                    this.m_gRedraw = Graphics.FromHwnd(this.RedrawPicBox.Handle);
                    this.m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    this.m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                    this.PicBoxPanel.Refresh();
                }

            }
            else
            {
                if (this.fZoomPlus >= 0.2)
                {
                    SMPRT.DisplayZoomScaleX = SMPRT.DisplayZoomScaleY = this.fZoomPlus;
                    this.m_TempPBSize.Width = (int)(m_CameralinkImageWidth * SMPRT.DisplayZoomScaleX);
                    this.m_TempPBSize.Height = (int)(m_CameralinkImageLength * SMPRT.DisplayZoomScaleY);
                    this.RedrawPicBox.Size = this.m_TempPBSize;

                    this.m_gRedraw = Graphics.FromHwnd(this.RedrawPicBox.Handle);
                    this.m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    this.m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                    this.PicBoxPanel.Refresh();
                }
            }

            this.ZoomLbl.Text = ((float)((float)this.m_CameralinkImageLength / 580f * SMPRT.DisplayZoomScaleX)).ToString("0.00 X");
            #endregion
        }

        /// <summary>
        /// Outside production mode every repaint of the picture box sets IsUpdateUI, so the
        /// overlays are requested again after the box is resized or uncovered.
        /// </summary>
        private void RedrawPicBox_Paint(object sender, PaintEventArgs e)
        {
            if (!SMMain.IsProductionMode)
                SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Returns the view to the default scale m_DisplayZoomScale. Scroll position, picture box
        /// location and size, cursor, fZoomPlus, m_gRedraw and the zoom label are all restored.
        /// </summary>
        void ResetZoom()
        {
            // Scrolling back to the origin before moving the box keeps the panel's scroll offset
            // from shifting m_ptOriginal.
            this.PicBoxPanel.HorizontalScroll.Value = this.PicBoxPanel.VerticalScroll.Value = 0;
            SMPRT.DisplayZoomScaleX = SMPRT.DisplayZoomScaleY = m_DisplayZoomScale;
            this.RedrawPicBox.Cursor = Cursors.Cross;

            // fZoomPlus is synced with the default scale, so the next zoom click steps 0.2 from
            // the default instead of from the last zoom level.
            fZoomPlus = m_DisplayZoomScale;

            this.RedrawPicBox.Location = m_ptOriginal;
            this.RedrawPicBox.Size = m_DefaultPBSize;

            this.m_gRedraw = Graphics.FromHwnd(this.RedrawPicBox.Handle);
            this.m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
            this.PicBoxPanel.Refresh();

            ZoomLbl.Text = ((float)((float)this.m_CameralinkImageLength / 580f * SMPRT.DisplayZoomScaleX)).ToString("0.00 X");

        }

        #endregion

        #region Chip Setting

        #region Chip Out/Ship

        /// <summary>
        /// Each trackbar move binarizes bwMain into bwCalibration at the trackbar value, copies the
        /// value into the text box and redraws the chip threshold overlay, plus corner points when
        /// matched-die display is on.
        /// </summary>
        private void ChipOutThresholdTB_Scroll(object sender, EventArgs e)
        {
            EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)ChipOutThresholdTB.Value);
            // Setting the text raises the text box's TextChanged, but that handler acts only while
            // the text box has focus, so the update does not loop back to the trackbar.
            ChipOutThresholdTxtBox.Text = ChipOutThresholdTB.Value.ToString();
            m_VPPRT.RedrawChipThreshold(m_gRedraw);
            if (SMMain.IsShowMatchedDie)
            {
                DrawCornerPoint(m_gRedraw);
            }
        }

        private void ChipOutCompensationTxtBox_TextChanged(object sender, EventArgs e)
        {
            // The field is cleared before parsing. Text that is not a number leaves it at 0
            // (TryParse's failure value), and no image or trackbar change is made.
            m_nSettingChipOutThreshold = 0;
            if (ChipOutThresholdTxtBox.Focused == true)
            {
                if (int.TryParse(ChipOutThresholdTxtBox.Text, out m_nSettingChipOutThreshold))
                {
                    // Only values 0 to 254 are applied. For example, "128" moves the trackbar and
                    // rethresholds, while "300" or "-1" is ignored without any message.
                    if (m_nSettingChipOutThreshold <= 254 && m_nSettingChipOutThreshold >= 0)
                    {
                        ChipOutThresholdTB.Value = m_nSettingChipOutThreshold;
                        EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)ChipOutThresholdTB.Value);
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                    }
                }
            }
        }

        private void ChipOutThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Same steps as the compensation handler: parse the focused text, accept 0 to 254,
            // sync the trackbar, binarize bwMain into bwCalibration and redraw the chip overlay.
            m_nSettingChipOutThreshold = 0;
            if (ChipOutThresholdTxtBox.Focused == true)
            {
                if (int.TryParse(ChipOutThresholdTxtBox.Text, out m_nSettingChipOutThreshold))
                {
                    if (m_nSettingChipOutThreshold <= 254 && m_nSettingChipOutThreshold >= 0)
                    {
                        ChipOutThresholdTB.Value = m_nSettingChipOutThreshold;
                        EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)ChipOutThresholdTB.Value);
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Bump check enable
        /// </summary>
        private void chbBump_CheckedChanged(object sender, EventArgs e)
        {
            // The bump settings button is shown only while bump checking is enabled, and
            // SMPRT.IsCheckBump follows the check box directly.
            btnBumpSetting.Visible = chbBump.Checked;

            SMPRT.IsCheckBump = chbBump.Checked;
        }

        /// <summary>
        /// Bump sub ROIs check enable
        /// </summary>
        private void chbSubROI_CheckedChanged(object sender, EventArgs e)
        {
            btnSettingSubROIs.Visible = chbSubROI.Checked;
        }

        #region Flip 90

        /// <summary>
        /// Moves to the flip 90 setting page and hides the button that led there.
        /// btnFlip90Main_Click reverses both.
        /// </summary>
        private void btnFlip90Setting_Click(object sender, EventArgs e)
        {
            tcSetting.SelectedTab = tpSettingFlip90;
            btnFlip90Setting.Visible = false;
        }

        private void btnFlip90Main_Click(object sender, EventArgs e)
        {
            tcSetting.SelectedTab = tpSettingMain;
            btnFlip90Setting.Visible = true;
        }

        #endregion

        #region Bump & Side Wall

        /// <summary>
        /// Opens the 5S setting tab and brings forward the side wall settings control that matches
        /// SMMain.IsInspectChipWithAutoThreshold: the manual one when it is false, the auto one
        /// when it is true.
        /// </summary>
        private void FiveSSettingBtn_Click(object sender, EventArgs e)
        {
            tcSetting.SelectedTab = tpSetting5S;

            // Inspect WithWithAutoThreshold 
            if (SMMain.IsInspectChipWithAutoThreshold == false)
            {
                if (m_side_wall_setting != null)
                {
                    // The control is given the tab control and the main tab page. Only a non-null
                    // control is used.
                    m_side_wall_setting.SetMainTabPage(tcSetting, tpSettingMain);
                    m_side_wall_setting.BringToFront();
                }
            }
            else
            {
                if (m_side_wall_auto_setting != null)
                {
                    m_side_wall_auto_setting.SetMainTabPage(tcSetting, tpSettingMain);
                    m_side_wall_auto_setting.BringToFront();
                }
            }

            // The 5S main, chip and crack group boxes and their navigation buttons are hidden
            // while the side wall settings control is shown.
            Main5SGB.Visible = false;
            groupBox6.Visible = false;
            SWCrackGB.Visible = false;
            btn5SChip.Visible = false;
            btn5SCrack.Visible = false;
            btn5SMain.Visible = false;
        }

        private void btn5SMain_Click(object sender, EventArgs e)
        {
            tcSetting.SelectedTab = tpSettingMain;
        }
        #endregion

        #region Zoom and Focus

        /// <summary>
        /// The zoom position is sent only when the mouse is released, not on every tick of the
        /// trackbar. The value goes to the zoom register of the old motor controller or the G2
        /// controller, depending on SMMain.NewMotorizedBoard.
        /// </summary>
        private void trbZoom_MouseUp(object sender, MouseEventArgs e)
        {
            temp = trbZoom.Value;
            try
            {
                if (!SMMain.NewMotorizedBoard)
                {
                    if (!SMMain.IsConnectSerial)
                        m_motor_control.Write(ZoomMotorTarget, temp);
                    else
                        m_motor_control.Write(ZoomMotorTarget, temp);
                }
                else
                {
                    m_motor_controlG2.Write(ZoomMotorTarget, temp);
                }
            }
            catch (Exception ex)
            {
                // Motor write failures are only logged to the debug channel, so the trackbar can
                // show a position the motor never received.
                SMMain.SendDebugMsg(ex.ToString());
            }
        }
        /// <summary>
        /// Same as the zoom handler, but sends the focus trackbar position to the focus register.
        /// </summary>
        private void trbFocus_MouseUp(object sender, MouseEventArgs e)
        {
            temp = trbFocus.Value;
            try
            {
                if (!SMMain.NewMotorizedBoard)
                {
                    if (!SMMain.IsConnectSerial)
                        m_motor_control.Write(FocusMotorTarget, temp);
                    else
                        m_motor_control.Write(FocusMotorTarget, temp);
                }
                else
                {
                    m_motor_controlG2.Write(FocusMotorTarget, temp);
                }
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg(ex.ToString());
            }
        }
        /// <summary>
        /// Creates and starts a loading bar with the zoom/focus reload message.
        /// CloseMovingMotorSplash must be called to close it.
        /// </summary>
        private void ShowMovingMotorSplash()
        {
            m_GeneralLoadingBar = new GeneralLoadingBar("Reload Zoom and Focus\n(Bump and Side Wall)...");
            m_GeneralLoadingBar.StartLoading();
        }
        private void CloseMovingMotorSplash()
        {
            // A null bar means no splash is open. Setting the field back to null after disposal
            // makes repeated close calls do nothing.
            if (m_GeneralLoadingBar == null)
                return;

            m_GeneralLoadingBar.CloseLoading();
            m_GeneralLoadingBar.Dispose();
            m_GeneralLoadingBar = null;
        }

        #endregion

        #region Missing Bump

        /// <summary>
        /// Binarizes bwMain into bwCalibration at the missing-bump threshold and redraws the
        /// missing-bump overlay. The text box is updated, and its focus check keeps it from writing
        /// back.
        /// </summary>
        private void SetMissingBumpThresTB_Scroll(object sender, EventArgs e)
        {
            EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)SetMissingBumpThresTB.Value);
            SetMissingBumpThresTxtBox.Text = SetMissingBumpThresTB.Value.ToString();
            m_VPPRT.RedrawMissingBump(m_gRedraw);
        }

        private void SetMissingBumpThresTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text or values outside 0 to 254 are ignored. Valid input moves the
            // trackbar, rethresholds and redraws the missing-bump overlay.
            m_nSettingMissingBumpThres = 0;
            if (SetMissingBumpThresTxtBox.Focused == true)
            {
                if (int.TryParse(SetMissingBumpThresTxtBox.Text, out m_nSettingMissingBumpThres))
                {
                    if (m_nSettingMissingBumpThres <= 254 && m_nSettingMissingBumpThres >= 0)
                    {
                        SetMissingBumpThresTB.Value = m_nSettingMissingBumpThres;
                        EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)SetMissingBumpThresTB.Value);
                        m_VPPRT.RedrawMissingBump(m_gRedraw);
                    }
                }
            }
        }
        #endregion

        #region Side Wall Crack

        private void chbSideWallCrack_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        // 2nd Image Swapping button
        private void Swap2ndImageBtn_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the toggle state. "2nd Image" turns the swap on and
            // changes the caption to "1st Image", and any other caption turns it off.
            if (Swap2ndImageBtn.Text == "2nd Image")
            {
                Swap2ndImageBtn.Text = "1st Image";
                IsSwap2ndImage = true;
            }
            else
            {
                Swap2ndImageBtn.Text = "2nd Image";
                IsSwap2ndImage = false;
            }
            // The UI is asked to redraw, so the display picks up the new IsSwap2ndImage value.
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Shows the chip setting page by bringing its panels to the front and sending the corner
        /// chip panel back. The page's own button is disabled and the corner chip button enabled.
        /// </summary>
        private void GoChipSettingBtn_Click(object sender, EventArgs e)
        {
            // Go to second page
            ChipPanel.BringToFront();
            gbCornerChipPanel.SendToBack();
            ChipSettingGB.BringToFront();
            groupBox5.BringToFront();

            btnChipping.Enabled = false;
            btnCornerChip.Enabled = true;
        }

        /// <summary>
        /// Sends all chip setting panels to the back to reveal the first page, and reverses the
        /// enabled state of the two page buttons.
        /// </summary>
        private void BackChipSettingBtn_Click(object sender, EventArgs e)
        {
            // Go back the first page
            ChipPanel.SendToBack();
            gbCornerChipPanel.SendToBack();
            ChipSettingGB.SendToBack();
            groupBox5.SendToBack();


            btnChipping.Enabled = true;
            btnCornerChip.Enabled = false;
        }

        /// <summary>
        /// The three contamination criteria (area, width, length) must keep at least one checked.
        /// Each box is enabled only while one of the other two is checked, and
        /// m_contam_setting_disable turns all three off.
        /// </summary>
        private void ContamAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ContamAreaChkBox.Enabled = (ContamWidthChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamWidthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamLengthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamWidthChkBox.Checked) && !m_contam_setting_disable;
            // If width and length are both unchecked, area is forced back on and locked. For
            // example, unchecking area while the other two are off re-checks it at once.
            if (!ContamWidthChkBox.Checked && !ContamLengthChkBox.Checked)
            {
                ContamAreaChkBox.Checked = true;
                ContamAreaChkBox.Enabled = false;
            }
            SetContamAreaTxtBox.Enabled = ContamAreaChkBox.Checked && !m_contam_setting_disable;
        }

        /// <summary>
        /// Same rule as the area handler, here keeping width checked and locked when area and
        /// length are both off, then enabling the width text box to match.
        /// </summary>
        private void ContamWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ContamAreaChkBox.Enabled = (ContamWidthChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamWidthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamLengthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamWidthChkBox.Checked) && !m_contam_setting_disable;
            if (!ContamAreaChkBox.Checked && !ContamLengthChkBox.Checked)
            {
                ContamWidthChkBox.Checked = true;
                ContamWidthChkBox.Enabled = false;
            }
            SetContamWidthTxtBox.Enabled = ContamWidthChkBox.Checked && !m_contam_setting_disable;
        }

        /// <summary>
        /// Same rule, keeping length checked and locked when area and width are both off, then
        /// enabling the length text box to match.
        /// </summary>
        private void ContamLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ContamAreaChkBox.Enabled = (ContamWidthChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamWidthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamLengthChkBox.Checked) && !m_contam_setting_disable;
            ContamLengthChkBox.Enabled = (ContamAreaChkBox.Checked || ContamWidthChkBox.Checked) && !m_contam_setting_disable;
            if (!ContamAreaChkBox.Checked && !ContamWidthChkBox.Checked)
            {
                ContamLengthChkBox.Checked = true;
                ContamLengthChkBox.Enabled = false;
            }
            SetContamLengthTxtBox.Enabled = ContamLengthChkBox.Checked && !m_contam_setting_disable;
        }

        /// <summary>
        /// The side wall chip check box enables or disables all its sub-settings: area, colour,
        /// width, length, the four side thresholds and accumulated chip.
        /// </summary>
        private void SideWallChipChkBox_CheckedChanged(object sender, EventArgs e)
        {

            SWChipAreaTxtBox.Enabled = SWChipAreaChkBox.Enabled = SWChipColorCB.Enabled = SideWallChipChkBox.Checked;

            SWChipWidthChkBox.Enabled =
            SWChipWidthTxtBox.Enabled =
            SWChipLengthChkBox.Enabled =
            SWChipLengthTxtBox.Enabled = SideWallChipChkBox.Checked;

            SWChipTopThresholdTB.Enabled = SWChipTopThresholdTxtBox.Enabled =
            SWChipLeftThresholdTB.Enabled = SWChipLeftThresholdTxtBox.Enabled =
            SWChipRightThresholdTB.Enabled = SWChipRightThresholdTxtBox.Enabled =
            SWChipBottomThresholdTB.Enabled = SWChipBottomThresholdTxtBox.Enabled =
            SWAccumChipChkBox.Enabled =
            SWAccumChipTxtBox.Enabled = SideWallChipChkBox.Checked;
        }

        // Side Wall Chip Threshold UI Page
        private void SWChipThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Only the top side threshold text box is read here. Like the other threshold boxes,
            // it acts only while focused and only for parsed values from 0 to 254.
            m_nSettingSWChipThreshold = 0;
            if (SWChipTopThresholdTxtBox.Focused == true)
            {
                if (int.TryParse(SWChipTopThresholdTxtBox.Text, out m_nSettingSWChipThreshold)) //Try pasring to integer
                {
                    if (m_nSettingSWChipThreshold <= 254 && m_nSettingSWChipThreshold >= 0) // Making sure it is in between 0-254
                    {
                        SWChipTopThresholdTB.Value = m_nSettingSWChipThreshold;

                        // The image to binarize depends on snap mode. V_DARK and V_RG use bwMain,
                        // while the colour and coax modes use the 5S image, or its top-right copy
                        // in dual-move mode. Any other mode skips thresholding and only redraws.
                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.V_DARK:
                            case SnapMode.V_RG:
                                EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)SWChipTopThresholdTB.Value);
                                break;
                            case SnapMode.V_RGB:
                            case SnapMode.V_RGM:
                            case SnapMode.YP80_COAX:
                            case SnapMode.YP80_RCOAX:
                                if (!SMPRT.Is5SDualMove)
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (uint)SWChipTopThresholdTB.Value);
                                }
                                else
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5STR, m_VPPRT.bwCalibration, (uint)SWChipTopThresholdTB.Value);
                                }
                                break;
                        }

                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                        if (SMMain.IsShowMatchedDie)
                        {
                            DrawCornerPoint(m_gRedraw);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
