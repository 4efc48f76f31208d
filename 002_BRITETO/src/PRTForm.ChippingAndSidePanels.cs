/*
 * Handlers for the PRT inspection form that swap the chipping and corner-chip setting panels, show
 * camera and bar-light controls, reset the per-die inspection results, and adjust the four
 * angle-bar-light (ABL) intensities. Each ABL text box is the one path to the light: its
 * TextChanged handler parses the text, checks it is within 0–255, moves the trackbar, stores the
 * value in the field for the current trigger source and sends it to LEDI_Control. The trackbar and
 * the plus/minus buttons only rewrite the text box, so they reach the light through that same
 * handler. The polling loops at the end never return. They watch request flags in SMPRT, push the
 * matching stored intensities to LED controller port 1 or port 11, or run a garbage collection,
 * then clear the flag and sleep for 1 ms.
 */
using System;
using Common;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VisionCommon;
using MIEALGO;
namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Shows the corner-chip panel over the chipping settings. The two panel buttons work as a
        /// toggle: whichever panel is in front has its own button disabled, and btnChipping_Click_1
        /// reverses every step here.
        /// </summary>
        private void btnCornerChip_Click(object sender, EventArgs e)
        {
            this.gbCornerChipPanel.BringToFront();
            this.ChipSettingGB.SendToBack();
            this.groupBox5.SendToBack();
            this.btnChipping.Enabled = true;
            this.btnCornerChip.Enabled = false;
        }

        /// <summary>
        /// Mirrors the checkbox into IsShowMaxEdgeDepth. When it is checked, the rotated
        /// max-edge-depth and point-gauge overlays are recalculated from the depth typed in
        /// micrometres.
        /// </summary>
        private void chbDispMaxEdgeDepth_CheckedChanged(object sender, EventArgs e)
        {
            if (chbDispMaxEdgeDepth.Checked) IsShowMaxEdgeDepth = true;
            else IsShowMaxEdgeDepth = false;

            if (IsShowMaxEdgeDepth)
            {
                // TryParse writes straight into m_fSettingMaxEdgeDepth. If the text does not
                // parse, the field becomes 0, which the positive check below then skips.
                if (float.TryParse(txbMaxEdgeDepth.Text, out m_fSettingMaxEdgeDepth))
                {
                    // The depth is converted to pixels by dividing by the pixel width. For
                    // example, 50 μm at 2.5 μm per pixel gives 20 pixels, and that one value is
                    // passed to both calculations.
                    if (m_fSettingMaxEdgeDepth > 0.0f)
                    {
                        m_VPPRT.CalcRotatedMaxEdgeDepth(m_fSettingMaxEdgeDepth / m_VPPRT.Calibration.PixelWidth_um);
                        m_VPPRT.CalcRotatedPointGauge(m_fSettingMaxEdgeDepth / m_VPPRT.Calibration.PixelWidth_um);
                    }
                }
            }

            // Set on every call, checked or not, so the display is redrawn when the overlay is
            // turned off as well as on.
            SMPRT.IsUpdateUI = true;
        }


        /// <summary>
        /// Reverse of btnCornerChip_Click. It brings the chipping settings and groupBox5 forward,
        /// and leaves only the corner-chip button enabled.
        /// </summary>
        private void btnChipping_Click_1(object sender, EventArgs e)
        {
            this.gbCornerChipPanel.SendToBack();
            this.ChipSettingGB.BringToFront();
            this.groupBox5.BringToFront();
            this.btnChipping.Enabled = false;
            this.btnCornerChip.Enabled = true;
        }

        /// <summary>
        /// Moves the crosshair up one pixel (Y minus 1 in image coordinates), saves the ROI, and
        /// shows the new position with its distance from InitCrosshair.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_VPPRT.CrosshairPoint = new PointF(m_VPPRT.CrosshairPoint.X, m_VPPRT.CrosshairPoint.Y - 1.0f);

            SaveROI();

            // Each distance is the absolute pixel difference times PixelHeight_um, used for both X
            // and Y. For example, Y moving from 500 to 497 at 2.0 μm per pixel shows "6.0000 μm".
            lblCurrentCrosshair.Text =
            "Current X      :  " + m_VPPRT.CrosshairPoint.X.ToString("0") +
            "   (" + ((Math.Abs(m_VPPRT.CrosshairPoint.X - InitCrosshair.X) * m_VPPRT.Calibration.PixelHeight_um)).ToString("0.0000 μm") +
            ")\n\r" +
            "Current Y      :  " + m_VPPRT.CrosshairPoint.Y.ToString("0") +
            "   (" + ((Math.Abs(m_VPPRT.CrosshairPoint.Y - InitCrosshair.Y) * m_VPPRT.Calibration.PixelHeight_um)).ToString("0.0000 μm") +
            ")";

            lblCurrentCrosshair.Visible = true;

            this.CheckCrossHair();

            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Clears all recorded results of the previous die before a new inspection: chip-in and
        /// chip-out fail flags, chip depth and length, corner chip flags, pose and score, crack,
        /// contamination, and the current size and offset kept in SMPRT and in this form.
        /// </summary>
        private void Pri_ResetInspectionResult()
        {
            // reset values for recording
            m_VPPRT.FSDieInfo[0].IsChipInFail = false;
            m_die_info.IsChipInFail = false;
            m_VPPRT.FSDieInfo[0].IsChipOutFail = false;

            //chipping
            m_VPPRT.FSDieInfo[0].ChipInDepth = 0;
            m_VPPRT.FSDieInfo[0].ChipInLength = 0;
            // All four corner-chip fail entries are reset. Indices 0 to 3 must exist in
            // IsFailCornerChip.
            m_VPPRT.IsFailCornerChip[0] = false;
            m_VPPRT.IsFailCornerChip[1] = false;
            m_VPPRT.IsFailCornerChip[2] = false;
            m_VPPRT.IsFailCornerChip[3] = false;
            m_VPPRT.FSDieInfo[0].Center = new PointF(0.0f, 0.0f);
            m_VPPRT.FSDieInfo[0].Angle = 0.0f;
            m_VPPRT.FSDieInfo[0].Score = 0.0f;
            m_VPPRT.FSDieInfo[0].Size = new SizeF(0.0f, 0.0f);
            m_VPPRT.CurrentDieInfo.Score = 0.0f;
            m_VPPRT.FSDieInfo[0].Crack = 0.0f;
            // The die is reset to not empty and its center is returned to the origin.
            m_die_info.IsEmpty = false;
            m_die_info.Center = new PointF(0.0f, 0.0f);

            m_VPPRT.FSDieInfo[0].Contam = 0.0f;
            m_VPPRT.FSDieInfo[0].ContamWidth = 0.0f;
            m_VPPRT.FSDieInfo[0].ContamLength = 0.0f;
            m_VPPRT.FSDieInfo[0].ContamX = 0.0f;
            m_VPPRT.FSDieInfo[0].ContamY = 0.0f;
            m_VPPRT.CurrentDieInfo.Contam = 0.0f;
            m_VPPRT.CurrentDieInfo.ContamWidth = 0.0f;
            m_VPPRT.CurrentDieInfo.ContamLength = 0.0f;
            m_VPPRT.CurrentDieInfo.ContamX = 0.0f;
            m_VPPRT.CurrentDieInfo.ContamY = 0.0f;
            SMPRT.fCurrentDieLength = 0.0f;
            SMPRT.fCurrentDieWidth = 0.0f;
            SMPRT.fCurrentDieOffsetX = 0.0f;
            SMPRT.fCurrentDieOffsetY = 0.0f;
            SMPRT.fCurrentDieAngle = 0.0f;
            // m_pfCurrOffset and m_sfCurrSize are cleared field by field in place rather than
            // replaced.
            m_pfCurrOffset.X = 0.0f;
            m_pfCurrOffset.Y = 0.0f;
            m_sfCurrSize.Width = 0.0f;
            m_sfCurrSize.Height = 0.0f;
        }

        /// <summary>
        /// The inner-length compensation input can only be edited while its checkbox is ticked.
        /// </summary>
        private void InnerLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.InnerLengthCompensation.Enabled = this.InnerLengthChkBox.Checked;
        }

        private void EnableBumpSideChkBx_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// All four back-side coverage and tolerance inputs are enabled or disabled together with
        /// the back-side checkbox.
        /// </summary>
        private void EnableBackSideChkBx_CheckedChanged(object sender, EventArgs e)
        {
            this.txbBackSideWidthCoverage.Enabled = this.EnableBackSideChkBx.Checked;
            this.txbBackSideLengthTopBtmCoverage.Enabled = this.EnableBackSideChkBx.Checked;
            this.txbBackSideTolerance.Enabled = this.EnableBackSideChkBx.Checked;
            this.txbBackSideLengthLeftRightCoverage.Enabled = this.EnableBackSideChkBx.Checked;
        }

        /// <summary>
        /// Copies the trackbar value into the shutter text box. No range check is made here.
        /// </summary>
        private void ShutterTrackBar_Scroll(object sender, EventArgs e)
        {
            this.ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();
        }

        /// <summary>
        /// Copies the trackbar value into the gain text box. No range check is made here.
        /// </summary>
        private void GainTrackBar_Scroll(object sender, EventArgs e)
        {
            this.GainTxtBox.Text = GainTrackBar.Value.ToString();
        }

        /// <summary>
        /// Shows the bar-light group box and brings it in front of the other panels.
        /// </summary>
        private void GoToBarLightBtn_Click_1(object sender, EventArgs e)
        {
            BarLightGB.Show();
            BarLightGB.BringToFront();
        }

        #region private void EnableCameraGainControl(bool i_enable)
        /// <summary>
        /// Shows or hides the gain controls and their label. Whatever i_enable is, it reloads the
        /// text from SMPRT.CameraGain and sets the trackbar range to 0–300.
        /// </summary>
        private void EnableCameraGainControl(bool i_enable)
        {
            GainTxtBox.Visible = i_enable;
            this.GainMinusBtn.Visible = i_enable;
            this.GainPlusBtn.Visible = i_enable;
            GainTrackBar.Visible = i_enable;
            GainTxtBox.Text = SMPRT.CameraGain.ToString();
            GainTrackBar.Minimum = 0;
            GainTrackBar.Maximum = 300;
            label41.Visible = i_enable;
        }
        #endregion private void EnableCameraGainControl(bool i_enable)

        #region Top

        /// <summary>
        /// Runs on every edit of the top ABL text, including the edits made by the trackbar and the
        /// plus/minus buttons. TryParse writes into m_PRTABLTopIntensity even when the value is out
        /// of range. So text such as "300" is kept in that field but never reaches the trackbar or
        /// the light.
        /// </summary>
        private void txbPRTABLTop_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(txbPRTABLTop.Text, out m_PRTABLTopIntensity))
            {
                // 0–255 is the byte range, so the Convert.ToByte call below cannot overflow for
                // any value that passes this check.
                if (m_PRTABLTopIntensity >= 0 && m_PRTABLTopIntensity <= 255)
                {
                    trbPRTABLTop.Value = m_PRTABLTopIntensity;

                    // Only the field for the current trigger source is updated. For a trigger
                    // value not listed here, only the shared m_PRTABLTopIntensity changes.
                    switch (SMPRT.nCurTrg)
                    {
                        case (int)TriggerSource.NORMAL:
                            m_PRTABLTopIntensityNormal = m_PRTABLTopIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_2ND:
                            m_PRTABLTopIntensity2nd = m_PRTABLTopIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_5_STROKE:
                            m_PRTABLTopIntensity5S = m_PRTABLTopIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_COLLET:
                            m_PRTABLTopIntensityCollet = m_PRTABLTopIntensity;
                            break;

                        case (int)TriggerSource.TRIG_NORMAL:
                            m_PRTABLTopIntensityTR = m_PRTABLTopIntensity;
                            break;

                        case (int)TriggerSource.BL_NORMAL:
                            m_PRTABLTopIntensityBL = m_PRTABLTopIntensity;
                            break;
                    }

                    // The new value is sent to the light immediately, whatever the trigger source.
                    LEDI_Control.SetIntensity(LightSourceCode.ABLTop, Convert.ToByte(m_PRTABLTopIntensity));
                }
            }
            else
            {
                // Text that does not parse (empty, or not a number) leaves the field at 0 from
                // TryParse, so it is restored from the stored SMPRT value. The text box itself is
                // left as typed.
                m_PRTABLTopIntensity = SMPRT.PRTABLTopIntensity;
            }
        }

        /// <summary>
        /// Writing the text raises txbPRTABLTop_TextChanged, and that handler applies the value to
        /// the light.
        /// </summary>
        private void trbPRTABLTop_Scroll(object sender, EventArgs e)
        {
            this.txbPRTABLTop.Text = trbPRTABLTop.Value.ToString();
        }
        #endregion Top

        #region Right

        /// <summary>
        /// Same flow as the top handler, for the right ABL: parse, check 0–255, sync the trackbar,
        /// store per trigger source and send.
        /// </summary>
        private void txbPRTABLRight_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(txbPRTABLRight.Text, out m_PRTABLRightIntensity))
            {
                if (m_PRTABLRightIntensity >= 0 && m_PRTABLRightIntensity <= 255)
                {
                    trbPRTABLRight.Value = m_PRTABLRightIntensity;

                    switch (SMPRT.nCurTrg)
                    {
                        case (int)TriggerSource.NORMAL:
                            m_PRTABLRightIntensityNormal = m_PRTABLRightIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_2ND:
                            m_PRTABLRightIntensity2nd = m_PRTABLRightIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_5_STROKE:
                            m_PRTABLRightIntensity5S = m_PRTABLRightIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_COLLET:
                            m_PRTABLRightIntensityCollet = m_PRTABLRightIntensity;
                            break;

                        case (int)TriggerSource.TRIG_NORMAL:
                            m_PRTABLRightIntensityTR = m_PRTABLRightIntensity;
                            break;

                        case (int)TriggerSource.BL_NORMAL:
                            m_PRTABLRightIntensityBL = m_PRTABLRightIntensity;
                            break;
                    }

                    // The right light is sent the value straight away. Out-of-range text never
                    // gets here.
                    LEDI_Control.SetIntensity(LightSourceCode.ABLRight, Convert.ToByte(m_PRTABLRightIntensity));
                }
            }
            else
            {
                // Unparsable text falls back to the stored SMPRT right intensity.
                m_PRTABLRightIntensity = SMPRT.PRTABLRightIntensity;
            }
        }

        /// <summary>
        /// The text box is updated and its TextChanged handler applies the value.
        /// </summary>
        private void trbPRTABLRight_Scroll(object sender, EventArgs e)
        {
            this.txbPRTABLRight.Text = trbPRTABLRight.Value.ToString();
        }
        #endregion Right

        #region Bottom

        /// <summary>
        /// Same flow as the top handler, for the bottom ABL.
        /// </summary>
        private void txbPRTABLBottom_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(txbPRTABLBottom.Text, out m_PRTABLBottomIntensity))
            {
                if (m_PRTABLBottomIntensity >= 0 && m_PRTABLBottomIntensity <= 255)
                {
                    trbPRTABLBottom.Value = m_PRTABLBottomIntensity;

                    switch (SMPRT.nCurTrg)
                    {
                        case (int)TriggerSource.NORMAL:
                            m_PRTABLBottomIntensityNormal = m_PRTABLBottomIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_2ND:
                            m_PRTABLBottomIntensity2nd = m_PRTABLBottomIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_5_STROKE:
                            m_PRTABLBottomIntensity5S = m_PRTABLBottomIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_COLLET:
                            m_PRTABLBottomIntensityCollet = m_PRTABLBottomIntensity;
                            break;

                        case (int)TriggerSource.TRIG_NORMAL:
                            m_PRTABLBottomIntensityTR = m_PRTABLBottomIntensity;
                            break;

                        case (int)TriggerSource.BL_NORMAL:
                            m_PRTABLBottomIntensityBL = m_PRTABLBottomIntensity;
                            break;
                    }

                    // The bottom light is sent the validated 0–255 value.
                    LEDI_Control.SetIntensity(LightSourceCode.ABLBottom, Convert.ToByte(m_PRTABLBottomIntensity));
                }
            }
            else
            {
                // Unparsable text falls back to the stored SMPRT bottom intensity.
                m_PRTABLBottomIntensity = SMPRT.PRTABLBottomIntensity;
            }
        }

        /// <summary>
        /// The text box is updated and its TextChanged handler applies the value.
        /// </summary>
        private void trbPRTABLBottom_Scroll(object sender, EventArgs e)
        {
            this.txbPRTABLBottom.Text = trbPRTABLBottom.Value.ToString();
        }
        #endregion Bottom

        #region Left

        /// <summary>
        /// Same flow as the top handler, for the left ABL.
        /// </summary>
        private void txbPRTABLLeft_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(txbPRTABLLeft.Text, out m_PRTABLLeftIntensity))
            {
                if (m_PRTABLLeftIntensity >= 0 && m_PRTABLLeftIntensity <= 255)
                {
                    trbPRTABLLeft.Value = m_PRTABLLeftIntensity;

                    switch (SMPRT.nCurTrg)
                    {
                        case (int)TriggerSource.NORMAL:
                            m_PRTABLLeftIntensityNormal = m_PRTABLLeftIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_2ND:
                            m_PRTABLLeftIntensity2nd = m_PRTABLLeftIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_5_STROKE:
                            m_PRTABLLeftIntensity5S = m_PRTABLLeftIntensity;
                            break;

                        case (int)TriggerSource.NORMAL_COLLET:
                            m_PRTABLLeftIntensityCollet = m_PRTABLLeftIntensity;
                            break;

                        case (int)TriggerSource.TRIG_NORMAL:
                            m_PRTABLLeftIntensityTR = m_PRTABLLeftIntensity;
                            break;

                        case (int)TriggerSource.BL_NORMAL:
                            m_PRTABLLeftIntensityBL = m_PRTABLLeftIntensity;
                            break;
                    }

                    // The left light is sent the validated 0–255 value.
                    LEDI_Control.SetIntensity(LightSourceCode.ABLLeft, Convert.ToByte(m_PRTABLLeftIntensity));
                }
            }
            else
            {
                // Unparsable text falls back to the stored SMPRT left intensity.
                m_PRTABLLeftIntensity = SMPRT.PRTABLLeftIntensity;
            }
        }

        /// <summary>
        /// The text box is updated and its TextChanged handler applies the value.
        /// </summary>
        private void trbPRTABLLeft_Scroll(object sender, EventArgs e)
        {
            this.txbPRTABLLeft.Text = trbPRTABLLeft.Value.ToString();
        }
        #endregion Left

        #region ABL Top (Plus Minus)

        /// <summary>
        /// Raises IsPlusABLTop while the button is held (MouseUp clears it) and applies one step at
        /// once.
        /// </summary>
        private void ABLTopPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusABLTop = true;
            PlusABLTop();
        }

        private void PlusABLTop()
        {
            // temp is a field shared by all the plus and minus step methods, and each step is
            // nReferenceValue.
            temp = trbPRTABLTop.Value + nReferenceValue;
            // This check amounts to "temp below Maximum". A step that would reach or pass the
            // maximum is skipped, not clamped. For example, Value 250, step 5 and Maximum 255 give
            // 255, so nothing changes.
            if (!((temp == trbPRTABLTop.Maximum) || (temp >= trbPRTABLTop.Maximum)))
            {
                this.trbPRTABLTop.Value = temp;
                // Writing the text runs txbPRTABLTop_TextChanged, which stores the value and sends
                // it to the light.
                this.txbPRTABLTop.Text = this.trbPRTABLTop.Value.ToString();
            }
        }

        private void ABLTopPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusABLTop = false;
        }
        #endregion ABL Top (Plus Minus)

        #region ABL Right (Plus Minus)

        /// <summary>
        /// Right-light version of the plus step: it sets IsPlusABLRight until MouseUp and applies
        /// one step.
        /// </summary>
        private void ABLRightPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusABLRight = true;
            PlusABLRight();
        }

        private void PlusABLRight()
        {
            temp = trbPRTABLRight.Value + nReferenceValue;
            // The step is applied only if the result stays strictly below Maximum. Otherwise the
            // value is left unchanged.
            if (!((temp == trbPRTABLRight.Maximum) || (temp >= trbPRTABLRight.Maximum)))
            {
                this.trbPRTABLRight.Value = temp;
                this.txbPRTABLRight.Text = this.trbPRTABLRight.Value.ToString();
            }
        }

        private void ABLRightPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusABLRight = false;
        }
        #endregion ABL Right (Plus Minus)

        #region ABL Bottom (Plus Minus)

        /// <summary>
        /// Bottom-light version of the plus step: it sets IsPlusABLBottom until MouseUp and applies
        /// one step.
        /// </summary>
        private void ABLBottomPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusABLBottom = true;
            PlusABLBottom();
        }

        private void PlusABLBottom()
        {
            temp = trbPRTABLBottom.Value + nReferenceValue;
            // The step is applied only if the result stays strictly below Maximum.
            if (!((temp == trbPRTABLBottom.Maximum) || (temp >= trbPRTABLBottom.Maximum)))
            {
                this.trbPRTABLBottom.Value = temp;
                this.txbPRTABLBottom.Text = this.trbPRTABLBottom.Value.ToString();
            }
        }

        private void ABLBottomPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusABLBottom = false;
        }
        #endregion ABL Bottom (Plus Minus)

        #region ABL Left (Plus Minus)

        /// <summary>
        /// Left-light version of the plus step: it sets IsPlusABLLeft until MouseUp and applies one
        /// step.
        /// </summary>
        private void ABLLeftPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusABLLeft = true;
            PlusABLLeft();
        }

        private void PlusABLLeft()
        {
            temp = trbPRTABLLeft.Value + nReferenceValue;
            // The step is applied only if the result stays strictly below Maximum.
            if (!((temp == trbPRTABLLeft.Maximum) || (temp >= trbPRTABLLeft.Maximum)))
            {
                this.trbPRTABLLeft.Value = temp;
                this.txbPRTABLLeft.Text = this.trbPRTABLLeft.Value.ToString();
            }
        }

        private void ABLLeftPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusABLLeft = false;
        }
        #endregion ABL Left (Plus Minus)

        #region ABL Top (Plus Minus)

        /// <summary>
        /// Raises IsMinusABLTop while the button is held (MouseUp clears it) and applies one
        /// downward step at once.
        /// </summary>
        private void ABLTopMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusABLTop = true;
            MinusABLTop();
        }

        private void MinusABLTop()
        {
            temp = trbPRTABLTop.Value - nReferenceValue;
            // This check amounts to "temp above Minimum". For example, with Minimum 0 and step 5,
            // a value of 5 or less does not change, so the trackbar never reaches Minimum through
            // this button.
            if (!((temp == trbPRTABLTop.Minimum) || (temp <= trbPRTABLTop.Minimum)))
            {
                this.trbPRTABLTop.Value = temp;
                this.txbPRTABLTop.Text = this.trbPRTABLTop.Value.ToString();
            }
        }

        private void ABLTopMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusABLTop = false;
        }
        #endregion ABL Top (Plus Minus)

        #region ABL Right (Plus Minus)

        /// <summary>
        /// Right-light version of the minus step: it sets IsMinusABLRight until MouseUp.
        /// </summary>
        private void ABLRightMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusABLRight = true;
            MinusABLRight();
        }

        private void MinusABLRight()
        {
            temp = trbPRTABLRight.Value - nReferenceValue;
            // The step is applied only if the result stays strictly above Minimum.
            if (!((temp == trbPRTABLRight.Minimum) || (temp <= trbPRTABLRight.Minimum)))
            {
                this.trbPRTABLRight.Value = temp;
                this.txbPRTABLRight.Text = this.trbPRTABLRight.Value.ToString();
            }
        }

        private void ABLRightMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusABLRight = false;
        }
        #endregion ABL Right (Plus Minus)

        #region ABL Bottom (Plus Minus)

        /// <summary>
        /// Bottom-light version of the minus step: it sets IsMinusABLBottom until MouseUp.
        /// </summary>
        private void ABLBottomMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusABLBottom = true;
            MinusABLBottom();
        }

        private void MinusABLBottom()
        {
            temp = trbPRTABLBottom.Value - nReferenceValue;
            // The step is applied only if the result stays strictly above Minimum.
            if (!((temp == trbPRTABLBottom.Minimum) || (temp <= trbPRTABLBottom.Minimum)))
            {
                this.trbPRTABLBottom.Value = temp;
                this.txbPRTABLBottom.Text = this.trbPRTABLBottom.Value.ToString();
            }
        }

        private void ABLBottomMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusABLBottom = false;
        }
        #endregion ABL Bottom (Plus Minus)

        #region ABL Left (Plus Minus)

        /// <summary>
        /// Left-light version of the minus step: it sets IsMinusABLLeft until MouseUp.
        /// </summary>
        private void ABLLeftMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusABLLeft = true;
            MinusABLLeft();
        }

        private void MinusABLLeft()
        {
            temp = trbPRTABLLeft.Value - nReferenceValue;
            // The step is applied only if the result stays strictly above Minimum.
            if (!((temp == trbPRTABLLeft.Minimum) || (temp <= trbPRTABLLeft.Minimum)))
            {
                this.trbPRTABLLeft.Value = temp;
                this.txbPRTABLLeft.Text = this.trbPRTABLLeft.Value.ToString();
            }
        }

        private void ABLLeftMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusABLLeft = false;
        }
        #endregion ABL Left (Plus Minus)

        /// <summary>
        /// Shows the angle-bar-light panel and labels its two intensity rows by the flip setting.
        /// </summary>
        private void AngleBarLightBtn_Click(object sender, EventArgs e)
        {
            AngleBarLightGB.Show();
            AngleBarLightGB.BringToFront();

            // When IsNonFlip is false, label120 is captioned Right and label132 Left. Otherwise
            // the two captions are swapped.
            if (SMMain.IsNonFlip == false)
            {
                label120.Text = "Angle Bar Light Right Intensity";
                label132.Text = "Angle Bar Light Left Intensity";
            }
            else
            {
                label120.Text = "Angle Bar Light Left Intensity";
                label132.Text = "Angle Bar Light Right Intensity";
            }
        }

        /// <summary>
        /// Returns from the angle-bar-light panel to the bar-light panel.
        /// </summary>
        private void BackToBarLightBtn_Click(object sender, EventArgs e)
        {
            BarLightGB.Show();
            BarLightGB.BringToFront();
        }

        /// <summary>
        /// Never returns. On each pass it handles four request flags in turn (normal, backlight,
        /// trigger and bump). For each raised flag it sends bar lights 1–4, each only if SMMain
        /// marks it on, the intensity set stored for that mode.
        /// </summary>
        private void LEDi_Port1Start()
        {
            while (true)
            {
                if (SMPRT.IsSetLICNormalPort1)
                {
                    try
                    {
                        if (SMMain.IsPRT1BL1ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight1, Convert.ToByte(SMPRT.PRTBL1Intensity));

                        if (SMMain.IsPRT1BL2ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight2, Convert.ToByte(SMPRT.PRTBL2Intensity));

                        if (SMMain.IsPRT1BL3ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight3, Convert.ToByte(SMPRT.PRTBL3Intensity));

                        if (SMMain.IsPRT1BL4ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight4, Convert.ToByte(SMPRT.PRTBL4Intensity));

                        // The flag is cleared only after every send in the group succeeds. If a
                        // send or byte conversion throws, the exception is discarded, the flag
                        // stays set, and the whole group is sent again on the next pass.
                        SMPRT.IsSetLICNormalPort1 = false;
                    }
                    catch (Exception)
                    { }
                }

                #region BackLight
                // The backlight request sends the BL intensity set, and its flag is cleared only
                // on success.
                if (SMPRT.IsSetLICBLPort1)
                {
                    try
                    {
                        if (SMMain.IsPRT1BL1ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight1, Convert.ToByte(SMPRT.PRTBL1IntensityBL));

                        if (SMMain.IsPRT1BL2ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight2, Convert.ToByte(SMPRT.PRTBL2IntensityBL));

                        if (SMMain.IsPRT1BL3ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight3, Convert.ToByte(SMPRT.PRTBL3IntensityBL));

                        if (SMMain.IsPRT1BL4ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight4, Convert.ToByte(SMPRT.PRTBL4IntensityBL));

                        SMPRT.IsSetLICBLPort1 = false;
                    }
                    catch (Exception)
                    { }
                }
                #endregion BackLight

                #region Trigger
                // The trigger request sends the TR intensity set to the same four bar lights.
                if (SMPRT.IsSetLICTRPort1)
                {
                    try
                    {
                        if (SMMain.IsPRT1BL1ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight1, Convert.ToByte(SMPRT.PRTBL1IntensityTR));

                        if (SMMain.IsPRT1BL2ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight2, Convert.ToByte(SMPRT.PRTBL2IntensityTR));

                        if (SMMain.IsPRT1BL3ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight3, Convert.ToByte(SMPRT.PRTBL3IntensityTR));

                        if (SMMain.IsPRT1BL4ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight4, Convert.ToByte(SMPRT.PRTBL4IntensityTR));

                        SMPRT.IsSetLICTRPort1 = false;
                    }
                    catch (Exception)
                    { }
                }
                #endregion Trigger

                #region 2nd
                // The bump request flag sends the 2nd intensity set.
                if (SMPRT.IsSetLICBumpPort1)
                {
                    try
                    {
                        if (SMMain.IsPRT1BL1ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight1, Convert.ToByte(SMPRT.PRTBL1Intensity2nd));

                        if (SMMain.IsPRT1BL2ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight2, Convert.ToByte(SMPRT.PRTBL2Intensity2nd));

                        if (SMMain.IsPRT1BL3ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight3, Convert.ToByte(SMPRT.PRTBL3Intensity2nd));

                        if (SMMain.IsPRT1BL4ON)
                            VisionCommon.LEDI_Control.SetIntensityPort1(LightSourceCode.Four_in_1BarLight4, Convert.ToByte(SMPRT.PRTBL4Intensity2nd));

                        SMPRT.IsSetLICBumpPort1 = false;
                    }
                    catch (Exception)
                    { }
                }
                #endregion 2nd

                // Waits about 1 ms between passes, so a raised flag is picked up on the next pass.
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Same polling scheme as LEDi_Port1Start, for the four ABL lights on port 11. Each light
        /// is sent only when its SMMain on flag is set.
        /// </summary>
        private void LEDi_Port11Start()
        {
            while (true)
            {
                if (SMPRT.IsSetLICNormalPort11)
                {
                    try
                    {
                        if (SMMain.IsPRTABLTopON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLTop, Convert.ToByte(SMPRT.PRTABLTopIntensity));

                        if (SMMain.IsPRTABLRightON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLRight, Convert.ToByte(SMPRT.PRTABLRightIntensity));

                        if (SMMain.IsPRTABLBottomON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLBottom, Convert.ToByte(SMPRT.PRTABLBottomIntensity));

                        if (SMMain.IsPRTABLLeftON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLLeft, Convert.ToByte(SMPRT.PRTABLLeftIntensity));

                        // Cleared only after all sends succeed, so a failed group is retried on
                        // the next pass.
                        SMPRT.IsSetLICNormalPort11 = false;
                    }
                    catch (Exception)
                    { }
                }

                #region BackLight
                // The backlight request sends the BL ABL intensities.
                if (SMPRT.IsSetLICBLPort11)
                {
                    try
                    {
                        if (SMMain.IsPRTABLTopON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLTop, Convert.ToByte(SMPRT.PRTABLTopIntensityBL));

                        if (SMMain.IsPRTABLRightON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLRight, Convert.ToByte(SMPRT.PRTABLRightIntensityBL));

                        if (SMMain.IsPRTABLBottomON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLBottom, Convert.ToByte(SMPRT.PRTABLBottomIntensityBL));

                        if (SMMain.IsPRTABLLeftON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLLeft, Convert.ToByte(SMPRT.PRTABLLeftIntensityBL));

                        SMPRT.IsSetLICBLPort11 = false;

                    }
                    catch (Exception)
                    { }
                }

                #endregion BackLight

                #region Trigger
                // The trigger request sends the TR ABL intensities.
                if (SMPRT.IsSetLICTRPort11)
                {
                    try
                    {
                        if (SMMain.IsPRTABLTopON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLTop, Convert.ToByte(SMPRT.PRTABLTopIntensityTR));

                        if (SMMain.IsPRTABLRightON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLRight, Convert.ToByte(SMPRT.PRTABLRightIntensityTR));

                        if (SMMain.IsPRTABLBottomON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLBottom, Convert.ToByte(SMPRT.PRTABLBottomIntensityTR));

                        if (SMMain.IsPRTABLLeftON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLLeft, Convert.ToByte(SMPRT.PRTABLLeftIntensityTR));

                        SMPRT.IsSetLICTRPort11 = false;
                    }
                    catch (Exception)
                    { }
                }
                #endregion Trigger

                #region 2nd
                // The bump request flag sends the 2nd ABL intensities.
                if (SMPRT.IsSetLICBumpPort11)
                {
                    try
                    {
                        if (SMMain.IsPRTABLTopON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLTop, Convert.ToByte(SMPRT.PRTABLTopIntensity2nd));

                        if (SMMain.IsPRTABLRightON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLRight, Convert.ToByte(SMPRT.PRTABLRightIntensity2nd));

                        if (SMMain.IsPRTABLBottomON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLBottom, Convert.ToByte(SMPRT.PRTABLBottomIntensity2nd));

                        if (SMMain.IsPRTABLLeftON)
                            VisionCommon.LEDI_Control.SetIntensityPort11(LightSourceCode.ABLLeft, Convert.ToByte(SMPRT.PRTABLLeftIntensity2nd));

                        SMPRT.IsSetLICBumpPort11 = false;
                    }
                    catch (Exception)
                    { }
                }
                #endregion 2nd

                // Waits about 1 ms between passes. The loop has no exit.
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Never returns. It runs a full garbage collection each time IsStartGCCollect is raised
        /// and checks the flag again every 1 ms.
        /// </summary>
        private void GCCollect_Start()
        {
            while (true)
            {
                if (IsStartGCCollect)
                {
                    try
                    {
                        // The flag is cleared before collecting, so a request raised during the
                        // collection is not lost and causes one more collection on the next pass.
                        IsStartGCCollect = false;
                        System.GC.Collect();
                    }
                    catch (Exception err)
                    {
                        // A failure is logged under "PRTForm" and the loop keeps running.
                        ExceptionLog.Append("PRTForm", err.ToString());
                    }
                }
                System.Threading.Thread.Sleep(1);
            }
        }

        #region Offset

        #region check box
        /// <summary>
        /// Mirrors the checkbox into SMPRT.IsCheckOffset, and lets the X and Y offset limits be
        /// edited only while offset checking is on.
        /// </summary>
        private void OffsetChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OffsetChkBox.Checked)
            {
                SMPRT.IsCheckOffset = true;
                this.SetOffsetXTxtBox.Enabled = this.SetOffsetYTxtBox.Enabled = true;
            }
            else
            {
                SMPRT.IsCheckOffset = false;
                this.SetOffsetXTxtBox.Enabled = this.SetOffsetYTxtBox.Enabled = false;
            }
        }
        #endregion check box
        #endregion Offset
    }
}
