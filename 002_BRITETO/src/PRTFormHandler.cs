/*
 * Adapts the PRT inspection setup to a new image size after the camera field of view is reloaded.
 * Change_Resolution records the current image width and length, reloads the FOV from the camera or
 * from offline settings, and moves the crosshair so it keeps its offset from the image center. It
 * then writes the crosshair to the registry. Unless a recipe update is flagged, it rescales the
 * five search ROIs by the ratio of the image length to m_nCameraResolution and stores each one
 * both in the registry and in the shared SMPRT string table. Finally it rebuilds the working
 * images as a square of the image length and resets the display scaling on RedrawPicBox.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VisionCommon;
using VisionCommon.Interface;

using Euresys.Open_eVision_2_8;
namespace BRITETO
{
    public partial class PRTForm : VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// The order of steps matters. The old dimensions must be captured before the FOV is
        /// reloaded, because the crosshair shift below measures the old offset against them and
        /// re-applies it to whatever m_CameralinkImageWidth and m_CameralinkImageLength hold
        /// afterwards. The crosshair and registry steps run outside the try block, so an exception
        /// there reaches the caller, while failures in the ROI and image steps are only logged.
        /// </summary>
        public void Change_Resolution()
        {
            // Snapshot of the size in use before the reload; it is the reference point for the old
            // crosshair offset.
            SMPRT.tempCameraResolutionWidth = m_CameralinkImageWidth;
            SMPRT.tempCameraResolutionHeight = m_CameralinkImageLength;
            // With no camera object, the offline FOV is the only source. A failed camera read also
            // falls back to it, after telling the user.
            if (m_camera == null)
            {
                LoadOfflineFOV();
            }
            else
            {
                if (!LoadCameraFOV())   //FOV 설정 읽어오기 
                {
                    MessageBox.Show("Error Set FOV. Please set again.");
                    LoadOfflineFOV();
                }
            }

            // Signed offset of the crosshair from the old image center, so a crosshair left of or
            // above center gives a negative value. For example, an old width of 1024 and a
            // crosshair X of 530 give an offset of 18.
            float oldCrosshairPointX = m_VPPRT.CrosshairPoint.X - (SMPRT.tempCameraResolutionWidth / 2);
            float oldCrosshairPointY = m_VPPRT.CrosshairPoint.Y - (SMPRT.tempCameraResolutionHeight / 2);
            
            // The offset is added to the new center and rounded up. With a new width of 2048, the
            // example crosshair moves to 1024 + 18 = 1042. If the size did not change, the
            // crosshair stays where it was, apart from rounding up.
            pfTemp.X = (float)(int)Math.Ceiling(m_CameralinkImageWidth / 2 + oldCrosshairPointX);
            pfTemp.Y = (float)(int)Math.Ceiling(m_CameralinkImageLength / 2 + oldCrosshairPointY);
            m_VPPRT.CrosshairPoint = pfTemp;

            // A 19 by 19 ROI starting 9 pixels up and left of the crosshair keeps it centered. For
            // X 1042 the ROI covers columns 1033 through 1051.
            nTempOrgX = (int)Math.Ceiling(pfTemp.X - 9f);
            nTempOrgY = (int)Math.Ceiling(pfTemp.Y - 9f);
            m_VPPRT.CrosshairROI.SetPlacement(nTempOrgX, nTempOrgY, 19, 19);

            // Persisting the moved crosshair means the saved position matches the new image size.
            // The value is already whole after the ceiling above, so the conversion loses nothing.
            RegistryFile.WriteRegistryInt("PRT", "CrosshairX", Convert.ToInt32(m_VPPRT.CrosshairPoint.X));
            RegistryFile.WriteRegistryInt("PRT", "CrosshairY", Convert.ToInt32(m_VPPRT.CrosshairPoint.Y));

            // Any exception from here on is only logged, and every step after the failing one is
            // left undone. The crosshair changes above are already applied and saved by then.
            try
            {
                // Each of the five search ROIs is scaled by image length over m_nCameraResolution,
                // applied to position and size alike. The same length is used for both X and Y,
                // which matches the square images built below. When the sizes are equal or a
                // recipe update is flagged, rescaling is skipped and the stored ROIs are kept as
                // they are.
                if (m_CameralinkImageLength < m_nCameraResolution && !SMPRT.IsUpdateRecipe)   //축소 
                {
                    // Worked example: with m_nCameraResolution 2048, image length 1024 and OrgX
                    // 300, the result is 300 / 2048 * 1024 = 150. The int cast truncates, so an
                    // OrgX of 301 also yields 150.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[0].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[0].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[0].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[0].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[0].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    // The ROI is serialized as "OrgX,OrgY,Width,Height", read back from its
                    // properties after SetPlacement, so the stored text reflects the values the
                    // ROI now holds.
                    StrPocketROI = m_VPPRT.FSSearchROI[0].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[0].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[0].Width.ToString() + "," + m_VPPRT.FSSearchROI[0].Height.ToString();
                    // Registry key and table row follow a fixed pairing: index 0 is Middle, 1
                    // Left, 2 Up, 3 Right and 4 Down. Changing one side without the other would
                    // mismatch the saved ROIs.
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIMiddle", StrPocketROI);
                    // Splitting the string just built always yields four parts. These fill columns
                    // 0 to 3 of the matching row in SMPRT.r_SearchROIPadArray as strings.
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[0, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[0, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[0, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[0, 3] = StringArray[3];

                    // Same scaling and storage for the ROI at index 1, saved under SearchROILeft
                    // and table row 1.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[1].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[1].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[1].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[1].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[1].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);                    
                    StrPocketROI = m_VPPRT.FSSearchROI[1].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[1].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[1].Width.ToString() + "," + m_VPPRT.FSSearchROI[1].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROILeft", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[1, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[1, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[1, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[1, 3] = StringArray[3];

                    // Same scaling and storage for the ROI at index 2, saved under SearchROIUp and
                    // table row 2.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[2].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[2].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[2].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[2].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[2].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[2].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[2].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[2].Width.ToString() + "," + m_VPPRT.FSSearchROI[2].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIUp", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[2, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[2, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[2, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[2, 3] = StringArray[3];

                    // Same scaling and storage for the ROI at index 3, saved under SearchROIRight
                    // and table row 3.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[3].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[3].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[3].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[3].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[3].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[3].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[3].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[3].Width.ToString() + "," + m_VPPRT.FSSearchROI[3].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIRight", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[3, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[3, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[3, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[3, 3] = StringArray[3];

                    // Same scaling and storage for the ROI at index 4, saved under SearchROIDown
                    // and table row 4.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[4].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[4].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[4].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[4].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[4].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[4].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[4].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[4].Width.ToString() + "," + m_VPPRT.FSSearchROI[4].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIDown", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[4, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[4, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[4, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[4, 3] = StringArray[3];
                }
                else if (m_CameralinkImageLength > m_nCameraResolution && !SMPRT.IsUpdateRecipe)   //확대
                {
                    // The enlarge branch uses the same formula. With a ratio above 1 the ROIs
                    // grow: OrgX 300 with m_nCameraResolution 1024 and image length 2048 becomes
                    // 600.
                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[0].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[0].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[0].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[0].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[0].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[0].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[0].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[0].Width.ToString() + "," + m_VPPRT.FSSearchROI[0].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIMiddle", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[0, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[0, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[0, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[0, 3] = StringArray[3];

                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[1].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[1].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[1].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[1].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[1].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[1].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[1].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[1].Width.ToString() + "," + m_VPPRT.FSSearchROI[1].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROILeft", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[1, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[1, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[1, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[1, 3] = StringArray[3];

                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[2].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[2].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[2].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[2].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[2].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[2].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[2].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[2].Width.ToString() + "," + m_VPPRT.FSSearchROI[2].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIUp", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[2, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[2, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[2, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[2, 3] = StringArray[3];

                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[3].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[3].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[3].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[3].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[3].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[3].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[3].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[3].Width.ToString() + "," + m_VPPRT.FSSearchROI[3].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIRight", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[3, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[3, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[3, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[3, 3] = StringArray[3];

                    nTempOrgX = (int)(((float)m_VPPRT.FSSearchROI[4].OrgX / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempOrgY = (int)(((float)m_VPPRT.FSSearchROI[4].OrgY / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempWidth = (int)(((float)m_VPPRT.FSSearchROI[4].Width / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    nTempHeight = (int)(((float)m_VPPRT.FSSearchROI[4].Height / (float)m_nCameraResolution) * m_CameralinkImageLength);
                    m_VPPRT.FSSearchROI[4].SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                    StrPocketROI = m_VPPRT.FSSearchROI[4].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[4].OrgY.ToString() + "," + m_VPPRT.FSSearchROI[4].Width.ToString() + "," + m_VPPRT.FSSearchROI[4].Height.ToString();
                    RegistryFile.WriteRegistryString("PRT2", "SearchROIDown", StrPocketROI);
                    StringArray = StrPocketROI.Split(',');
                    SMPRT.r_SearchROIPadArray[4, 0] = StringArray[0];
                    SMPRT.r_SearchROIPadArray[4, 1] = StringArray[1];
                    SMPRT.r_SearchROIPadArray[4, 2] = StringArray[2];
                    SMPRT.r_SearchROIPadArray[4, 3] = StringArray[3];
                }

                // The previous main image is released before a new one of the new size replaces
                // it. The null check covers the case where none has been allocated yet.
                if (m_VPPRT.bwMain != null)
                    m_VPPRT.bwMain.Dispose();

                // Width is set equal to the length, so every buffer below is a square of
                // m_CameralinkImageLength pixels. This matches the length-only scaling used for
                // the ROIs and the display.
                m_CameralinkImageWidth = m_CameralinkImageLength;
                m_VPPRT.bwMain = new EImageBW8(m_CameralinkImageWidth, m_CameralinkImageLength);
                m_VPPRT.bwMain2nd = new EImageBW8(m_CameralinkImageWidth, m_CameralinkImageLength);
                // These buffers are resized in place rather than recreated, so they must already
                // exist here. A null one would throw and be caught below, skipping the display
                // setup.
                m_VPPRT.bwRotated.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                m_VPPRT.bwRotated2nd.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                m_VPPRT.bwCalibration.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                m_VPPRT.bwAdhesive.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);

                //DustCrack 관련
                m_VPPRT.bwExtraMark.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                m_VPPRT.bwSideCrack.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);

                // A new Graphics is taken from the picture box handle on each call, with
                // antialiasing for the overlay drawing.
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                // Both display scales divide by the image length. With a 512 by 512 box and a
                // length of 2048, each axis scales by 0.25.
                SMPRT.DisplayZoomScaleX = (float)((float)RedrawPicBox.Width / (float)m_CameralinkImageLength);
                SMPRT.DisplayZoomScaleY = (float)((float)RedrawPicBox.Height / (float)m_CameralinkImageLength);
                // m_AllVision_ZoomScale is the ratio of SMMain.AllVisionPicBoxWidth to the image
                // length.
                m_AllVision_ZoomScale = SMMain.AllVisionPicBoxWidth / m_CameralinkImageLength;
                // After this transform, drawing on m_gRedraw can use image pixel coordinates, and
                // they land at the scaled positions in the picture box.
                m_gRedraw.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                // fZoomPlus and m_DisplayZoomScale both start from the horizontal display scale.
                fZoomPlus = m_DisplayZoomScale = SMPRT.DisplayZoomScaleX;
                // This shared flag is raised only after the whole rebuild succeeds. It stays
                // unchanged if any earlier step in the try block threw.
                SMPRT.IsUpdateAllVisionHandler = true;

            }
            catch (Exception ex)
            {
                // The full exception text goes to the debug log. No message box is shown, and the
                // caller is not told of the failure.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
        }
    }
}
