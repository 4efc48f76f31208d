/*
 * Handles the PRT form's operator controls: nudging the inspection crosshair, opening the BGA
 * result and bump-setting windows, previewing a crack threshold, driving the motorized zoom/focus
 * lens, learning empty pockets and reloading calibration. Each crosshair button shifts the point
 * by one pixel, saves the ROI, shows the offset from the initial crosshair in micrometres and
 * re-checks the move limits. The lens code shares the
 * ZoomState/ZoomLocation/FocusState/FocusLocation fields and the temp field.
 * ReadMotorLocationState fills the state and location fields, and HomeMotor, MoveOriginalLocation
 * and CheckZoomLocation poll them in busy-wait loops, so ConnectMotor runs homing before the
 * recipe position is checked.
 */
using Point = System.Drawing.Point;
using System;
using System.Windows.Forms;
using System.Threading;

using Euresys.Open_eVision_2_8;
using System.Drawing;
using Microsoft.VisualBasic;
using VisionCommon;
using VisionCommon.Interface;
using System.Data.Common;
using System.Drawing.Drawing2D;
using VisionCommon.BGA;
using VisionCommon.Learn;
using Navitar;

namespace BRITETO{
    public partial class PRTForm : Form, IVisionModule{

        //Key UI
        //************************************************ CROSSHAIR ************************************************//
        private void btnDown_Click(object sender, EventArgs e){
            // Y grows downward in image coordinates, so adding one pixel moves the crosshair down.
            m_VPPRT.CrosshairPoint = new PointF(m_VPPRT.CrosshairPoint.X, (m_VPPRT.CrosshairPoint.Y + 1));

            // The ROI is saved before the label is rebuilt, so the stored setting follows every
            // single-pixel step.
            SaveROI();
            // The offset is the absolute pixel distance from InitCrosshair times the calibrated
            // pixel size; e.g. 3 px right with PixelWidth_um 2.5 shows "(7.5000 μm)".
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPPRT.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.X - InitCrosshair.X) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")" + "\n\rCurrent Y      :  " + m_VPPRT.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.Y - InitCrosshair.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;

            // Re-evaluated after each move so a button is disabled as soon as its limit is
            // reached.
            CheckCrossHair();
            // Raising the flag asks the UI update cycle to redraw with the new crosshair.
            SMPRT.IsUpdateUI = true;
        }

        private void btnLeft_Click(object sender, EventArgs e){
            // One-pixel step to the left; the rest of the handler matches the Down handler.
            m_VPPRT.CrosshairPoint = new PointF((m_VPPRT.CrosshairPoint.X - 1), m_VPPRT.CrosshairPoint.Y);

            SaveROI();
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPPRT.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.X - InitCrosshair.X) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")" + "\n\rCurrent Y      :  " + m_VPPRT.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.Y - InitCrosshair.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;

