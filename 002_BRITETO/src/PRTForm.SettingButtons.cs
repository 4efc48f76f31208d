/*
 * Event handlers for the PRT settings form: switching between setting pages, the second
 * contamination criteria check boxes, the calibration ROI sizes, calibration dot-grid
 * verification, and press-and-hold stepping of camera, PRT, zoom, focus and light trackbars. Each
 * hold button works as a pair: MouseDown sets an Is… flag and takes one step, and MouseUp clears
 * the flag. While a flag is set, TBTimer_Tick repeats that step and then sleeps for nSpeedValue
 * milliseconds. Every step adds or subtracts nReferenceValue, which comes from
 * IncrementValueTxtBox, and uses the shared field temp as scratch. Zoom and focus only move their
 * trackbars while held, and write the final position to the lens motor controller on release.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Common;
using Euresys.Open_eVision_2_8;
using Navitar;
using VisionCommon;
using VisionCommon.Interface;


namespace BRITETO
{
    /// <summary>
    ///  PRT Equipment Control
    /// </summary>
    /// 
    public partial class PRTForm : Form, IVisionModule
    {
        // Lens motor controller registers for the zoom and focus target positions
        private const uint ZoomTargetRegister = 16u;
        /// <summary>
        /// Both registers are passed to Write, with the trackbar value, only from the zoom and
        /// focus MouseUp handlers.
        /// </summary>
        private const uint FocusTargetRegister = 32u;

        #region private botton event
        /// <summary>
        /// Catch the check change of the second contamination length, width and area criteria;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContamLength2ndChkBox_CheckedChanged(object sender, EventArgs e)
        {
            //For UI
            ContamArea2ndChkBox.Enabled = ContamWidth2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            // Each of the three criteria boxes is enabled only while at least one of the other two
            // is checked, so the user cannot uncheck the last remaining criterion. For example,
            // with only length and area checked, width stays enabled, and area and length stay
            // enabled through each other.
            ContamWidth2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            ContamLength2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamWidth2ndChkBox.Checked;
            // When area and width are both off, length is forced on and locked, so at least one
            // criterion is always active after this handler.
            if ((!ContamArea2ndChkBox.Checked) && (!ContamWidth2ndChkBox.Checked))
            {
                // Setting Checked here can raise CheckedChanged again if the box was unchecked;
                // the second pass finds the same state and ends the same way.
                ContamLength2ndChkBox.Checked = true;
                ContamLength2ndChkBox.Enabled = false;
            }
            // The length threshold box is editable only while the length criterion is checked.
            SetContamLength2ndTxtBox.Enabled = ContamLength2ndChkBox.Checked;
        }

        private void PUHOffsetTSbtn_Click(object sender, EventArgs e)
        {
            // The flag's current value is kept so the last line of the handler can put it back.
            m_IsPreviousPUHOffset = SMPRT.IsCheckPUHOffset;

            SMPRT.IsCheckPUHOffset = true;

            SMPRT.IsCheckPUHOffset = false;

            SMPRT.IsCheckPUHOffset = m_IsPreviousPUHOffset;
        }

        private void btnCalVerifaction_Click(object sender, EventArgs e)
        {
            // Array.Clear zeroes the old built and gridded points but keeps the arrays and their
            // lengths.
            if (m_BuildedPoints != null) Array.Clear(m_BuildedPoints, 0, m_BuildedPoints.Length);

            if (m_VPPRT.GriddedPoints != null) Array.Clear(m_VPPRT.GriddedPoints, 0, m_VPPRT.GriddedPoints.Length);

            float srcW = m_VPPRT.Calibration.PixelWidth_um;
            float srcH = m_VPPRT.Calibration.PixelHeight_um;

            // One dot pitch from the combo box is used for both X and Y, so the grid is taken as
            // square. A missing pitch or area that is not a number is reported and nothing runs.
            double dDotPitch;
            Int32 nMinArea, nMaxArea;
            // All four inputs must parse before any calibration setting is changed. The handler
            // returns at the first failure and leaves the previous settings in place.
            if (cbbDotPitch.SelectedItem == null
                || !double.TryParse(cbbDotPitch.SelectedItem.ToString(), out dDotPitch)
                || !Int32.TryParse(MinimumTxtBox.Text, out nMinArea)
                || !Int32.TryParse(MaximumTxtBox.Text, out nMaxArea))
            {
                MessageBox.Show("Please select a dot pitch and key in numbers for the minimum and maximum area.");
                return;
            }
            // The pitch, area limits, search ROI, image and dot ROI are all set before
            // CalVerification runs. The dot ROI is taken from TrainROI, which the Dot ROI text
            // boxes resize.
            m_VPPRT.Calibration.SetGridPitchX(dDotPitch);
            m_VPPRT.Calibration.SetGridPitchY(dDotPitch);
            m_VPPRT.Calibration.SetMinArea(nMinArea);
            m_VPPRT.Calibration.SetMaxArea(nMaxArea);
            m_VPPRT.Calibration.SearchROI = m_VPPRT.CalibrationSearchROI;
            m_VPPRT.Calibration.SetImage(m_VPPRT.bwCalibration);
            m_VPPRT.Calibration.DotROI = m_VPPRT.TrainROI;

            // CalVerification returns the dot positions it found in the calibration image as
            // PointF values.
            PointF[] points = m_VPPRT.Calibration.CalVerification();

            // BuildCoordinates turns the found points into a grid and fills PitchX, PitchY,
            // HorAngle, VerAngle and OriPoint through ref. When it returns null, nothing is drawn
            // and no dialog opens.
            m_BuildedPoints = CoordinateBuilder.BuildCoordinates(points, points.Length, ref PitchX, ref PitchY, ref HorAngle, ref VerAngle, ref OriPoint);

            if (m_BuildedPoints != null)
            {
                // The image is redrawn first so the pitch overlay drawn by RedrawPitch sits on a
                // fresh picture. GriddedPoints must be assigned before RedrawPitch draws from it.
                m_VPPRT.Redraw(m_gRedraw);
                m_VPPRT.GriddedPoints = m_BuildedPoints;
                m_VPPRT.RedrawPitch(m_gRedraw);
                // This flag records that the calibration pitch grid is now on screen.
                m_IsShowCalPitchGrid = true;

                // The raw found points are cleared once the grid has been built from them.
                if (points != null) Array.Clear(points, 0, points.Length);

                // The dialog receives the built grid together with the pixel size in micrometres,
                // so it can report pitches in physical units. ShowDialog blocks this form until
                // the dialog is closed.
                PitchResultForm displayPitchForm = new PitchResultForm(m_BuildedPoints, 
                    new SizeF(m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um),
                    VisionCode.PRT);
                displayPitchForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Catch dot roi width change event and update trainroi width
        /// </summary>
        private void DotROIWidthTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            // Text that does not parse, such as an empty box during typing, is ignored and the ROI
            // keeps its size. The origin and height are passed back unchanged, so only the width
            // moves.
            if (Int32.TryParse(DotROIWidthTxtBox.Text, out nTemp))
            {
                m_VPPRT.TrainROI.SetPlacement(m_VPPRT.TrainROI.OrgX, m_VPPRT.TrainROI.OrgY, nTemp, m_VPPRT.TrainROI.Height);
                // IsUpdateUI is raised only after a size has been accepted.
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Catch dot roi length change event and update trainroi length
        /// </summary>
        private void DotROILengthTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            // Same rule as the width box: the origin and width are kept and only the height takes
            // the parsed value.
            if (Int32.TryParse(DotROILengthTxtBox.Text, out nTemp))
            {
                m_VPPRT.TrainROI.SetPlacement(m_VPPRT.TrainROI.OrgX, m_VPPRT.TrainROI.OrgY, m_VPPRT.TrainROI.Width, nTemp);
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Catch sroi width change event and update calibration search roi width
        /// </summary>
        private void SROIWidthTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            // The calibration search ROI keeps its origin and height, and only its width changes.
            // The handler in btnCalVerifaction_Click copies this ROI into the calibration as
            // SearchROI.
            if (Int32.TryParse(SROIWidthTxtBox.Text, out nTemp))
            {
                m_VPPRT.CalibrationSearchROI.SetPlacement(m_VPPRT.CalibrationSearchROI.OrgX, m_VPPRT.CalibrationSearchROI.OrgY, nTemp, m_VPPRT.CalibrationSearchROI.Height);
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Catch sroi length change event and update calibration search roi length
        /// </summary>
        private void SROILengthTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            // Only the height of the search ROI changes; text that does not parse leaves it as it
            // was.
            if (Int32.TryParse(SROILengthTxtBox.Text, out nTemp))
            {
                m_VPPRT.CalibrationSearchROI.SetPlacement(m_VPPRT.CalibrationSearchROI.OrgX, m_VPPRT.CalibrationSearchROI.OrgY, m_VPPRT.CalibrationSearchROI.Width, nTemp);
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// PRT Main Settings Button event;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainSetting_Click(object sender, EventArgs e)
        {
            // The active page's button is disabled as a marker, and the other four page buttons
            // are enabled. Only one of gbSettings and ContaminationGB is visible at a time.
            btnMainSetting.Enabled = false;
            btnContamSetting.Enabled = btnSettingSubROIs.Enabled = GoChipSettingBtn.Enabled = FiveSSettingBtn.Enabled = true;

            gbSettings.Visible = true;
            ContaminationGB.Visible = false;
        }

        /// <summary>
        /// PRT Contamination Setting Button event;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnContamSetting_Click(object sender, EventArgs e)
        {
            // This is the mirror of the main settings page: its own button is disabled, the rest
            // are enabled, and the contamination group is shown in place of gbSettings.
            btnContamSetting.Enabled = false;
            btnMainSetting.Enabled = btnSettingSubROIs.Enabled = GoChipSettingBtn.Enabled = FiveSSettingBtn.Enabled = true;

            gbSettings.Visible = false;
            ContaminationGB.Visible = true;
        }       

        /// <summary>
        /// Catch increment value change event and update increment value
        /// </summary>
        private void IncrementValueTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            if (Int32.TryParse(IncrementValueTxtBox.Text, out nTemp))
            {
                // Accepted values are 0 and above. A negative entry shows a message and resets the
                // box to "1". That raises TextChanged again, which sets nReferenceValue to 1.
                if (nTemp >= 0)
                    nReferenceValue = nTemp;
                else
                {
                    MessageBox.Show("Please key in a positive number.");
                    IncrementValueTxtBox.Text = "1";
                }
            }
        }

        private void SpeedTxtBox_TextChanged(object sender, EventArgs e)
        {
            Int32 nTemp = 0;
            if (Int32.TryParse(SpeedTxtBox.Text, out nTemp))
            {
                // The speed must be at least 1, because TBTimer_Tick sleeps for nSpeedValue
                // milliseconds on each tick. Zero or a negative value resets the box to "1", and
                // the re-raised TextChanged stores 1.
                if (nTemp > 0)
                    nSpeedValue = nTemp;
                else
                {
                    MessageBox.Show("Please key in a number more than 0(zero) for Speed setting.");
                    SpeedTxtBox.Text = "1";
                }
            }
        }
        #endregion

        #region CCD setting
        /// <summary>
        /// Plus shutter
        /// </summary>    
        private void ShutterPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // One step is taken right away on press; TBTimer_Tick repeats it for as long as
            // IsPlusShutter stays true.
            IsPlusShutter = true;
            PlusShutter();
        }

        /// <summary>
        /// Stop plus shutter
        /// </summary>    
        private void ShutterPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusShutter = false;
        }

        private void PlusShutter()
        {
            // temp is a form field shared by every stepping method, so it only holds meaning
            // inside the current step.
            temp = ShutterTrackBar.Value + nReferenceValue;

            // A step that would reach or pass Maximum is refused and the value stays put. The
            // trackbar therefore never reaches its maximum through these buttons, and Value is
            // never set out of range. Example: Value 95, step 10, Maximum 100 gives temp 105, so
            // the method returns with Value still 95.
            if (temp == ShutterTrackBar.Maximum || temp >= ShutterTrackBar.Maximum)
                return;

            ShutterTrackBar.Value = temp;
            // The text box is updated from the trackbar so the two always show the same number
            // after a step.
            ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();
        }

        /// <summary>
        /// Minus shutter
        /// </summary>    
        private void ShutterMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusShutter = true;
            MinusShutter();
        }

        private void ShutterMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusShutter = false;
        }

        private void MinusShutter()
        {
            // A step that would land on or below Minimum is refused. Example: Value 3, step 5,
            // Minimum 0 gives -2, so Value stays 3.
            temp = ShutterTrackBar.Value - nReferenceValue;

            if (temp == ShutterTrackBar.Minimum || temp <= ShutterTrackBar.Minimum)
                return;  

            ShutterTrackBar.Value = temp;
            ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();
        }

        /// <summary>
        /// Plus Gain
        /// </summary>    
        private void GainPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The gain buttons follow the same pattern as the shutter buttons: one step on press,
            // repeats from the timer while held, stop on release.
            IsPlusGain = true;
            PlusGain();           
        }

        private void GainPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusGain = false;
        }

        /// <summary>
        /// Plus gain for CCD window
        /// </summary>
        private void PlusGain()
        {
            temp = GainTrackBar.Value + nReferenceValue;

            // The same bound rule as the shutter applies: gain stops one step short of
            // GainTrackBar.Maximum rather than clamping to it.
            if (temp == GainTrackBar.Maximum || temp >= GainTrackBar.Maximum)
                return;

            GainTrackBar.Value = temp;
            GainTxtBox.Text = GainTrackBar.Value.ToString();           
        }

        /// <summary>
        /// Minus gain
        /// </summary>   
        private void GainMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusGain = true;
            MinusGain();
        }        

        private void GainMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusGain = false;
        }

        private void MinusGain()
        {
            temp = GainTrackBar.Value - nReferenceValue;

            // A step reaching or passing Minimum is skipped, and GainTxtBox keeps its last value.
            if (temp == GainTrackBar.Minimum || temp <= GainTrackBar.Minimum)
                return;

            GainTrackBar.Value = temp;
            GainTxtBox.Text = GainTrackBar.Value.ToString();        
        }
        #endregion

        #region PRT Setting
        /// <summary>
        /// Plus CL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SPPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is named IsPlusCL, but TBTimer_Tick pairs it with PlusSP, so holding this
            // button repeats the trbPRTSP step.
            IsPlusCL = true;
            PlusSP();            
        }

        private void SPPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCL = false;            
        }

        private void PlusSP()
        {
            temp = trbPRTSP.Value + nReferenceValue;

            // trbPRTSP steps only while the result stays below Maximum, and txbPRTSP mirrors the
            // new value.
            if (temp == trbPRTSP.Maximum || temp >= trbPRTSP.Maximum)
                return;

            trbPRTSP.Value = temp;
            txbPRTSP.Text = trbPRTSP.Value.ToString();
        }

        /// <summary>
        /// Minus CL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SPMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // IsMinusCL drives MinusSP from the timer while this button is held.
            IsMinusCL = true;
            MinusSP();
        }

        private void SPMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCL = false;
        }

        private void MinusSP()
        {
            temp = trbPRTSP.Value - nReferenceValue;

            // A step reaching or passing Minimum is refused, and trbPRTSP keeps its value.
            if (temp == trbPRTSP.Minimum || temp <= trbPRTSP.Minimum)
                return;

            trbPRTSP.Value = temp;
            txbPRTSP.Text = trbPRTSP.Value.ToString();
        }      

        /// <summary>
        /// Plus RL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RLPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The RL buttons use their own flag pair, IsPlusRL and IsMinusRL, with the same
            // stepping rule on trbPRTRL.
            IsPlusRL = true;
            PlusRL();
        }

        private void RLPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusRL = false;
        }

        private void PlusRL()
        {
            temp = trbPRTRL.Value + nReferenceValue;

            // An increase that would reach Maximum is skipped, and txbPRTRL is left unchanged.
            if (temp == trbPRTRL.Maximum || temp >= trbPRTRL.Maximum)
                return;

            trbPRTRL.Value = temp;
            txbPRTRL.Text = trbPRTRL.Value.ToString();
        }

        /// <summary>
        /// Minus RL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RLMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusRL = true;
            MinusRL();
        }

        private void RLMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusRL = false;
        }

        private void MinusRL()
        {
            temp = trbPRTRL.Value - nReferenceValue;

            // A decrease that would reach Minimum is skipped.
            if (temp == trbPRTRL.Minimum || temp <= trbPRTRL.Minimum)
                return;

            trbPRTRL.Value = temp;
            txbPRTRL.Text = trbPRTRL.Value.ToString();
        }
        #endregion

        #region Channel Balance setting
        /// <summary>
        /// Plus Gain for Channel Balance
        /// </summary>   
        private void CBGainPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusCBGain = true;
        }

        private void CBGainPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCBGain = false;
        }        

        /// <summary>
        /// Minus Gain for Channel Balance;
        /// </summary> 
        private void CBGainMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusCBGain = true;
            MinusCBGain();
        }

        private void CBGainMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCBGain = false;
        }     

        private void MinusCBGain()
        {
        }

        /// <summary>
        /// Plus Offset for Channel Balance
        /// </summary>  
        private void CBOffsetPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusCBOffset = true;
            PlusCBOffset();
        }

        private void CBOffsetPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCBOffset = false;
        }

        private void PlusCBOffset()
        {
        }

        /// <summary>
        /// Minus Offset for Channel Balance
        /// </summary> 
        private void CBOffsetMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusCBOffset = true;
            MinusCBOffset();
        }

        private void CBOffsetMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCBOffset = false;
        }

        private void MinusCBOffset()
        {
        }

        /// <summary>
        /// Channel Balance for PRT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelBalanceBtn_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region Lens setting
        /// <summary>
        /// Plus Zoom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // While the button is held, only the trackbar and label move. The lens is not
            // commanded until MouseUp.
            IsPlusZoom = true;
            PlusMotorizedZoom();      
        }

        private void ZoomPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusZoom = false;

            // On release, the position the trackbar finally holds is sent once as the zoom target.
            // Intermediate steps taken during the hold are never written.
            temp = trbZoom.Value;

            try
            {
                // NewMotorizedBoard chooses m_motor_controlG2. Otherwise m_motor_control receives
                // the same register and value.
                if (SMMain.NewMotorizedBoard)
                    m_motor_controlG2.Write(ZoomTargetRegister, temp);
                else
                {
                    if (SMMain.IsConnectSerial)
                    {
                        m_motor_control.Write(ZoomTargetRegister, temp);
                    }
                    else
                    {
                        m_motor_control.Write(ZoomTargetRegister, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed write is only logged. The trackbar keeps its new position even though
                // the lens may not have moved there.
                SMMain.SendDebugMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Motorized Zoom Plus
        /// </summary>   
        private void PlusMotorizedZoom()
        {
            temp = trbZoom.Value + nReferenceValue;

            // The zoom trackbar stops one step short of Maximum, and ZoomLocationLbl shows the
            // position that will be sent on release.
            if (temp == trbZoom.Maximum || temp >= trbZoom.Maximum)
                return;

            trbZoom.Value = temp;
            ZoomLocationLbl.Text = trbZoom.Value.ToString();
        }

        /// <summary>
        /// Minus Zoom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusZoom = true;
            MinusMotorizedZoom();
        }

        private void ZoomMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusZoom = false;

            // As with zoom plus, the value is written once on release, to the same zoom target
            // register.
            temp = trbZoom.Value;

            try
            {
                if (SMMain.NewMotorizedBoard)
                    m_motor_controlG2.Write(ZoomTargetRegister, temp);
                else
                {
                    if (SMMain.IsConnectSerial)
                    {
                        m_motor_control.Write(ZoomTargetRegister, temp);
                    }
                    else
                    {
                        m_motor_control.Write(ZoomTargetRegister, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Write errors are sent to the debug message log, and the trackbar is not rolled
                // back.
                SMMain.SendDebugMsg(ex.ToString());
            }
        }
        /// <summary>
        /// Motorized Zoom Minus
        /// </summary>   
        private void MinusMotorizedZoom()
        {
            temp = trbZoom.Value - nReferenceValue;

            // A decrease that would reach Minimum is skipped, so the label and trackbar stay in
            // step with each other.
            if (temp == trbZoom.Minimum || temp <= trbZoom.Minimum)
                return;

            trbZoom.Value = temp;
            ZoomLocationLbl.Text = trbZoom.Value.ToString();
        }

        /// <summary>
        /// Plus Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus works like zoom: it steps locally while held and is written on release.
            IsPlusFocus = true;
            PlusMotorizedFocus();
        }

        private void FocusPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusFocus = false;

            // The final trbFocus value goes to FocusTargetRegister on whichever controller
            // NewMotorizedBoard selects.
            temp = trbFocus.Value;

            try
            {
                if (SMMain.NewMotorizedBoard)
                    m_motor_controlG2.Write(FocusTargetRegister, temp);
                else
                {
                    if (SMMain.IsConnectSerial)
                    {
                        m_motor_control.Write(FocusTargetRegister, temp);
                    }
                    else
                    {
                        m_motor_control.Write(FocusTargetRegister, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the trackbar keeps its new position.
                SMMain.SendDebugMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Motorized Focus Plus
        /// </summary>   
        private void PlusMotorizedFocus()
        {
            temp = trbFocus.Value + nReferenceValue;

            // Focus steps stop short of Maximum, and FocusLocationLbl tracks the trackbar.
            if (temp == trbFocus.Maximum || temp >= trbFocus.Maximum)
                return;

            trbFocus.Value = temp;
            FocusLocationLbl.Text = trbFocus.Value.ToString();
        }

        /// <summary>
        /// Minus Focus
        /// </summary>   
        private void FocusMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusFocus = true;
            MinusMotorizedFocus();
        }

        /// <summary>
        /// Motorized Focus Minus
        /// </summary>   
        private void FocusMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusFocus = false;

            // On release, the focus position after the last minus step is written once.
            temp = trbFocus.Value;

            try
            {
                if (SMMain.NewMotorizedBoard)
                    m_motor_controlG2.Write(FocusTargetRegister, temp);
                else
                {
                    if (SMMain.IsConnectSerial)
                    {
                        m_motor_control.Write(FocusTargetRegister, temp);
                    }
                    else
                    {
                        m_motor_control.Write(FocusTargetRegister, temp);
                    }
                }
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg(ex.ToString());
            }
        }

        private void MinusMotorizedFocus()
        {
            temp = trbFocus.Value - nReferenceValue;

            // A decrease that would reach Minimum is skipped.
            if (temp == trbFocus.Minimum || temp <= trbFocus.Minimum)
                return;

            trbFocus.Value = temp;
            FocusLocationLbl.Text = trbFocus.Value.ToString();
        }
        #endregion

        #region TimerTick Event
        /// <summary>
        /// Time Tick event
        /// </summary> 
        private void TBTimer_Tick(object sender, EventArgs e)
        {
            // CCD Setting
            if (IsPlusShutter)
            {
                // Every flag is checked on each tick. A control whose button is held moves one
                // nReferenceValue step per tick, and if both its plus and minus flags are set,
                // both steps run in the same tick.
                PlusShutter();
            }

            if (IsMinusShutter)
            {
                MinusShutter();
            }

            if (IsPlusGain)
            {
                PlusGain();
            }

            if (IsMinusGain)
            {
                MinusGain();
            }           

            // Zoom and Focus
            if (IsPlusZoom)
            {
                // Zoom and focus steps here only move the trackbars; the controller is written
                // from the MouseUp handlers.
                PlusMotorizedZoom();
            }

            if (IsMinusZoom)
            {
                MinusMotorizedZoom();
            }

            if (IsPlusFocus)
            {
                PlusMotorizedFocus();
            }

            if (IsMinusFocus)
            {
                MinusMotorizedFocus();
            }

            // PRT Condition
            if (IsPlusCL)
            {
                // The CL flags step trbPRTSP through PlusSP and MinusSP.
                PlusSP();
            }

            if (IsMinusCL)
            {
                MinusSP();
            }

            if (IsPlusRL)
            {
                PlusRL();
            }

            if (IsMinusRL)
            {
                MinusRL();
            }

            // Bar Light
            if (IsPlusBL1)
            {
                // Bar light and angle bar light steps follow the same one-step-per-tick pattern,
                // each with its own plus and minus flags.
                PlusBL1();
            }

            if (IsMinusBL1)
            {
                MinusBL1();
            }

            if (IsPlusBL2)
            {
                PlusBL2();
            }

            if (IsMinusBL2)
            {
                MinusBL2();
            }

            if (IsPlusBL3)
            {
                PlusBL3();
            }

            if (IsMinusBL3)
            {
                MinusBL3();
            }

            if (IsPlusBL4)
            {
                PlusBL4();
            }

            if (IsMinusBL4)
            {
                MinusBL4();
            }

            // Angle Bar Light
            if (IsPlusABLTop)
            {
                PlusABLTop();
            }

            if (IsMinusABLTop)
            {
                MinusABLTop();
            }

            if (IsPlusABLRight)
            {
                PlusABLRight();
            }

            if (IsMinusABLRight)
            {
                MinusABLRight();
            }

            if (IsPlusABLBottom)
            {
                PlusABLBottom();
            }

            if (IsMinusABLBottom)
            {
                MinusABLBottom();
            }

            if (IsPlusABLLeft)
            {
                PlusABLLeft();
            }

            if (IsMinusABLLeft)
            {
                MinusABLLeft();
            }

            // The pause of nSpeedValue milliseconds after all steps sets the repeat rate. Example:
            // a step of 5 and a speed of 100 move a held control about 5 units every 100 ms plus
            // the timer interval.
            Thread.Sleep(nSpeedValue);
        }
        #endregion

        #region Switch Buttons
        private void SwitchLSCSBtn_Click(object sender, EventArgs e)
        {
            // The disabled switch button marks the active panel. This view shows CNLSGB and hides
            // the lens and bar light groups.
            SwitchLSCSBtn.Enabled = false;
            SwitchMotorBtn.Enabled = true;

            LensGB.Hide();    
            BarLightGB.Hide();            
            CNLSGB.Show();
        }

        private void SwitchCBBtn_Click(object sender, EventArgs e)
        {
            // This handler enables both switch buttons and hides all three groups.
            SwitchLSCSBtn.Enabled = true;
            SwitchMotorBtn.Enabled = true;
            
            LensGB.Hide();
            BarLightGB.Hide();
            CNLSGB.Hide();            
        }

        private void SwitchMotorBtn_Click(object sender, EventArgs e)
        {
            // The motor view shows LensGB and also hides AngleBarLightGB, which the other two
            // switch handlers leave as it is.
            SwitchLSCSBtn.Enabled = true;
            SwitchMotorBtn.Enabled = false;
            AngleBarLightGB.Hide();
            LensGB.Show();            
            BarLightGB.Hide();
            CNLSGB.Hide();
        }
        #endregion
    }
}
