// PRTForm members that only PRTForm.OlderFieldBlock.cs held (moved here verbatim);
// PRTForm.OlderFieldBlock.cs, a repeat of PRTForm.cs's declaration block, stays out of the build.
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Euresys.Open_eVision_2_8;
using Microsoft.Win32;
using VisionCommon.BGA;
using VisionCommon;
using VisionCommon.Interface;
using Common;
using MIEALGO;
using Navitar;

namespace BRITETO
{
    public partial class PRTForm
    {
        /// <summary>
        /// True only when the camera factory detects at least one camera.
        /// </summary>
        private bool HasCameraDetected() 
        {
            if (MIECameraWrapperProj.MIECameraFactorySingleton.GetInstance().GetNumberOfDetectedcameras() == 0) return false;
            return true;
        }
        private bool LoadCamera(string i_camera_id)
        {
            MIECameraWrapperProj.MIECameraFactory camera_factory = MIECameraWrapperProj.MIECameraFactorySingleton.GetInstance();
            // Returning early when no camera is detected leaves m_camera null, which LoadCameraFOV
            // checks before touching the device.
            if (camera_factory.GetNumberOfDetectedcameras() == 0) return false;
            for (int i = 0; i < camera_factory.GetNumberOfDetectedcameras(); i++)
            {
                SMMain.SendDebugMsg("Factory Return : " + camera_factory.GetCameraSerialNumber(i).ToString() + ", Configured ID : " + i_camera_id.ToString());

                // Matches on the exact serial string; the first camera whose serial equals the
                // configured ID is opened and the rest are ignored.
                if (camera_factory.GetCameraSerialNumber(i).CompareTo(i_camera_id) == 0)
                {
                    m_camera = camera_factory.OpenCamera(i);
                    // Exposure is applied right after opening so the first grab uses the
                    // configured shutter.
                    m_camera.SetExposureTime(SMPRT.CameraShutter);
                    // The sensor is treated as square by taking its shorter side. All FOV
                    // calculations and both image dimensions derive from this one value.
                    m_default_camera_size = Math.Min(m_camera.GetSensorSize().Width, m_camera.GetSensorSize().Height);
                    // A negative size means the sensor query failed. This returns false with
                    // m_camera already opened and the negative size stored.
                    if (m_default_camera_size < 0)
                    {
                        SMMain.SendStatusMsg("Faulty camera sensor detected.");
                        return false;
                    }
                    m_CameralinkImageLength = m_default_camera_size;
                    m_CameralinkImageWidth = m_default_camera_size;
                    return true;
                }
            }
            return false;
        }