            CheckCrossHair();
            SMPRT.IsUpdateUI = true;
        }

        private void btnRight_Click(object sender, EventArgs e){
            // One-pixel step to the right; the rest of the handler matches the Down handler.
            m_VPPRT.CrosshairPoint = new PointF((m_VPPRT.CrosshairPoint.X + 1), m_VPPRT.CrosshairPoint.Y);

            SaveROI();
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPPRT.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.X - InitCrosshair.X) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")" + "\n\rCurrent Y      :  " + m_VPPRT.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.Y - InitCrosshair.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;

            CheckCrossHair();
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// When the limit is enabled, each direction button is disabled once the crosshair sits 10
        /// or more pixels from the image centre on that side. With width 1024 the centre is 512, so
        /// X = 522 disables Right while Left stays enabled. When the limit is off, the buttons are
        /// left as they are.
        /// </summary>
        private void CheckCrossHair(){
            if (SMPRT.IsEnableCrossHairLimit){
                // Positive distance means the point is right of centre; at 10 px or more, further
                // right moves are blocked.
                btnRight.Enabled = (m_VPPRT.CrosshairPoint.X - m_CameralinkImageWidth / 2 >= 10) ? false : true;
                btnLeft.Enabled = (m_CameralinkImageWidth / 2 - m_VPPRT.CrosshairPoint.X >= 10) ? false : true;
                // The Y axis uses the image length as its height, so Down is blocked at 10 px or
                // more below centre.
                btnDown.Enabled = (m_VPPRT.CrosshairPoint.Y - m_CameralinkImageLength / 2 >= 10) ? false : true;
                btnUp.Enabled = (m_CameralinkImageLength / 2 - m_VPPRT.CrosshairPoint.Y >= 10) ? false : true;
            }
        }

        private void btnBGAResult_Click(object sender, EventArgs e){
            // Passes the calibrated pixel size and every check flag of the built template, so the
            // result window shows the same measurements the template enables.
            BGAResultForm showResults = new BGAResultForm(m_BGA, new SizeF(m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um), m_BGA.TempleteBuilt.IsCheckDiameter, m_BGA.TempleteBuilt.IsCheckArea, m_BGA.TempleteBuilt.IsCheckOffset, m_BGA.TempleteBuilt.IsCheckPitchX, m_BGA.TempleteBuilt.IsCheckPitchY, m_BGA.TempleteBuilt.IsCheckRoundness, m_BGA.TempleteBuilt.IsCheckExtraBump, m_BGA.TempleteBuilt.IsCheckMissingBump, m_BGA.TempleteBuilt.IsCheckWidth, m_BGA.TempleteBuilt.IsCheckLength, m_BGA.TempleteBuilt.IsCheckCoplanarity);
            // Shown modeless with this form as owner, so the operator can keep using the main
            // form.
            showResults.Show(this);
        }

        private void btnSettingBGAMain_Click(object sender, EventArgs e){
            tcSetting.SelectedTab = tpSettingMain;
        }

        private void btnSaveBGA_Click(object sender, EventArgs e){
            SaveSetting();
        }

        private void btnBumpSetting_Click(object sender, EventArgs e){
            // Resizes the calibration buffer to match the main image before the setting form
            // opens.
            m_VPPRT.bwCalibration.SetSize(m_VPPRT.bwMain.Width, m_VPPRT.bwMain.Height);

            // Any earlier setting form is disposed first, so only one instance stays open.
            if (m_BGASettingForm != null) m_BGASettingForm.Dispose();

            // The form gets the BGA settings of the currently selected template, indexed by
            // SMPRT.TemplateNo.
            m_BGASettingForm = new BGASettingForm(VisionCode.PRT, m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].BGA);
            m_BGASettingForm.Show(this);
        }

        private void CrackThresholdTxtBox_TextChanged(object sender, EventArgs e){
            // Reset first; TryParse also writes 0 on failure, so non-numeric text leaves the field
            // at 0.
            m_nSettingCrackThreshold = 0;
            // Only typed input is acted on. The scroll handler sets this box's Text in code while
            // the track bar has focus, so its own TextChanged call does nothing.
            if (CrackThresholdTxtBox.Focused)
            {
                if (Int32.TryParse(CrackThresholdTxtBox.Text, out m_nSettingCrackThreshold))
                {
                    // Values from 0 to 254 are applied. Something like "300" parses, but it is not
                    // applied and stays only in the field.
                    if (m_nSettingCrackThreshold <= 254 && m_nSettingCrackThreshold >= 0)
                    {
                        CrackThresholdTB.Value = m_nSettingCrackThreshold;
                        // Binarizes the main image into the calibration buffer at the chosen
                        // level, leaving bwMain unchanged for later previews.
                        EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)CrackThresholdTB.Value);

                        // Redraws the thresholded preview through the form's shared graphics
                        // object.
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                    }
                }
            }
        }

        private void CrackThresholdTB_Scroll(object sender, EventArgs e){
            // Applies the threshold straight from the track bar on each scroll step.
            EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)CrackThresholdTB.Value);
            // Mirrors the value into the text box. The box is not focused, so its TextChanged
            // handler does not threshold a second time.
            CrackThresholdTxtBox.Text = CrackThresholdTB.Value.ToString();

            m_VPPRT.RedrawChipThreshold(m_gRedraw);
        }

        
        //************************************************** Lens ***************************************//        
        #region Motorized Lens
        public bool ConnectMotor(){
            // The older board connects here. For the new board nothing is opened in this method;
            // its connection is made inside the read and move routines when it is found
            // disconnected.
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Connect();

                    SMMain.SendDebugMsg("USB Board PRT Serial : " + m_motor_control.PortName);
                }
                else{
                    m_motor_control.Connect();

                    SMMain.SendDebugMsg("Bump and Side Wall Motor COM : " + m_motor_control.PortName);
                    SMMain.SendDebugMsg("Bump and Side Wall Motor COM : " + m_motor_control.PortName);
                }
            }

            // Marked connected before homing, so the response checks inside HomeMotor can clear
            // the flag again if a motor does not answer.
            SMPRT.IsConnectMotor = true;

            // Runs home-then-move cycles as many times as the main setting asks; a count of 0
            // skips homing entirely.
            for (int x = 0; x < SMMain.MotorizedHomingCounter; x++){
                SMMain.SendDebugMsg("Bump and Side Wall Motorized Homing Cycle : " + (x + 1));
                
                HomeMotor();
                MoveOriginalLocation();
            }
            // Compares the motor's zoom with the recipe value and retries homing if they differ;
            // LoadEnvironment runs afterwards either way.
            CheckZoomLocation();
            LoadEnvironment();
            // Returns true whatever the homing and zoom checks found; the connection flags carry
            // the actual outcome.
            return true;
        }

        /// <summary>
        /// Reads zoom state, zoom location, focus state and focus location in that order into
        /// shared fields, pausing 10 ms after each read. Returns false when the board is
        /// disconnected. A read exception is logged and the labels then show whatever values the
        /// fields already held.
        /// </summary>
        private bool ReadMotorLocationState(){
            try{
                if (!SMMain.NewMotorizedBoard){
                    if (!SMMain.IsConnectSerial){
                        ZoomState = m_motor_control.Read(20);
                        Thread.Sleep(10);
                        ZoomLocation = m_motor_control.Read(18);
                        Thread.Sleep(10);

                        FocusState = m_motor_control.Read(36);
                        Thread.Sleep(10);
                        FocusLocation = m_motor_control.Read(34);
                        Thread.Sleep(10);
                    }
                    else{
                        ZoomState = m_motor_control.Read(20);
                        Thread.Sleep(10);
                        ZoomLocation = m_motor_control.Read(18);
                        Thread.Sleep(10);

                        FocusState = m_motor_control.Read(36);
                        Thread.Sleep(10);
                        FocusLocation = m_motor_control.Read(34);
                        Thread.Sleep(10);
                    }
                }
                else{
                    // The new board gets one reconnect attempt before reading; if that fails, the
                    // status message asks for a restart and nothing is read.
                    if (!m_motor_controlG2.Connected){
                        SMMain.SendDebugMsg("motorisied card disconnected (Re-Connect)");

                        m_motor_controlG2.Connect();

                        if (!m_motor_controlG2.Connected){
                            SMMain.SendDebugMsg("Motorisied Card Disconnected. Please Restart Software.");
                            SMMain.SendStatusMsg("Motorisied Card Disconnected. Please Restart Software.");
                            return false;
                        }
                    }

                    ZoomState = m_motor_controlG2.Read(20);
                    // Raw state readings above 5000 are shifted down by 16384; e.g. 16380 becomes
                    // -4, while 0x200 or 0xE00 pass unchanged.
                    if(ZoomState > 5000) ZoomState = ZoomState - 16384;
                    Thread.Sleep(10);
                    ZoomLocation = m_motor_controlG2.Read(18);
                    Thread.Sleep(10);

                    FocusState = m_motor_controlG2.Read(36);
                    if(FocusState > 5000) FocusState = FocusState - 16384;
                    Thread.Sleep(10);
                    FocusLocation = m_motor_controlG2.Read(34);
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex){
                SMMain.SendDebugMsg(ex.ToString());
            }

            // Labels are refreshed even after a failed read, so they can show stale values.
            ZoomReadingLbl.Text = ZoomLocation.ToString("0");
            FocusReadingLbl.Text = FocusLocation.ToString("0");

            ZoomStateLbl.Text = ZoomState.ToString("0");
            FocusStateLbl.Text = FocusState.ToString("0");


            // Connection is checked after the read, so a board lost during this call is reported
            // even though values were stored.
            if (!SMMain.NewMotorizedBoard){
                if (!m_motor_control.Connected){
                    SMMain.SendDebugMsg("motorisied card disconnected (new connection)");
                    return false;
                }
            }
            else{
                if (!m_motor_controlG2.Connected){
                    SMMain.SendDebugMsg("motorisied card disconnected");
                    return false;
                }
            }
            return true;
        }

        private bool CheckZoomResponse()
        {
            // Waits 500 ms, then judges the ZoomLocation value already in the field; this method
            // does not read the motor again.
            Thread.Sleep(500);
            // A location of exactly 0 counts as no response and clears both the zoom and the
            // overall motor flags.
            if (ZoomLocation == 0)
            {
                SMPRT.IsConnectZoomMotor = false;
                SMPRT.IsConnectMotor = false;

                SMMain.SendStatusMsg("Bump and Side Wall : Zoom Motor No Response");

            }
            else
            {
                SMPRT.IsConnectZoomMotor = true;
                // A valid zoom reading sets the overall motor flag back to true, overriding an
                // earlier false.
                SMPRT.IsConnectMotor = true;
            }

            if (ZoomLocation == 0)
            {
                // IsConnectMotor is false on this path, so the lens group box is hidden.
                LensGB.Visible = SMPRT.IsConnectMotor;
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same pattern as the zoom check, applied to FocusLocation; in HomeMotor it runs only when
        /// the zoom check passed.
        /// </summary>
        private bool CheckFocusResponse()
        {
            Thread.Sleep(500);
            if (FocusLocation == 0)
            {
                SMPRT.IsConnectFocusMotor = false;
                SMPRT.IsConnectMotor = false;

                SMMain.SendStatusMsg("Bump and Side Wall : Focus Motor No Response");
            }
            else
            {
                SMPRT.IsConnectFocusMotor = true;
                SMPRT.IsConnectMotor = true;
            }

            if (FocusLocation == 0)
            {
                LensGB.Visible = SMPRT.IsConnectMotor;
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Homes both axes in two phases: it writes 0 to each axis's command register and waits
        /// until both states read 0, then writes 1 and waits for the board-specific state value. It
        /// also sets the home and limit values and the track-bar range.
        /// </summary>
        private void HomeMotor()
        {
            if (!SMMain.NewMotorizedBoard)
            {
                // With no controller object for the active board type, the method returns before
                // changing any limits or track bars.
                if (m_motor_control == null) { return; }
            }
            else
            {
                if (m_motor_controlG2 == null) { return; }
            }

            temp = 0;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(19, temp);  //moves to state to home

                }
                else{
                    m_motor_control.Write(19, temp);  //moves to state to home
                }
            }
            else{
                m_motor_controlG2.Write(19, temp);  //moves to state to home
            }

            temp = 0;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(35, temp);  //moves to state to home

                }
                else{
                    m_motor_control.Write(35, temp);  //moves to state to home
                }
            }
            else{
                m_motor_controlG2.Write(35, temp);  //moves to state to home
            }

            ReadMotorLocationState();

            // Polls every 50 ms with no timeout; the loop ends only when both states report 0.
            while (ZoomState != 0 || FocusState != 0)
            {
                ReadMotorLocationState();
                Thread.Sleep(50);
            }

            // The home position is fixed at 10 for both axes and becomes the track bars' minimum,
            // so MoveOriginalLocation clamps to it.
            SMPRT.ZoomHome = 10;
            SMPRT.FocusHome = 10;

            trbZoom.Minimum = SMPRT.ZoomHome;
            trbFocus.Minimum = SMPRT.FocusHome;

            // The second phase writes 1 to the same registers that received 0 above.
            temp = 1;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(19, temp);  //moves to state to home

                }
                else{
                    m_motor_control.Write(19, temp);  //moves to state to home
                }
            }
            else{
                m_motor_controlG2.Write(19, temp);  //moves to state to home
            }

            temp = 1;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(35, temp);  //moves to state to home

                }
                else{
                    m_motor_control.Write(35, temp);  //moves to state to home
                }
            }
            else{
                m_motor_controlG2.Write(35, temp);  //moves to state to home
            }

            // Gives the axes 500 ms before the positions used by the response checks are read.
            Thread.Sleep(500);

            ReadMotorLocationState();

            // The wait for the final state runs only when both axes returned a non-zero location;
            // otherwise homing ends without waiting.
            if (CheckZoomResponse() && CheckFocusResponse())
            {
                // The older board signals the finished state with 0x200 and the new board with
                // 0xE00; each loop polls every 50 ms until both axes match.
                if (!SMMain.NewMotorizedBoard)
                {
                    while ((ZoomState != 0x200) || (FocusState != 0x200))
                    {
                        ReadMotorLocationState();
                        Thread.Sleep(50);
                    }
                }
                else
                {
                    while ((ZoomState != 0xE00) || (FocusState != 0xE00))
                    {
                        ReadMotorLocationState();
                        Thread.Sleep(50);
                    }
                }
            }
            
            // Upper limits for zoom and focus are set here and become the track-bar maximums, so
            // they exist only after homing has run.
            SMPRT.ZoomLimit = 26500;
            SMPRT.FocusLimit = 9500;

            trbZoom.Maximum = SMPRT.ZoomLimit;
            trbFocus.Maximum = SMPRT.FocusLimit;
        }

        /// <summary>
        /// Wraps ReadMotorLocationState and turns its result into the connection flags. On failure
        /// it also requests a restart and posts a status message.
        /// </summary>
        public bool CheckMotorConnection()
        {
            if (ReadMotorLocationState())
            {
                SMPRT.IsConnectMotor = true;
                return true;
            }
            else
            {
                SMPRT.IsConnectMotor = false;
                SMPRT.IsRestartMotorDisconnect = true;
                SMMain.SendStatusMsg("Bump and Side Wall : Motorized Lens is disconnected");

                return false;
            }
        }

        /// <summary>
        /// Moves both axes to the recipe positions, clamped to the home and limit range set by
        /// HomeMotor. The clamped value is written back into the recipe, e.g. zoom 5 becomes 10 and
        /// 30000 becomes 26500.
        /// </summary>
        public void MoveOriginalLocation(){

            if (SMPRT.ZoomLocation < SMPRT.ZoomHome){
                SMPRT.ZoomLocation = SMPRT.ZoomHome;
            }
            else if (SMPRT.ZoomLocation > SMPRT.ZoomLimit){
                SMPRT.ZoomLocation = SMPRT.ZoomLimit;
            }

            if (SMPRT.FocusLocation < SMPRT.FocusHome){
                SMPRT.FocusLocation = SMPRT.FocusHome;
            }
            else if (SMPRT.FocusLocation > SMPRT.FocusLimit){
                SMPRT.FocusLocation = SMPRT.FocusLimit;
            }

            // temp is the shared value field that the Write calls send to the board.
            temp = SMPRT.ZoomLocation;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(16, temp);  //moves to position defined in the variable temp

                }
                else{
                    m_motor_control.Write(16, temp);  //moves to position defined in the variable temp
                }
            }
            else{
                // On the new board a disconnected card gets one reconnect; if that fails, the zoom
                // move is skipped and only messages are sent.
                if (!m_motor_controlG2.Connected){
                    m_motor_controlG2.Connect();
                    SMMain.SendDebugMsg("motorisied card disconnected (Re-Connect)");

                    if (!m_motor_controlG2.Connected){
                        SMMain.SendDebugMsg("Motorisied Card Disconnected. Please Restart Software.");
                        SMMain.SendStatusMsg("Motorisied Card Disconnected. Please Restart Software.");
                    }
                }
                if (m_motor_controlG2.Connected)
                    m_motor_controlG2.Write(16, temp);  //moves to position defined in the variable temp
            }

            temp = SMPRT.FocusLocation;
            if (!SMMain.NewMotorizedBoard){
                if (!SMMain.IsConnectSerial){
                    m_motor_control.Write(32, temp);  //moves to position defined in the variable temp

                }
                else{
                    m_motor_control.Write(32, temp);  //moves to position defined in the variable temp
                }
            }
            else{
                // The focus move gets its own reconnect attempt, so the zoom move can succeed and
                // the focus move be skipped, or the reverse.
                if (!m_motor_controlG2.Connected){
                    m_motor_controlG2.Connect();
                    SMMain.SendDebugMsg("motorisied card disconnected (Re-Connect)");

                    if (!m_motor_controlG2.Connected){
                        SMMain.SendDebugMsg("Motorisied Card Disconnected. Please Restart Software.");
                        SMMain.SendStatusMsg("Motorisied Card Disconnected. Please Restart Software.");
                    }
                }
                if (m_motor_controlG2.Connected)
                    m_motor_controlG2.Write(32, temp);  //moves to position defined in the variable temp
            }

            ReadMotorLocationState();

            if (!SMMain.NewMotorizedBoard){
                // Waits until each axis reports either 0 or the board's finished value, polling
                // every 50 ms with no timeout.
                while ((ZoomState != 0 && ZoomState != 0x200) || (FocusState != 0 && FocusState != 0x200)){
                    ReadMotorLocationState();
                    Thread.Sleep(50);
                }
            }
            else{
                while ((ZoomState != 0 && ZoomState != 0xE00) || (FocusState != 0 && FocusState != 0xE00)){
                    ReadMotorLocationState();
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Logs recipe and motor positions, and if the zoom location read from the motor differs
        /// from the recipe, tries up to three home-and-move cycles behind a splash screen. Only
        /// zoom decides whether to retry; focus is only logged.
        /// </summary>
        public void CheckZoomLocation(){

            try{
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT", " Recipe Zoom : " + SMPRT.ZoomLocation.ToString() + " Motor Zoom : " + ZoomLocation.ToString());
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT", " Recipe Focus : " + SMPRT.FocusLocation.ToString() + " Motor Zoom : " + FocusLocation.ToString());

                if (ZoomLocation != SMPRT.ZoomLocation){
                    SMMain.SendStatusMsg("Bump and Side Wall Vision: Current Zoom Position is different with recipe.");
                    SMMain.SendStatusMsg("Recipe Zoom : " + SMPRT.ZoomLocation.ToString() + " Motor Zoom : " + ZoomLocation.ToString());

                    ShowMovingMotorSplash();
                    // The loop stops early once the zoom matches, so one successful cycle is
                    // enough.
                    for (int i = 0; ZoomLocation != SMPRT.ZoomLocation && i < 3; i++){
                        HomeMotor();
                        MoveOriginalLocation();
                    }
                    // The splash is closed before the final comparison, so the operator sees the
                    // outcome message without it.
                    CloseMovingMotorSplash();

                    if (ZoomLocation != SMPRT.ZoomLocation){
                        // Flags a zoom change so the mismatch can be handled by recalibration, as
                        // the status message asks.
                        SMPRT.IsChangeZoom = true;
                        SMMain.SendStatusMsg(@"Bump and Side Wall Vision: Vision system is unable to locate current zoom position. Please reset the zoom position and perform calibration.");
                        SMMain.SendStatusMsg("Recipe Zoom : " + SMPRT.ZoomLocation.ToString() + " Motor Zoom : " + ZoomLocation.ToString());
                    }
                    else{
                        SMMain.SendStatusMsg("Bump and Side Wall Vision: Allocate zoom position complete.");
                    }
                }
            }
            catch (Exception ex){
                SMMain.SendDebugMsg(ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }

        /// <summary>
        /// Only updates the label; scrolling does not move the motor in this handler.
        /// </summary>
        private void trbZoom_Scroll(object sender, EventArgs e){
            ZoomLocationLbl.Text = trbZoom.Value.ToString();
        }

        private void trbFocus_Scroll(object sender, EventArgs e){
            FocusLocationLbl.Text = trbFocus.Value.ToString();
        }
        #endregion

        #region Learn Empty Pocket
        private void TSBLearnEmpty_Click(object sender, EventArgs e){
            try{
                // The dialog learns from the current main image at the camera's full width and
                // length.
                m_LearnEmptyMultiForm = new LearnEmptyMultiForm(m_VPPRT.bwMain, VisionCode.PRT, m_CameralinkImageWidth, m_CameralinkImageLength);
                m_LearnEmptyMultiForm.ShowDialog();
                m_LearnEmptyMultiForm.Dispose();

                // SMMain.IsLearn is checked once the dialog closes; it is cleared before reloading
                // so a later cancelled dialog does not trigger a reload.
                if (SMMain.IsLearn){
                    SMMain.IsLearn = false;

                    // Reloads calibration, template and environment, then raises the empty-pocket
                    // refresh flag.
                    LoadFormSetting();
                    RefreshEmptyPocket();
                }
            }
            catch (Exception ex){
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }
        #endregion                    

        #region LoadFormSetting
        /// <summary>
        /// Order matters for callers: calibration is loaded first, then the template, then the
        /// environment.
        /// </summary>
        public void LoadFormSetting(){
            LoadCalibration();
            LoadTemplate();
            LoadEnvironment();
        }

        /// <summary>
        /// Only raises a flag; no refresh work is done in this method.
        /// </summary>
        private void RefreshEmptyPocket(){
            IsRefreshEmptyPocket = true;
        }

        /// <summary>
        /// Only raises a flag; no refresh work is done in this method.
        /// </summary>
        private void RefreshCollet(){
            IsRefreshCollet = true;
        }

        public void LoadCalibration(){
            try{
                // With the motor connected the calibration comes from the current recipe's folder,
                // because lens position can differ per recipe; otherwise the shared calibration
                // file is used.
                if (SMPRT.IsConnectMotor) m_VPPRT.Calibration.LoadCalibration("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\Calibration\\PreTape.clb");
                else m_VPPRT.Calibration.LoadCalibration("D:\\Setting\\Calibration\\" + "\\PreTape.clb");

                // Shows the loaded pixel size with four decimals; a load exception skips this
                // update and leaves the previous text.
                CalibrationLbl.Text = "Pixel Width  :  " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000") + " μm" + "\n\rPixel Height :  " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
            }
            catch (Exception ex){
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }
        #endregion
    }
}
