/*
 * Part of the PRTForm class, covering re-enabling the form's controls and shutting down its
 * lights, background threads and IO scanning. ResetProductionMode turns the toolbar and view
 * controls back on. The form-closing handler and ClosePRTThread both set enabled light sources to
 * zero intensity, then stop the same six threads and, when PRT vision is on, the IO scan. They
 * differ in which lights they turn off and when.
 */
using System;


using System.Windows.Forms;


using System.Net.Sockets;

using Common;



using VisionCommon;
using VisionCommon.Interface;




using SideWallComponent;


namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        #region Public Function

        /// <summary>
        /// Only turns controls on and never disables any, so controls that a mode turned off stay
        /// off until this runs.
        /// </summary>
        public void ResetProductionMode()
        {
            // While live view is running, the second grab button keeps whatever state it already
            // had.
            if (!m_IsLive)
            {
                GrabTS2ndbtn.Enabled = true;
            }

            // Calibration stays locked while the setting mode flag is set. The other controls are
            // enabled regardless of mode.
            if (!SMPRT.IsSettingMode)
                CalibrationTSBtn.Enabled = true;
            SetupTSBtn.Enabled = true;
            SettingTSBtn.Enabled = true;
            ProcessTSbtn.Enabled = true;
            FunctionTSDDB.Enabled = true;
            PUHOffsetTSbtn.Enabled = true;
            LearnTSBtn.Enabled = true;
            TSBLearnCollet.Enabled = true;
            TSBLearnEmpty.Enabled = true;
            CameraTSBtn.Enabled = true;
            btnSubROIs.Enabled = true;
            TSBLearn5S.Enabled = true;
            btn5SInfo.Enabled = true;
            ZoomGroupBox.Enabled = true;
            Swap2ndImageBtn.Enabled = true;
            LiveTsBtn.Enabled = true;
            GrabTsBtn.Enabled = true;
        }

        #endregion

        #region Private Event

        /// <summary>
        /// Each light is zeroed only if its SMMain flag says it is fitted. An exception from any
        /// SetIntensity call skips the remaining lights, but it is shown in a message box.
        /// </summary>
        private void Vision2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (SMMain.IsPRT1SPON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRT8Segment, 0);
                if (SMMain.IsPRT1RLON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRT8SegmentRing, 0);
                if (SMMain.IsPRTLLON)
                    LEDI_Control.SetIntensity(LightSourceCode.CLLens, 0);
                if (SMMain.IsPRT1BL1ON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight1, 0);                
                if (SMMain.IsPRT1BL2ON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight2, 0);                
                if (SMMain.IsPRT1BL3ON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight3, 0);
                if (SMMain.IsPRT1BL4ON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight4, 0);
                if (SMMain.IsPRTABLTopON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTABLTop, 0);
                if (SMMain.IsPRTABLRightON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTABLRight, 0);
                if (SMMain.IsPRTABLBottomON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTABLBottom, 0);
                if (SMMain.IsPRTABLLeftON)
                    LEDI_Control.SetIntensity(LightSourceCode.PRTABLLeft, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }       
            // The thread stops sit outside the try, so they still run when switching off a light
            // throws.
            StopLiveThread();
            StopResultThread();
            StopProductionThread();
            StopDualMoveSWThread();
            StopLEDiPort1Thread();
            StopLEDiPort11Thread();
            // Unlike ClosePRTThread, this path does not null-check m_PRTIO before stopping the
            // scan.
            if (SMMain.IsPRTVisionON)
                m_PRTIO.StopScanIO();
        }

        /// <summary>
        /// Hands socket shutdown to the winsock server object. It is not called from either
        /// shutdown path in this file.
        /// </summary>
        public void CloseSocket()
        {
            m_WinsockServer.CloseSockets();
        }
        /// <summary>
        /// Performs the same shutdown as form closing, but without a form event. Lights are touched
        /// only in camera-link mode.
        /// </summary>
        public void ClosePRTThread()
        {
            try
            {
                // Each bar-light flag also zeroes one ABL light: BL1 with Top, BL2 with Left, BL3
                // with Bottom and BL4 with Right. The separate ABL flags used in the closing
                // handler are not checked here.
                if (SMPRT.IsUseCameraLink)
                {
                    if (SMMain.IsPRT1SPON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRT8Segment, 0);
                    }
                    if (SMMain.IsPRT1RLON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRT8SegmentRing, 0);
                    }
                    if (SMMain.IsPRTLLON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.CLLens, 0);
                    }
                    if (SMMain.IsPRT1BL1ON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight1, 0);
                        LEDI_Control.SetIntensity(LightSourceCode.PRTABLTop, 0);
                    }
                     if (SMMain.IsPRT1BL2ON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight2, 0);
                        LEDI_Control.SetIntensity(LightSourceCode.PRTABLLeft, 0);
                    }
                    if (SMMain.IsPRT1BL3ON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight3, 0);
                        LEDI_Control.SetIntensity(LightSourceCode.PRTABLBottom, 0);
                    }
                    if (SMMain.IsPRT1BL4ON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.PRTBarlight4, 0);
                        LEDI_Control.SetIntensity(LightSourceCode.PRTABLRight, 0);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }   
            // These stops run even when camera link is off or the light calls fail.
            StopLiveThread();
            StopResultThread();
            StopProductionThread();
            StopDualMoveSWThread();
            StopLEDiPort1Thread();
            StopLEDiPort11Thread();
            // Guards against m_PRTIO not having been created before this is called.
            if (SMMain.IsPRTVisionON && m_PRTIO != null)
                m_PRTIO.StopScanIO();
        }

        #endregion
    }
}