        private bool LoadCameraFOV()
        {
            // -1 is treated as an unusable sensor size. LoadCamera rejects any negative size and
            // returns false, but it still assigns the value to m_default_camera_size first.
            if (m_camera == null || m_default_camera_size == -1) return false;
            // Both AOI sides start at zero so every FOV mode below sets a square area; the switch
            // assigns width and height together.
            uint aoi_width = 0, aoi_height = 0;
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    aoi_height = aoi_width = (uint)m_default_camera_size;
                    break;
                case FOVMode.FOV_50:
                    // Casting to uint truncates. Example: sensor 5120 at FOV_50 gives 2560; at
                    // FOV_37 it gives 1920; at FOV_15 it gives 768.
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.5);
                    break;
                case FOVMode.FOV_37:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.375);
                    break;
                case FOVMode.FOV_25:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.25);
                    break;
                case FOVMode.FOV_15:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.15);
                    break;
                default:
                    aoi_height = aoi_width = (uint)m_default_camera_size;
                    break;
            }

            // Centres the AOI on the sensor. The offset is half the sensor minus half the AOI,
            // computed in integer division. Example: sensor 5120, FOV_25 gives AOI 1280, so the
            // offset is 2560 - 640 = 1920 on both axes.
            uint new_offset_x = (uint)(m_default_camera_size / 2 - aoi_width / 2);
            uint new_offset_y = (uint)(m_default_camera_size / 2 - aoi_height / 2);
            m_camera.SetAOI(new_offset_x, new_offset_y, aoi_width, aoi_height);
            // The image width and length follow the AOI so the buffers and display scale match the
            // cropped frame rather than the full sensor.
            m_CameralinkImageWidth = (int)aoi_width;
            m_CameralinkImageLength = (int)aoi_height;
            VisionCommon.SMMain.SendDebugMsg("Current Updated Camera AOI = " + aoi_height + " * " + aoi_width + "; at FOVMode = " + (int)SMPRT.m_FOVMode);
            return true;
        }

        /// <summary>
        /// Offline counterpart of LoadCameraFOV. It applies the same FOV ratios to the image
        /// dimensions without a camera, so offline images are sized as production ones would be.
        /// Unknown modes fall back to the full sensor size.
        /// </summary>
        private void LoadOfflineFOV()
        {
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    m_CameralinkImageWidth = m_CameralinkImageLength = m_default_camera_size;
                    break;
                case FOVMode.FOV_50:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.5);
                    break;
                case FOVMode.FOV_37:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.375);
                    break;
                case FOVMode.FOV_25:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.25);
                    break;
                case FOVMode.FOV_15:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.15);
                    break;
                default:
                    m_CameralinkImageWidth = m_CameralinkImageLength = m_default_camera_size;
                    break;
            }
        }

        private System.ComponentModel.IContainer components;

        #region Designer_Generated_Codes
        /// <summary>
        /// Does nothing if the server was never created. StartListenWinSockPort below has no such
        /// check and will throw when m_WinsockServer is null.
        /// </summary>
        private void SetWinsocProtocol(string i_port)
        {
            if (m_WinsockServer == null) return;
            m_WinsockServer.portStr = i_port;
            m_WinsockServer.StartListen();
        }

        private void LightSourceControl()
        {
            if (VisionCommon.SMMain.IsPRT1SPON)
            {
                // Convert.ToByte throws OverflowException for intensities outside 0 to 255, so
                // stored intensities must stay in that range.
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_SURFACE, Convert.ToByte(VisionCommon.SMPRT.PRTSPIntensity));
            }
            else
            {
                // A light that is not fitted has its label, text box and slider hidden so it
                // cannot be adjusted.
                lblPRTSP.Visible = false;
                txbPRTSP.Visible = false;
                trbPRTSP.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1RLON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_RING , Convert.ToByte(VisionCommon.SMPRT.PRTRLIntensity));
            }
            else
            {
                lblPRTRL.Visible = false;
                txbPRTRL.Visible = false;
                trbPRTRL.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL1ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL1 , Convert.ToByte(VisionCommon.SMPRT.PRTBL1Intensity));
            }
            else 
            {
                // The collet learn button is hidden if any one of BL1 to BL4 is off, so it shows
                // only when all four back lights are fitted.
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL2ON)
            {
               VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL2 , Convert.ToByte(VisionCommon.SMPRT.PRTBL2Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL3ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL3 , Convert.ToByte(VisionCommon.SMPRT.PRTBL3Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL4ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL4, Convert.ToByte(VisionCommon.SMPRT.PRTBL4Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            // The ABL lights are set only when on; there are no controls to hide when they are
            // off.
            if (VisionCommon.SMMain.IsPRTABLTopON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Top, Convert.ToByte(VisionCommon.SMPRT.PRTABLTopIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLRightON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Right, Convert.ToByte(VisionCommon.SMPRT.PRTABLRightIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLBottomON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Bottom, Convert.ToByte(VisionCommon.SMPRT.PRTABLBottomIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLLeftON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Left, Convert.ToByte(VisionCommon.SMPRT.PRTABLLeftIntensity));
            }
        }

        private void UpdatePictureControl(int i_CameraResolutionWidth, int i_CameraResolutionHeight)
        {
            // A fresh Graphics is created from the box handle on each call; the transform below
            // applies only to this new object.
            m_gRedraw = System.Drawing.Graphics.FromHwnd(RedrawPicBox.Handle);
            m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias; // for anti-aliasing effect

            // Separate X and Y scales map camera pixels onto the picture box. Example: a 640-wide
            // box over a 1280-wide AOI gives a scale of 0.5.
            VisionCommon.SMPRT.DisplayZoomScaleX = (float)((float)RedrawPicBox.Width / (float)i_CameraResolutionWidth);
            VisionCommon.SMPRT.DisplayZoomScaleY = (float)((float)RedrawPicBox.Height / (float)i_CameraResolutionHeight);
            // AllVisionPicBoxWidth is a float, so the ratio keeps its fraction: 600 / 1280 gives 0.47.
            m_AllVision_ZoomScale = (float)(SMMain.AllVisionPicBoxWidth / i_CameraResolutionHeight);
            // Zoom starts from the X scale, so manual zoom begins at the fit-to-box size.
            fZoomPlus = m_DisplayZoomScale = VisionCommon.SMPRT.DisplayZoomScaleX;

            // Scales every later drawing on m_gRedraw, so overlays can be drawn in camera pixel
            // coordinates.
            m_gRedraw.ScaleTransform(VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
        }

        private void StartListenWinSockPort(string i_port)
        {
            m_WinsockServer.portStr = i_port;
            m_WinsockServer.StartListen();
        }
        #endregion

        #region helper_function_for_thread
        public void ProductionGrab()
        {

        }


        /// <summary>
        /// Toggles continuous grabbing. Switching it on disables the grab button and clears live
        /// mode. Switching it off also clears every 5S live mode and requests a UI refresh.
        /// </summary>
        public void ToggleGrablinkLive()
        {
            if (!m_IsGrabLinkLive)
            {
                m_IsGrabLinkLive = true;
                m_IsEnableGrabBtn = false;
                m_IsLive = false;
            }
            else
            {
                m_IsGrabLinkLive = false;
                m_IsEnableGrabBtn = true;
                m_IsLive = false;
                m_IsLive5S = false;
                m_IsLive5SBL = false;
                m_IsLive5STR = false;
                SMPRT.IsUpdateUI = true;
            }
        }

        public void SetGrabLinkAOI()
        {
            // Same FOV ratios, but based on SMPRT.DefaultCameraResolutionWidth and written to the
            // shared ROI size. An unknown mode leaves the previous ROI size unchanged rather than
            // resetting to full.
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = VisionCommon.SMPRT.DefaultCameraResolutionWidth;
                    break;
                case FOVMode.FOV_50:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.5);
                    break;
                case FOVMode.FOV_37:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.375);
                    break;
                case FOVMode.FOV_25:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.25);
                    break;
                case FOVMode.FOV_15:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.15);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Result_Providing_Thread
        void StartResultThread()
        {
            ResultThread = new Thread(new ThreadStart(ProvideResult));
            ResultThread.Start();
        }

        /// <summary>
        /// Aborts the result thread only if it was started and is still running. Calling this
        /// twice, or before StartResultThread, does nothing.
        /// </summary>
        void StopResultThread()
        {
            if (ResultThread != null)
            {
                if (ResultThread.IsAlive)
                    ResultThread.Abort();
            }
        }

        /// <summary>
        /// Sends queued results to the handler one at a time. A result is sent only when
        /// bIsProvideResult is set and production mode is on; after one send the flag is cleared,
        /// so each request releases exactly one result.
        /// </summary>
        void ProvideResult()
        {
            while (true)
            {
                // SMMain.ExitThread is the cooperative stop signal; StopResultThread aborts the
                // thread instead if it is still alive.
                if (VisionCommon.SMMain.ExitThread) return;

                if (VisionCommon.SMPRT.bIsProvideResult)
                {
                    if (VisionCommon.SMMain.IsProductionMode)
                    {
                        // If the queue is empty the flag stays set, and the next queued result is
                        // sent as soon as it arrives.
                        if (VisionCommon.SMPRT.alVisionResult.Count > 0)
                        {
                            // The head of the queue is sent before it is removed, so results leave
                            // in arrival order. If SendMsg throws, the result remains at the head.
                            m_WinsockServer.SendMsg(VisionCommon.SMPRT.alVisionResult[0].ToString(), m_WinsockServer.SocketVision3);
                            VisionCommon.SMMain.SendDebugMsg("Pre Tape Result: " + VisionCommon.SMPRT.alVisionResult[0].ToString());
                            VisionCommon.SMPRT.alVisionResult.RemoveAt(0);
                            // nResultCount is kept in step with the queue and written to the
                            // registry after every send, so the pending count survives a restart.
                            VisionCommon.SMPRT.nResultCount--;
                            
                            VisionCommon.RegistryFile.WriteRegistryInt("PRT", "ResultCounter", VisionCommon.SMPRT.nResultCount);

                            // Cleared only after a successful dequeue. Clearing it earlier would
                            // drop the request when the queue was empty.
                            VisionCommon.SMPRT.bIsProvideResult = false;
                        }
                    }

                    // Rechecked after a send so shutdown is not delayed by the 1 ms sleep.
                    if (VisionCommon.SMMain.ExitThread) return;
                }

                // The 1 ms sleep keeps this polling loop from spinning a core while it waits for a
                // request or a result.
                Thread.Sleep(1); 
            }
        }
        #endregion

        #region Thread_for_Process_Image
        void StartDualMoveSWThread()
        {
            DualMoveSWProcessThread = new Thread(new ThreadStart(ProcessImageDualMoveSW));
            // Highest priority lets image processing preempt UI and polling threads, so inspection
            // time stays short.
            DualMoveSWProcessThread.Priority = ThreadPriority.Highest;
            DualMoveSWProcessThread.Start();
        }

        void StopDualMoveSWThread()
        {
            // Aborts without checking IsAlive; aborting a thread that has already finished has no
            // effect.
            if (DualMoveSWProcessThread != null) DualMoveSWProcessThread.Abort();
        }
        #endregion
    }
}
