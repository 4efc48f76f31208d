/*
 * Loads an image file into the 5STR buffer, writes the grabbed image buffers to disk, and grabs
 * camera frames into the shared m_VPPRT buffers. Most grab routines follow one sequence: set the
 * intensity of each enabled LED channel, set camera gain and exposure, pause, grab a frame, then
 * replace the target EImageBW8 with a copy sized to the camera's AOI. The settings come from SMPRT
 * fields or from text boxes on the form, depending on the routine. The toolbar grab handler picks
 * one grab path from the checked menu items. Grab then runs the main frame, an optional
 * bump-surface frame, a reset of the grab settings and a UI refresh, in that order.
 */
using System;
using VisionCommon.Interface;

using Euresys.Open_eVision_2_8;

using VisionCommon;

using System.Xml.Serialization;


using System.Drawing.Imaging;


namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, IVisionModule
    {
        /// <summary>
        /// The file is opened as a System.Drawing.Bitmap only to read its size and pixel format;
        /// bwMain5STR.Load reads the file again from the path. A file that ends in neither .bmp nor
        /// .jpg is opened and disposed without loading anything and without a status message.
        /// </summary>
        public void LoadImage5STR(string ImagePath)
        {
            bitmapOpen = new System.Drawing.Bitmap(ImagePath);
            // The extension test matches .BMP or .JPG too; the path is passed to Load as it is.

            if (ImagePath.EndsWith(".bmp", System.StringComparison.OrdinalIgnoreCase))
            {
                // Both dimensions must match exactly. With a configured 2048 x 1024, a 2048 x 1000
                // file is rejected with a status message and bwMain5STR keeps its previous
                // contents.
                if (bitmapOpen.Width == m_CameralinkImageWidth && bitmapOpen.Height == m_CameralinkImageLength)
                {
                    m_VPPRT.bwMain5STR.Load(ImagePath);
                    SMPRT.IsUpdateUI = true;
                }
                else
                {
                    SMMain.SendStatusMsg("Bump & Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }


            }
            else if (ImagePath.EndsWith(".jpg", System.StringComparison.OrdinalIgnoreCase))//load jpg
            {
                if (bitmapOpen.Width == m_CameralinkImageWidth && bitmapOpen.Height == m_CameralinkImageLength)
                {
                    // Only two JPG pixel formats are handled: 8-bit indexed loads directly, and
                    // 24-bit RGB goes through LoadJPG. Any other format, such as 32-bit ARGB,
                    // leaves the buffer unchanged, sends no message and does not set IsUpdateUI.
                    if (bitmapOpen.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        m_VPPRT.bwMain5STR.Load(ImagePath);
                        SMPRT.IsUpdateUI = true;
                    }
                    else if (bitmapOpen.PixelFormat == PixelFormat.Format24bppRgb)
                    {
                        LoadJPG temp = new LoadJPG();
                        // Load is given whatever ConvertJPGtoBitmap returns. DeleteBMPImage runs
                        // on the same LoadJPG instance only after Load has finished, so these two
                        // calls must stay in this order.
                        m_VPPRT.bwMain5STR.Load(temp.ConvertJPGtoBitmap(ImagePath));
                        temp.DeleteBMPImage();

                        SMPRT.IsUpdateUI = true;
                    }



                }
                else
                {
                    SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + SMPRT.CameraResolutionWidth + " X " + SMPRT.CameraResolutionHeight);
                }
            }


            // Disposing the Bitmap releases the lock GDI+ holds on the file from the constructor
            // onward. Without it, the same file could not be overwritten or deleted while the form
            // runs.
            bitmapOpen.Dispose();

        }
        /// <summary>
        /// bwMain is always written to the given path. Companion files are added only for the three
        /// bump snap modes. The companion name comes from removing every case-sensitive ".bmp" in
        /// the path and appending a suffix. For example, "D:\img\a.bmp" becomes "D:\img\a_2nd.bmp",
        /// while "a.BMP" is not matched and becomes "a.BMP_2nd.bmp".
        /// </summary>
        public void SaveImage(string ImagePath)
        {
            m_VPPRT.bwMain.Save(ImagePath);
            switch (SMPRT.m_SnapMode)
            {
                // BumpSurface adds only the 2nd buffer, BumpSide adds only the 5S buffer, and
                // BumpSurfaceAndSide adds both. Any other snap mode saves bwMain alone.
                case SnapMode.BumpSurface:
                    m_VPPRT.bwMain2nd.Save(ImagePath.Replace(".bmp", "") + "_2nd.bmp");
                    break;
                case SnapMode.BumpSide:
                    m_VPPRT.bwMain5S.Save(ImagePath.Replace(".bmp", "") + "_5S.bmp");
                    break;
                case SnapMode.BumpSurfaceAndSide:
                    m_VPPRT.bwMain2nd.Save(ImagePath.Replace(".bmp", "") + "_2nd.bmp");
                    m_VPPRT.bwMain5S.Save(ImagePath.Replace(".bmp", "") + "_5S.bmp");
                    break;
            }

        }
        /// <summary>
        /// These four savers each write one buffer to exactly the given path, with no suffix or
        /// snap-mode logic.
        /// </summary>
        public void SaveImage2nd(string ImagePath)
        {
            m_VPPRT.bwMain2nd.Save(ImagePath);
        }
        public void SaveImage5S(string ImagePath)
        {
            m_VPPRT.bwMain5S.Save(ImagePath);
        }
        public void SaveImage5SBL(string ImagePath)
        {
            m_VPPRT.bwMain5SBL.Save(ImagePath);
        }
        public void SaveImage5STR(string ImagePath)
        {
            m_VPPRT.bwMain5STR.Save(ImagePath);
        }

        public void InitializeCamera()
        {

        }

        /// <summary>
        /// ResetZoom runs first. The menu checks are then tested in a fixed priority: normal grab,
        /// then 5SBL, then 5STR. Only the first checked one runs, and if none is checked no frame
        /// is grabbed. Each branch checks the matching display radio button before it starts its
        /// grab.
        /// </summary>
        private void GrabTSbtn_Click(object sender, EventArgs e)
        {
            ResetZoom();

            if (grabToolStripMenuItem.Checked)
            {
                DisplayNormalRdButton.Checked = true;

                Grab();
            }
            else if (Grab5SBLsBtn.Checked)
            {
                rdb5SBL.Checked = true;

                Grab5SBL();
            }
            else if (Grab5STRTsBtn.Checked)
            {
                rdb5STR.Checked = true;

                Grab5STR();
            }

        }
        private void Grab()
        {
            // Nothing happens while live mode is on or when no camera is present, and in that case
            // IsUpdateUI is not set either.
            if (!m_IsLive && m_camera != null)
            {
                // In camera mode the lights, gain and shutter are taken from the form's text boxes
                // instead of the stored SMPRT settings. The bool result of either grab is not
                // checked, so the steps below still run after a failed light setup.
                if (!SMPRT.IsCameraMode)
                    GrabNormal();
                else
                {
                    GrabCurrentNormal();
                }

                // A second frame into bwMain2nd is taken only in these two modes. BumpSide and any
                // other mode leave bwMain2nd as it was.
                switch (SMPRT.m_SnapMode)
                {
                    case SnapMode.BumpSurface:
                    case SnapMode.BumpSurfaceAndSide:
                        GrabBumpSurface();
                        break;
                }

                // ResetDefaultGrabSetting runs after every grab in this method and before the UI
                // refresh flag is raised.
                ResetDefaultGrabSetting();

                SMPRT.IsUpdateUI = true;
            }
        }

        private void LiveBtn_Click(object sender, EventArgs e)
        {
            // This handler acts only when LiveBtn is unchecked. It then checks LiveBtn and
            // unchecks the two 5S live buttons, so that only one live button stays checked.
            // Clicking an already checked LiveBtn does nothing here.
            if (!LiveBtn.Checked)
            {
                LiveBtn.Checked = true;
                Live5SBLTsBtn.Checked = false;
                Live5STRTsBtn.Checked = false;

                LiveTsBtn.Text = "Live";
            }
        }
        /// <summary>
        /// Uses the stored SMPRT intensity, gain and shutter values and writes the frame into
        /// bwMain. It returns false only for a missing camera or a failed light setting. When
        /// GrabImage reports no frame it still returns true, and bwMain keeps its previous image.
        /// </summary>
        private bool GrabNormal()
        {
            if (m_camera == null)
                return false;
            IntPtr grabbedImage;
            grabbedImage = IntPtr.Zero;
            try
            {
                // Each channel is written only when its SMMain enable flag is on, so disabled
                // channels keep whatever intensity they last had. Convert.ToByte throws for values
                // outside 0 to 255, such as 300. Channels set before the failing one keep their
                // new values.
                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(SMPRT.PRTSPIntensity));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(SMPRT.PRTRLIntensity));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(SMPRT.PRTBL1Intensity));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(SMPRT.PRTBL2Intensity));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(SMPRT.PRTBL3Intensity));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(SMPRT.PRTBL4Intensity));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(SMPRT.PRTABLTopIntensity));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(SMPRT.PRTABLRightIntensity));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(SMPRT.PRTABLBottomIntensity));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(SMPRT.PRTABLLeftIntensity));
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW: unable to set the light source.");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }

            // Gain is cast to uint and shutter to float before they are sent. The 5 ms pause sits
            // between the new camera settings and the grab.
            m_camera.SetGain((uint)SMPRT.CameraGain);
            m_camera.SetExposureTime((float)SMPRT.CameraShutter);
            System.Threading.Thread.Sleep(5);
            if (m_camera.GrabImage(ref grabbedImage))
            {
                // The previous bwMain is disposed before it is replaced, so a reference to it held
                // elsewhere must not be used after this point.
                if (m_VPPRT.bwMain != null) m_VPPRT.bwMain.Dispose();

                uint x, y, w, h;
                x = y = w = h = 0;
                // Only the AOI width and height are used for sizing. The x and y offsets are read
                // but not used.
                m_camera.GetAOI(ref x, ref y, ref w, ref h);
                EImageBW8 image = new EImageBW8((int)w, (int)h);
                m_VPPRT.bwMain = new EImageBW8((int)w, (int)h);

                // The temporary image wraps the camera's buffer pointer, and EasyImage.Copy copies
                // the pixels into the newly allocated bwMain. After the wrapper is disposed,
                // bwMain holds its own pixel data.
                image.SetImagePtr((int)w, (int)h, grabbedImage);
                EasyImage.Copy(image, m_VPPRT.bwMain);
                image.Dispose();
            }
            return true;
        }


        /// <summary>
        /// Follows the same sequence as GrabNormal but uses the Collet intensity, gain and shutter
        /// settings. It writes into the same bwMain buffer, so a collet grab replaces the normal
        /// frame.
        /// </summary>
        private bool GrabCollet()
        {
            if (m_camera == null)
                return false;
            IntPtr grabbedImage;
            grabbedImage = IntPtr.Zero;
            try
            {
                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(SMPRT.PRTSPIntensityCollet));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(SMPRT.PRTRLIntensityCollet));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(SMPRT.PRTBL1IntensityCollet));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(SMPRT.PRTBL2IntensityCollet));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(SMPRT.PRTBL3IntensityCollet));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(SMPRT.PRTBL4IntensityCollet));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(SMPRT.PRTABLTopIntensityCollet));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(SMPRT.PRTABLRightIntensityCollet));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(SMPRT.PRTABLBottomIntensityCollet));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(SMPRT.PRTABLLeftIntensityCollet));
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW Grab Collet: unable to set the light source.");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }

            m_camera.SetGain((uint)SMPRT.CameraGainCollet);
            m_camera.SetExposureTime((float)SMPRT.CameraShutterCollet);
            System.Threading.Thread.Sleep(5);
            if (m_camera.GrabImage(ref grabbedImage))
            {
                if (m_VPPRT.bwMain != null) m_VPPRT.bwMain.Dispose();

                uint x, y, w, h;
                x = y = w = h = 0;
                m_camera.GetAOI(ref x, ref y, ref w, ref h);
                EImageBW8 image = new EImageBW8((int)w, (int)h);
                m_VPPRT.bwMain = new EImageBW8((int)w, (int)h);

                image.SetImagePtr((int)w, (int)h, grabbedImage);
                EasyImage.Copy(image, m_VPPRT.bwMain);
                image.Dispose();
            }
            return true;
        }


        /// <summary>
        /// Sets no lights, gain or exposure and does not pause. It grabs with whatever settings the
        /// camera currently holds. Because the whole body is inside the try, exceptions from
        /// GrabImage or GetAOI are reported and return false. As in the other routines, a grab that
        /// yields no frame still returns true.
        /// </summary>
        private bool GrabEntryNormal()
        {
            IntPtr grabbedImage;
            grabbedImage = IntPtr.Zero;
            try
            {
                if (m_camera == null)
                {
                    return false;
                }
                if (m_camera.GrabImage(ref grabbedImage))
                {
                    if (m_VPPRT.bwMain != null) m_VPPRT.bwMain.Dispose();

                    uint x, y, w, h;
                    x = y = w = h = 0;
                    m_camera.GetAOI(ref x, ref y, ref w, ref h);
                    EImageBW8 image = new EImageBW8((int)w, (int)h);
                    m_VPPRT.bwMain = new EImageBW8((int)w, (int)h);

                    image.SetImagePtr((int)w, (int)h, grabbedImage);
                    EasyImage.Copy(image, m_VPPRT.bwMain);
                    image.Dispose();
                }
                return true;
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW: GrabEntryNormal fail.");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads intensities, gain and shutter from the form's text boxes, so it reflects values
        /// the user has typed but not stored.
        /// </summary>
        private bool GrabCurrentNormal()
        {
            if (m_camera == null)
                return false;
            IntPtr grabbedImage;
            grabbedImage = IntPtr.Zero;
            try
            {
                // Convert.ToByte on text throws for non-numeric input such as "abc" and for
                // numbers above 255 or below 0. The catch below turns this into a status message
                // and a false result, and any channels already set keep their new values.
                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(txbPRTSP.Text));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(txbPRTRL.Text));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(txbPRTBL1.Text));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(txbPRTBL2.Text));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(txbPRTBL3.Text));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(txbPRTBL4.Text));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(txbPRTABLTop.Text));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(txbPRTABLRight.Text));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(txbPRTABLBottom.Text));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(txbPRTABLLeft.Text));
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW: unable to set the light source.");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }

            // Gain and shutter are parsed after the lights are set. Bad gain or shutter text
            // returns false, and a negative gain wraps to a large uint.
            int gain, shutter;
            if (!Int32.TryParse(this.GainTxtBox.Text, out gain) || !Int32.TryParse(this.ShutterTxtBox.Text, out shutter))
            {
                SMMain.SendStatusMsg("B&SW: invalid gain or shutter value.");
                return false;
            }
            m_camera.SetGain((uint)gain);
            m_camera.SetExposureTime((float)shutter);
            System.Threading.Thread.Sleep(5);
            if (m_camera.GrabImage(ref grabbedImage))
            {
                if (m_VPPRT.bwMain != null) m_VPPRT.bwMain.Dispose();

                uint x, y, w, h;
                x = y = w = h = 0;
                m_camera.GetAOI(ref x, ref y, ref w, ref h);
                EImageBW8 image = new EImageBW8((int)w, (int)h);
                m_VPPRT.bwMain = new EImageBW8((int)w, (int)h);

                image.SetImagePtr((int)w, (int)h, grabbedImage);
                EasyImage.Copy(image, m_VPPRT.bwMain);
                image.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Uses the 2nd-suffixed SMPRT settings and writes into bwMain2nd, leaving bwMain
        /// untouched. This lets Grab keep the main frame and the bump-surface frame side by side.
        /// </summary>
        private bool GrabBumpSurface()
        {
            if (m_camera == null)
                return false;
            IntPtr grabbedImage;
            grabbedImage = IntPtr.Zero;
            try
            {
                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(SMPRT.PRTSPIntensity2nd));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(SMPRT.PRTRLIntensity2nd));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(SMPRT.PRTBL1Intensity2nd));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(SMPRT.PRTBL2Intensity2nd));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(SMPRT.PRTBL3Intensity2nd));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(SMPRT.PRTBL4Intensity2nd));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(SMPRT.PRTABLTopIntensity2nd));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(SMPRT.PRTABLRightIntensity2nd));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(SMPRT.PRTABLBottomIntensity2nd));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(SMPRT.PRTABLLeftIntensity2nd));
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW: unable to set the light source.");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }
            m_camera.SetGain((uint)SMPRT.CameraGain2nd);
            m_camera.SetExposureTime((float)SMPRT.CameraShutter2nd);

            System.Threading.Thread.Sleep(5);
            if (m_camera.GrabImage(ref grabbedImage))
            {
                if (m_VPPRT.bwMain2nd != null) m_VPPRT.bwMain2nd.Dispose();

                uint x, y, w, h;
                x = y = w = h = 0;
                m_camera.GetAOI(ref x, ref y, ref w, ref h);
                EImageBW8 image = new EImageBW8((int)w, (int)h);
                m_VPPRT.bwMain2nd = new EImageBW8((int)w, (int)h);

                image.SetImagePtr((int)w, (int)h, grabbedImage);
                EasyImage.Copy(image, m_VPPRT.bwMain2nd);
                image.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Same settings and target buffer as GrabBumpSurface. The difference is that, before
        /// grabbing, it waits for the SMPRT LED-port flags to clear. The null check and every call
        /// are inside the try, so a hardware exception is reported instead of propagated.
        /// </summary>
        private bool GrabEntryBumpSurface()
        {
            try
            {
                if (m_camera == null)
                {
                    return false;
                }

                IntPtr grabbedImage;
                grabbedImage = IntPtr.Zero;

                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(SMPRT.PRTSPIntensity2nd));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(SMPRT.PRTRLIntensity2nd));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(SMPRT.PRTBL1Intensity2nd));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(SMPRT.PRTBL2Intensity2nd));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(SMPRT.PRTBL3Intensity2nd));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(SMPRT.PRTBL4Intensity2nd));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(SMPRT.PRTABLTopIntensity2nd));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(SMPRT.PRTABLRightIntensity2nd));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(SMPRT.PRTABLBottomIntensity2nd));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(SMPRT.PRTABLLeftIntensity2nd));


                m_camera.SetGain((uint)SMPRT.CameraGain2nd);
                m_camera.SetExposureTime((float)SMPRT.CameraShutter2nd);

                // A short 2 ms pause follows the gain and exposure calls before the flags are
                // first polled.
                System.Threading.Thread.Sleep(2);

                int count=0;
                // The flags are only read here; the loop depends on other code clearing them.
                // Tracing the counter: the check fires on the 500th pass after 499 sleeps of 2 ms,
                // about 1 s at minimum. It then logs a debug message and grabs anyway.
                while (SMPRT.IsSetLICBumpPort1 || SMPRT.IsSetLICBumpPort11)
                {
                    count++;
                    if (count >= 500)
                    {
                        SMMain.SendDebugMsg("B&SW: LEDi (Snap Bump) setting exceeded 0.5s.");
                        break;
                    }
                    System.Threading.Thread.Sleep(2);
                }

                // As in the other routines, a failed GrabImage leaves bwMain2nd with its previous
                // frame and the method still returns true.
                if (m_camera.GrabImage(ref grabbedImage))
                {
                    if (m_VPPRT.bwMain2nd != null) m_VPPRT.bwMain2nd.Dispose();

                    uint x, y, w, h;
                    x = y = w = h = 0;
                    m_camera.GetAOI(ref x, ref y, ref w, ref h);
                    EImageBW8 image = new EImageBW8((int)w, (int)h);
                    m_VPPRT.bwMain2nd = new EImageBW8((int)w, (int)h);

                    image.SetImagePtr((int)w, (int)h, grabbedImage);
                    EasyImage.Copy(image, m_VPPRT.bwMain2nd);
                    image.Dispose();
                }

                return true;
            }
            catch (Exception err)
            {
                // The status line names the routine, and the full exception text goes only to the
                // debug channel.
                SMMain.SendStatusMsg("B&SW: GrabEntryBumpSurface Fail");
                SMMain.SendDebugMsg(err.ToString());
                return false;
            }
        }
    }
}
