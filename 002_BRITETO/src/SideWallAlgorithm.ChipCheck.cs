/*
 * Inspects one side wall of a die for chips in two passes: first a bump-side band, then a
 * back-side band, both cut from the same side ROI. The ROI is optionally corrected for brightness
 * and copied for inner-length inspection. It is then narrowed to the bump band, dilated, split
 * into blobs, and each blob is filtered and recorded. The ROI is then put back to its entry
 * placement, and the same sequence runs on the back band with its own threshold, filters and
 * limits. Results go to m_FSDieInfo, m_FSDieInfo_backside and VisionCommon.SMPRT; all of them are
 * cleared for this side at entry, so each call replaces the earlier result for that side.
 */
using System;
using Euresys.Open_eVision_2_8;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        /// <summary>
        /// SideIndex indexes every per-side array used below (m_FSDieInfo, m_FSDieInfo_backside,
        /// m_4SidesChipROI and the SMPRT lists and totals), so it must be valid for all of them.
        /// The ROI must already sit on the side image when the method is called. Before the back
        /// pass the ROI is returned to its entry placement. If the back pass runs, the ROI stays on
        /// the back band when the method returns.
        /// </summary>
        private void CheckSideWallChip(int SideIndex)
        {
            // These five buffers are filled by ref from GetObjectFeature for each blob, and both
            // passes share them. A value from the last bump blob stays in them until the back pass
            // overwrites it.
            float fChipArea = 0;
            float fChipWidth = 0;
            float fChipLength = 0;
            float fChipCenterX = 0;
            float fChipCenterY = 0;
            try
            {
                VisionCommon.SMMain.SendDebugMsg("sidewall index: " + SideIndex.ToString());

                // Any analyser left from an earlier call is disposed before a new one is created.
                // Blobs built for a previous side therefore cannot leak into this side's counts. A
                // fresh ECodedImage starts with no objects and default settings, and the settings
                // are set again below.
                if (m_SWChipBlob != null)
                    m_SWChipBlob.Dispose();
                m_SWChipBlob = new Euresys.Open_eVision_2_8.ECodedImage();
                //back
                if (m_SWChipBlob_backside != null)
                    m_SWChipBlob_backside.Dispose();
                m_SWChipBlob_backside = new Euresys.Open_eVision_2_8.ECodedImage();
                fChipArea = 0;
                fChipWidth = 0;
                fChipLength = 0;
                fChipCenterX = 0;
                fChipCenterY = 0;
                // Every result for this side is zeroed, because the recording branches keep only
                // running maxima through Math.Max. Without this reset, a small chip on this die
                // would be hidden behind a larger value left from the previous die. Example: a
                // stored width of 40 left over and a new blob of width 12 would still report 40.
                m_FSDieInfo[SideIndex].SWChipArea= 0;
                m_FSDieInfo[SideIndex].SWChipWidth = 0;
                m_FSDieInfo[SideIndex].SWChipLength = 0;
                m_FSDieInfo[SideIndex].BackSWChipArea = 0;
                m_FSDieInfo[SideIndex].BackSWChipWidth = 0;
                m_FSDieInfo[SideIndex].BackSWChipLength = 0;
                m_FSDieInfo_backside[SideIndex].SWChipArea = 0;
                m_FSDieInfo_backside[SideIndex].SWChipWidth = 0;
                m_FSDieInfo_backside[SideIndex].SWChipLength = 0;
                // The position lists take one string per accepted blob, so they must start empty
                // for this side. Otherwise strings from the previous call would add to the count
                // read by whatever consumes the lists.
                VisionCommon.SMPRT.alChipPositions[SideIndex].Clear();
                VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Clear();

                // The template decides which side of the threshold forms objects. With
                // IsBlackSWChip, BlackClass is 1 and WhiteClass is 0, so only pixels darker than
                // the threshold become blobs. Otherwise the classes swap and bright pixels become
                // blobs. Both analysers always get the same polarity.
                if (VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsBlackSWChip)
                {
                    m_SWChipBlob.WhiteClass = 0;
                    m_SWChipBlob.BlackClass = 1;
                    // With Connexity4, pixels join a blob only through shared edges, never
                    // diagonally. Two dark specks that touch only at a corner therefore stay
                    // separate blobs with their own area and Feret sizes.
                    m_SWChipBlob.Connexity = Euresys.Open_eVision_2_8.EConnexity.Connexity4;
                    m_SWChipBlob_backside.WhiteClass = 0;
                    m_SWChipBlob_backside.BlackClass = 1;
                    m_SWChipBlob_backside.Connexity = Euresys.Open_eVision_2_8.EConnexity.Connexity4;
                }
                else
                {
                    m_SWChipBlob.WhiteClass = 1;
                    m_SWChipBlob.BlackClass = 0;
                    m_SWChipBlob.Connexity = Euresys.Open_eVision_2_8.EConnexity.Connexity4;
                    m_SWChipBlob_backside.WhiteClass = 1;
                    m_SWChipBlob_backside.BlackClass = 0;
                    m_SWChipBlob_backside.Connexity = Euresys.Open_eVision_2_8.EConnexity.Connexity4;
                }

                // Each side has its own pair of thresholds, one for the bump band and one for the
                // back band, cast to uint for SetThreshold. If SideIndex matches none of the four
                // cases, both analysers keep their default threshold and m_sidewall is left
                // unchanged.
                switch (SideIndex)
                {
                    case m_SWSideLeft:
                        m_SWChipBlob.SetThreshold((uint)m_nSWLeftChipThreshold);
                        m_SWChipBlob_backside.SetThreshold((uint)m_nSWBackLeftChipThreshold);
                        m_sidewall = ESideWall.ELEFT;
                        break;
                    case m_SWSideTop:
                        m_SWChipBlob.SetThreshold((uint)m_nSWTopChipThreshold);
                        m_SWChipBlob_backside.SetThreshold((uint)m_nSWBackTopChipThreshold);
                        m_sidewall = ESideWall.ETOP;
                        break;
                    case m_SWSideRight:
                        m_SWChipBlob.SetThreshold((uint)m_nSWRightChipThreshold);
                        m_SWChipBlob_backside.SetThreshold((uint)m_nSWBackRightChipThreshold);
                        m_sidewall = ESideWall.ERIGHT;
                        break;
                    case m_SWSideBottom:
                        m_SWChipBlob.SetThreshold((uint)m_nSWBottomChipThreshold);
                        m_SWChipBlob_backside.SetThreshold((uint)m_nSWBackBottomChipThreshold);
                        m_sidewall = ESideWall.EBOTTOM;
                        break;
                }
               
                // The ROI placement at entry is saved here. It is needed for two things: restoring
                // the full side before the back pass, and turning blob centres found in a narrowed
                // band back into coordinates relative to this saved origin.
                int nOrgX = m_4SidesChipROI[SideIndex].OrgX;
                int nOrgY = m_4SidesChipROI[SideIndex].OrgY;
                int nWidth = m_4SidesChipROI[SideIndex].Width;
                int nHeight = m_4SidesChipROI[SideIndex].Height;
                int nChipOrgX = 0;
                int nChipOrgY = 0;
                //set bonding length for bump side and back side
                if (!VisionCommon.SMMain.r_Is5sZoneSideLength)
                {
                 
                // The coverage lengths are recomputed here only when r_Is5sZoneSideLength is off;
                // when it is on, the values already in SMPRT are used as they are.
                // m_calibration_value converts pixels to the units of the settings, and a
                // tolerance is removed from each end. Example: Height 500, calibration 2,
                // tolerance 50 gives max(0, 1000 − 100) = 900. Math.Max keeps a short side from
                // going negative.
                if (SideIndex == m_SWSideLeft || SideIndex== m_SWSideRight)
                {
                    VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage = Math.Max(0, nHeight* m_calibration_value - VisionCommon.SMPRT.BumpSideToleranceLR * 2);
                    VisionCommon.SMPRT.BackSideLengthLeftRightCoverage = Math.Max(0, nHeight * m_calibration_value- VisionCommon.SMPRT.BackSideToleranceLR * 2);
                }
                else if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)
                {
                    // Top and bottom sides take their length from the ROI width. They reuse the
                    // same LR tolerance settings, so one tolerance value trims the ends of all
                    // four sides.
                    VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage = Math.Max(0, nWidth* m_calibration_value - VisionCommon.SMPRT.BumpSideToleranceLR * 2);
                    VisionCommon.SMPRT.BackSideLengthTopBtmCoverage = Math.Max(0, nWidth* m_calibration_value - VisionCommon.SMPRT.BackSideToleranceLR * 2);
                }

                }
                // Brightness correction for left and right sides. ErodeBox takes a horizontal
                // minimum over nSWLFilter pixels on each side. ProjectOnARow then averages each
                // column into a profile. Uniformize rescales the ROI against 255 using that
                // profile, so the correction varies across X and is averaged along Y. The result
                // is written back into the ROI, so inner length and both blob passes see the
                // corrected pixels.
                if (SideIndex == m_SWSideLeft || SideIndex == m_SWSideRight)//Left / Right for vertical image-90 degree
                {
                    if (VisionCommon.SMPRT.EnableSWLFilter)
                    {
                        // srcimg only holds the eroded copy and is disposed once the profile is
                        // built. The EBW8Vector profile is not disposed here.
                        EImageBW8 srcimg= new EImageBW8(m_4SidesChipROI[SideIndex].Width, m_4SidesChipROI[SideIndex].Height);
                        EBW8Vector prom = new EBW8Vector();
                        EasyImage.ErodeBox(m_4SidesChipROI[SideIndex], srcimg, (uint)VisionCommon.SMPRT.nSWLFilter, (uint)0);
                        EasyImage.ProjectOnARow(srcimg, prom);
                        EasyImage.Uniformize(m_4SidesChipROI[SideIndex], new EBW8((Byte)255), prom, m_4SidesChipROI[SideIndex]);
                        srcimg.Dispose();
                    }
                }
                // Top and bottom sides are rotated 90 degrees into tmpImage, whose width and
                // height are swapped for that reason. The same column-profile correction is
                // applied there and the result is rotated back by −90 into the ROI. The correction
                // therefore varies across Y and is averaged along X, which mirrors the left/right
                // case.
                if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)//Top / Bottom for horizontal image
                {
                    if (VisionCommon.SMPRT.EnableSWLFilter)
                    {
                        EBW8Vector prom = new EBW8Vector();
                        EImageBW8 tmpImage = new EImageBW8(m_4SidesChipROI[SideIndex].Height, m_4SidesChipROI[SideIndex].Width);
                        EImageBW8 tmpImage2 = new EImageBW8(m_4SidesChipROI[SideIndex].Height, m_4SidesChipROI[SideIndex].Width);
                        // The pivots are the centres of the source and the target. This keeps the
                        // rotated content centred, and the −90 rotation below lands it back on the
                        // ROI's own pixels.
                        EasyImage.ScaleRotate(m_4SidesChipROI[SideIndex], m_4SidesChipROI[SideIndex].Width / 2, m_4SidesChipROI[SideIndex].Height / 2, tmpImage.Width / 2, tmpImage.Height / 2, 1, 1, 90, tmpImage);
                        EasyImage.ErodeBox(tmpImage, tmpImage2, (uint)VisionCommon.SMPRT.nSWLFilter, (uint)0);
                        EasyImage.ProjectOnARow(tmpImage2, prom);
                        EasyImage.Uniformize(tmpImage, new EBW8((Byte)255), prom, tmpImage);
                        EasyImage.ScaleRotate(tmpImage, tmpImage.Width / 2, tmpImage.Height / 2, m_4SidesChipROI[SideIndex].Width / 2, m_4SidesChipROI[SideIndex].Height / 2, 1, 1, -90, m_4SidesChipROI[SideIndex]);
                        tmpImage.Dispose();
                        tmpImage2.Dispose();
                    }
                }
               
                #region chip inner length inspection
                // Inner length runs only if it is enabled globally and for at least one of the
                // bump or back checks. It gets a copy of the corrected ROI, taken before any
                // narrowing, so it covers the whole side. It runs before the bump band changes the
                // ROI placement.
                if ((VisionCommon.SMPRT.IsCheckSWBumpChipInnerLength || VisionCommon.SMPRT.IsCheckSWBackChipInnerLength) && VisionCommon.SMPRT.r_EnableSWInnerLength)
                {
                    EImageBW8 chipAreaclone = new EImageBW8(m_4SidesChipROI[SideIndex].Width, m_4SidesChipROI[SideIndex].Height);
                    EasyImage.Copy(m_4SidesChipROI[SideIndex], chipAreaclone);
                    InnerLengthInspection(SideIndex, chipAreaclone);  
                }
                #endregion

                // Each minimum limit comes from CheckMicronOrPercent, given the absolute setting,
                // the percentage setting, a die dimension and the micron flag. For widths, odd
                // side indices pass Size.Width and even ones pass Size.Height. The limits are
                // computed once per call and used as the starting minimum for every blob.
                float fminedgechipwidth = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallChipWidth, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallChipWidthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Width : (float)m_FSDieInfo[SideIndex].Size.Height, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallChipWidth);
                float fminadvanceedgechipwidth = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipWidth, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipWidthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Width : (float)m_FSDieInfo[SideIndex].Size.Height, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallAdvanceChipWidth);
                // Length limits pass the opposite die dimension to the one the width limits use
                // for the same SideIndex. Example: an odd index passes Size.Width for widths and
                // Size.Height for lengths.
                float fminedgechiplength = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallChipLength, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallChipLengthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Height : (float)m_FSDieInfo[SideIndex].Size.Width, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallChipLength);
                float fminadvanceedgechiplength = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipLength, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipLengthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Height : (float)m_FSDieInfo[SideIndex].Size.Width, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallAdvanceChipLength);

                // The back-side limits mirror the four bump-side limits above and use the same
                // dimension choice for each index. They are only read by the back pass.
                float fminedgebackchipwidth = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackChipWidth, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackChipWidthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Width : (float)m_FSDieInfo[SideIndex].Size.Height, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallBackChipWidth);
                float fminadvanceedgebackchipwidth = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipWidth, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipWidthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Width : (float)m_FSDieInfo[SideIndex].Size.Height, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipWidth);
                float fminedgebackchiplength = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackChipLength, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackChipLengthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Height : (float)m_FSDieInfo[SideIndex].Size.Width, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallBackChipLength);
                float fminadvanceedgebackchiplength = CheckMicronOrPercent(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipLength, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipLengthPerc, SideIndex % 2 == 1 ? (float)m_FSDieInfo[SideIndex].Size.Height : (float)m_FSDieInfo[SideIndex].Size.Width, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipLength);


                // The bump pass runs only when bump coverage is positive and the bump side is
                // enabled. Otherwise none of the bump results, fTotalSWChipLength or the
                // Has*EdgeChip flags are touched, and they keep the zeros set at entry or their
                // earlier values.
                if ((VisionCommon.SMPRT.BumpSideCoverage > 0) && VisionCommon.SMPRT.IsEnableSideWallBumpSide)
                {
                    if (SideIndex == m_SWSideRight)
                    {
                        int newOrgX=0, newWidth=0, newOrgY=0, newHeight=0;
                        // Right side, along Y: if the ROI is no taller than the coverage in
                        // pixels, it keeps its full height. Otherwise a centred band of that
                        // height is kept. Example: Height 500, coverage 900, calibration 2 gives
                        // 450 px, so OrgY moves down by (500 − 450)/2 = 25 and Height becomes 450.
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)((m_4SidesChipROI[SideIndex].Height - (VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2);
                            newHeight = (int)(VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value);
                        }
                        // Across X, the bump band is only cut when the ROI is wider than coverage
                        // plus tolerance, both in pixels. A narrower ROI is used whole.
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            // The right bump band hugs the right edge and leaves the tolerance as
                            // a gap at the border. Example: Width 200, width coverage 100,
                            // tolerance 20, calibration 2 gives OrgX + 200 − 10 − 50 = OrgX + 140
                            // and Width 50. Each term is truncated to int on its own.
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + m_4SidesChipROI[SideIndex].Width - (int)(VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value) - (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                            newWidth = (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                        }
                        // The ROI itself is moved, so every read of its Width, Height and
                        // OrgX/OrgY in the blob loop refers to this band, not to the side.
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideTop)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            // Top side: the band is centred along X in the same way as the
                            // left/right bands are centred along Y, using the top/bottom coverage
                            // length.
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)((m_4SidesChipROI[SideIndex].Width - (VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value)) / 2);
                            newWidth = (int)(VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            // The top bump band starts one tolerance below the top edge and spans
                            // the width coverage. It is therefore placed against the top of the
                            // ROI, the mirror of the bottom side's band.
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)(VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value);
                            newHeight = (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideLeft)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)((m_4SidesChipROI[SideIndex].Height - (VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2);
                            newHeight = (int)(VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            // The left bump band starts one tolerance in from the left edge. This
                            // mirrors the right side, whose band is placed against its right edge.
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)(VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value);
                            newWidth = (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideBottom)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)((m_4SidesChipROI[SideIndex].Width - (VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value)) / 2);
                            newWidth = (int)(VisionCommon.SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            // The bottom bump band is placed against the bottom edge: origin =
                            // OrgY + Height − tolerance − coverage. Example: Height 200, tolerance
                            // 10 px, coverage 50 px gives OrgY + 140.
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + m_4SidesChipROI[SideIndex].Height - (int)(VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value) - (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                            newHeight = (int)(VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);
                    }

                    // Blobs are built from a copy, so the dilation below never changes the shared
                    // ROI pixels that the back pass copies later.
                    EImageBW8 chipAreaclone = new EImageBW8(m_4SidesChipROI[SideIndex].Width, m_4SidesChipROI[SideIndex].Height);
                    EasyImage.Copy(m_4SidesChipROI[SideIndex], chipAreaclone);

                    if (SideIndex == m_SWSideLeft || SideIndex == m_SWSideRight)//Left / Right for vertical image-90 degree
                    {
                        // For left/right sides, the horizontal filter widens with half-height
                        // SWChipHorizontalFilSize and the vertical filter with half-width
                        // SWChipVerticalFilSize. Each axis is swapped relative to the image, in
                        // line with the inline comment's 90-degree view of these sides. If both
                        // filters are enabled, only the horizontal one is applied. DilateBox is a
                        // max filter, so bright regions grow.
                        if (VisionCommon.SMPRT.EnableSWChipHorizontalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, 1, (uint)VisionCommon.SMPRT.SWChipHorizontalFilSize);
                        else if (VisionCommon.SMPRT.EnableSWChipVerticalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, (uint)VisionCommon.SMPRT.SWChipVerticalFilSize, 1);
                    }
                    else if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)
                    {
                        // For top/bottom sides, the half-sizes go on the image axes their names
                        // suggest: horizontal along X and vertical along Y.
                        if (VisionCommon.SMPRT.EnableSWChipHorizontalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, (uint)VisionCommon.SMPRT.SWChipHorizontalFilSize, 1);
                        else if (VisionCommon.SMPRT.EnableSWChipVerticalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, 1, (uint)VisionCommon.SMPRT.SWChipVerticalFilSize);
                    }
                    // The analyser keeps the blob data it needs after BuildObjects, so the copy is
                    // disposed right away and the features are still analysed afterwards.
                    m_SWChipBlob.BuildObjects(chipAreaclone);
                    chipAreaclone.Dispose();
                    // The length total for this side is reset only when the bump pass runs. Only
                    // the length-only branches below add to it.
                    VisionCommon.SMPRT.fTotalSWChipLength[SideIndex] = 0;

                    // No blobs means no bump results and no flags change. The side keeps the zeros
                    // written at entry.
                    if (m_SWChipBlob != null && m_SWChipBlob.NumSelectedObjects >= 1)//per edge can detect chip
                    {   
                        // All features read in the loop must be analysed here first. Adding a new
                        // GetObjectFeature call without a matching AnalyseObjects feature would
                        // read values that were never computed.
                        m_SWChipBlob.AnalyseObjects(ELegacyFeature.EArea);
                        m_SWChipBlob.AnalyseObjects(ELegacyFeature.EMinOFeret, ELegacyFeature.EMaxOFeret, ELegacyFeature.EXBarycenter, ELegacyFeature.EYBarycenter);
                        m_SWChipBlob.AnalyseObjects(ELegacyFeature.EXBarycenterDefect, ELegacyFeature.EYBarycenterDefect);

                        // blbObj is a cursor into the analyser's object list. Every path through
                        // the loop body must advance it exactly once: either just before a
                        // continue or at the end of the body. Otherwise one blob would be read
                        // twice and the last one never read.
                        EListItem blbObj = m_SWChipBlob.FirstObjPtr;
                        for (int i = 0; i < m_SWChipBlob.NumSelectedObjects; ++i)
                        {
                            // Each blob starts with the normal minimum limits. An edge blob that
                            // passes the advanced test below switches to the advanced limits, but
                            // only for that blob.
                            float fMinChipWidth = fminedgechipwidth;
                            float fMinChipLength = fminedgechiplength;
                            // MaxOFeret is taken as the blob's length and MinOFeret as its width.
                            // The loop treats length as the extent along Y and width as the extent
                            // along X when it tests whether a blob touches the band's borders.
                            m_SWChipBlob.GetObjectFeature(ELegacyFeature.EArea, blbObj, ref fChipArea);
                            m_SWChipBlob.GetObjectFeature(ELegacyFeature.EMaxOFeret, blbObj, ref fChipLength);
                            m_SWChipBlob.GetObjectFeature(ELegacyFeature.EMinOFeret, blbObj, ref fChipWidth);
                            m_SWChipBlob.GetObjectFeature(ELegacyFeature.EXBarycenterDefect, blbObj, ref fChipCenterX);
                            m_SWChipBlob.GetObjectFeature(ELegacyFeature.EYBarycenterDefect, blbObj, ref fChipCenterY);
                            //Get max size
                            if (fChipArea > m_FSDieInfo[SideIndex].SWChipArea)
                                m_FSDieInfo[SideIndex].SWChipArea = Math.Max(fChipArea,m_FSDieInfo[SideIndex].SWChipArea) ;

                            if (SideIndex == m_SWSideLeft || SideIndex == m_SWSideRight)//Left / Right for vertical image-90 degree
                            {
                                // A blob is an edge blob when its extent along Y reaches within 2
                                // px of the band's top or bottom, and only when
                                // IsEnableLeftRightSWSetting is on. Example: Height 400, centre Y
                                // 390, length 30 gives 390 + 15 = 405 ≥ 398, so it counts.
                                if ((m_4SidesChipROI[SideIndex].Height - 2 <= (fChipCenterY + fChipLength / 2) && VisionCommon.SMPRT.IsEnableLeftRightSWSetting)
                                    || (2 >= (fChipCenterY - fChipLength / 2) && VisionCommon.SMPRT.IsEnableLeftRightSWSetting))
                                {
                                    // An edge blob is kept only if at least one enabled measure
                                    // exceeds the template's advanced limit in calibrated units.
                                    // Area is multiplied by calibration squared. Each measure
                                    // needs both its own left/right enable and the general one. An
                                    // edge blob that fails all three is skipped without being
                                    // recorded.
                                    if (((fChipArea * m_calibration_value * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipArea)&&(VisionCommon.SMPRT.IsCheckLeftRightSWChipArea&&VisionCommon.SMPRT.IsCheckSWChipArea))
                                        || ((fChipWidth * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipWidth)&&(VisionCommon.SMPRT.IsCheckLeftRightSWChipWidth&&VisionCommon.SMPRT.IsCheckSWChipWidth))
                                        || ((fChipLength * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipLength) && VisionCommon.SMPRT.IsCheckLeftRightSWChipLength&&VisionCommon.SMPRT.IsCheckSWChipLength))
                                    {
                                        // These flags are only ever set to true in this pass and
                                        // are never cleared in this method. Once a blob on the
                                        // left or right side has raised one, it stays set for
                                        // later blobs and later calls.
                                        if (SideIndex == m_SWSideLeft)
                                        {
                                            VisionCommon.SMPRT.HasLeftEdgeChip = true;
                                            fMinChipLength = fminadvanceedgechiplength;
                                            fMinChipWidth = fminadvanceedgechipwidth;
                                        }
                                        if (SideIndex == m_SWSideRight)
                                        {
                                            VisionCommon.SMPRT.HasRightEdgeChip = true;
                                            fMinChipLength = fminadvanceedgechiplength;
                                            fMinChipWidth = fminadvanceedgechipwidth;
                                        }
                                     
                                    }
                                    else
                                    {
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }

                                }
                                // With touch-border-fail on and the back side enabled, a left-side
                                // blob that clears the top, bottom and left borders by more than 2
                                // px is skipped. In that mode only blobs reaching one of those
                                // borders are recorded. The right border is not tested.
                                if (VisionCommon.SMPRT.IsSWChipTouchBorderFail)
                                {
                                    if (SideIndex == m_SWSideLeft)
                                    {
                                        if ((2 < (fChipCenterY - fChipLength / 2)) && (2 < (fChipCenterX - fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && VisionCommon.SMPRT.IsEnableSideWallBackSide)
                                        {
                                            blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                    else if (SideIndex == m_SWSideRight)
                                    {
                                        // The right side tests the right border in place of the
                                        // left, using Width − 2. It also tests the top and bottom
                                        // margins, so only blobs touching the top, bottom or right
                                        // edge go on.
                                        if ((2 < (fChipCenterY - fChipLength / 2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && VisionCommon.SMPRT.IsEnableSideWallBackSide)
                                        {
                                            blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                }

                                // The first enabled setting decides the branch, and area comes
                                // first. When area checking is on, every blob that reaches here is
                                // recorded with no width or length limit applied, whatever the
                                // width and length settings are.
                                if (VisionCommon.SMPRT.IsCheckSWChipArea)
                                {
                                   
                                    m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipWidth);
                                    m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipLength);
                                    m_FSDieInfo[SideIndex].SWChipArea = Math.Max(fChipArea, m_FSDieInfo[SideIndex].SWChipArea);
                                        // The offset between the narrowed band and the saved entry
                                        // origin turns a band-local centre into one relative to
                                        // the full side ROI. Example: band OrgX = entry + 140 and
                                        // centre X 25.5 give 165.50. Each string is
                                        // X_Y_width_length_area with two decimals.
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                    blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipWidth && (!VisionCommon.SMPRT.IsCheckSWChipLength || (VisionCommon.SMPRT.IsCheckSWChipLength && !VisionCommon.SMPRT.IsCheckSWChipAnd)))
                                {                                                                       
                                    // This branch runs when width is on and either length is off
                                    // or the AND mode is off. With width and length both on and
                                    // AND off, blobs land here and the length branch below is
                                    // never reached, so fTotalSWChipLength stays 0 in that setup.
                                    m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipLength);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                    blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipLength && (!VisionCommon.SMPRT.IsCheckSWChipWidth || (VisionCommon.SMPRT.IsCheckSWChipWidth && !VisionCommon.SMPRT.IsCheckSWChipAnd)))
                                {
                                    // Length-only blobs are recorded only when shorter than 70% of
                                    // the band height. Example: Height 450 gives a cut of 315, so
                                    // a blob of length 320 falls through without being recorded.
                                    // Accepted blobs also add to the side's length total.
                                    if (fChipLength < m_4SidesChipROI[SideIndex].Height * 0.7)
                                    {
                                        m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipLength);
                                        // The running total adds this blob's own length.
                                        VisionCommon.SMPRT.fTotalSWChipLength[SideIndex] += fChipLength;
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipWidth && VisionCommon.SMPRT.IsCheckSWChipLength)
                                {
                                    // AND mode needs the same 70% cap plus calibrated length and
                                    // width both above this blob's minimums, which may be the
                                    // advanced limits chosen above. A blob failing any of these
                                    // falls through unrecorded.
                                    if (fChipLength < m_4SidesChipROI[SideIndex].Height * 0.7 && (fChipLength * m_calibration_value > fMinChipLength && fChipWidth * m_calibration_value > fMinChipWidth))
                                    {
                                        m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipLength);                                   
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                            }
                            else if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)
                            {
                                // Top and bottom sides use the mirror edge test along X: the
                                // blob's width extent must reach within 2 px of the band's left or
                                // right edge. The same IsEnableLeftRightSWSetting switch controls
                                // it.
                                if ((m_4SidesChipROI[SideIndex].Width - 2 <= (fChipCenterX + fChipWidth / 2) && VisionCommon.SMPRT.IsEnableLeftRightSWSetting)
                                    || (2 >= (fChipCenterX - fChipWidth / 2) && VisionCommon.SMPRT.IsEnableLeftRightSWSetting))
                                {
                                    // The advanced test is the same as for left/right sides. Width
                                    // and length here are still the Feret values, not swapped to
                                    // the side's orientation.
                                    if (((fChipArea * m_calibration_value * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipArea) && VisionCommon.SMPRT.IsCheckLeftRightSWChipArea && VisionCommon.SMPRT.IsCheckSWChipArea)
                                        || ((fChipWidth * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipWidth) &&VisionCommon.SMPRT.IsCheckLeftRightSWChipWidth&& VisionCommon.SMPRT.IsCheckSWChipWidth)
                                        || ((fChipLength * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallAdvanceChipLength)&& VisionCommon.SMPRT.IsCheckLeftRightSWChipLength&&VisionCommon.SMPRT.IsCheckSWChipLength))
                                    {
                                        if (SideIndex == m_SWSideTop)
                                        {
                                            VisionCommon.SMPRT.HasTopEdgeChip = true;
                                            fMinChipLength = fminadvanceedgechiplength;
                                            fMinChipWidth = fminadvanceedgechipwidth;
                                        }
                                        if (SideIndex == m_SWSideBottom)
                                        {
                                            VisionCommon.SMPRT.HasBottomEdgeChip = true;
                                            fMinChipLength = fminadvanceedgechiplength;
                                            fMinChipWidth = fminadvanceedgechipwidth;
                                        }
                                     
                                    }
                                    else
                                    {
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                                if (VisionCommon.SMPRT.IsSWChipTouchBorderFail)
                                {
                                    if (SideIndex == m_SWSideTop)
                                    {
                                        // Top side with touch-border-fail: a blob is skipped when
                                        // it clears the top, left and right edges by more than 2
                                        // px. Only blobs touching one of those edges are recorded.
                                        if ((2 < (fChipCenterY - fChipLength / 2)) && (2 < (fChipCenterX - fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2)) && VisionCommon.SMPRT.IsEnableSideWallBackSide)
                                        {
                                            blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                    else if (SideIndex == m_SWSideBottom)
                                    {
                                        // The bottom side swaps the top test for a bottom one
                                        // (Height − 2), together with the left and right margins.
                                        if ((2 < (fChipCenterX - fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && VisionCommon.SMPRT.IsEnableSideWallBackSide)
                                        {
                                            blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                }

                                // For top/bottom sides, the Feret width is stored as the side's
                                // chip length and the Feret length as its width, the transpose of
                                // the left/right branch. The position string still writes the
                                // Feret width and then the Feret length, in the same order as the
                                // other sides.
                                if (VisionCommon.SMPRT.IsCheckSWChipArea)
                                {
                                    m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipLength);
                                    m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipWidth);
                                    m_FSDieInfo[SideIndex].SWChipArea = Math.Max(fChipArea, m_FSDieInfo[SideIndex].SWChipArea);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                               
                                    blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipWidth && (!VisionCommon.SMPRT.IsCheckSWChipLength || (VisionCommon.SMPRT.IsCheckSWChipLength && !VisionCommon.SMPRT.IsCheckSWChipAnd)))
                                {
                                    // On top/bottom sides, the 70% cap applies to the width
                                    // branch, not the length branch. It compares the Feret width
                                    // against the band width. Example: Width 600 gives a cap of
                                    // 420.
                                    if (fChipWidth < m_4SidesChipROI[SideIndex].Width * 0.7)
                                    {
                                        m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipLength);
                                        m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipWidth);
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipLength && (!VisionCommon.SMPRT.IsCheckSWChipWidth || (VisionCommon.SMPRT.IsCheckSWChipWidth && !VisionCommon.SMPRT.IsCheckSWChipAnd)))
                                {
                                    // The top/bottom length-only branch has no 70% cap. It adds
                                    // the Feret width, taken as the extent along the side, to the
                                    // same running total that left/right sides fill with the Feret
                                    // length.
                                    m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipLength);
                                    m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipWidth);
                                    VisionCommon.SMPRT.fTotalSWChipLength[SideIndex] += fChipWidth;
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWChipWidth && VisionCommon.SMPRT.IsCheckSWChipLength)
                                {
                                    // Under the transposed naming, the Feret length is compared
                                    // with the width minimum and the Feret width with the length
                                    // minimum, which matches how this branch stores them.
                                    if (fChipWidth < m_4SidesChipROI[SideIndex].Width * 0.7 && (fChipLength * m_calibration_value > fMinChipWidth && fChipWidth * m_calibration_value > fMinChipLength))
                                    {
                                        m_FSDieInfo[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].SWChipLength);
                                        m_FSDieInfo[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].SWChipWidth);
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                            }
                            // Reached by every blob that no branch recorded or skipped. This is
                            // the single advance for those paths.
                            blbObj = m_SWChipBlob.GetNextObjPtr(blbObj);
                        }  
                    }
                }
               
                
                //Check Back SW chip
                m_4SidesChipROI[SideIndex].SetPlacement(nOrgX, nOrgY, nWidth, nHeight);

                // The ROI was reset to its entry placement just above, so the back band is cut
                // from the full side and not from the bump band. The back pass runs only when back
                // coverage is positive and the back side is enabled.
                if ((VisionCommon.SMPRT.BackSideCoverage > 0) && VisionCommon.SMPRT.IsEnableSideWallBackSide)
                {
                    if (SideIndex == m_SWSideRight)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        // The right side's back band is centred along Y like the bump band. Across
                        // X it starts one back tolerance in from the left edge, so it sits on the
                        // side opposite the right-edge bump band.
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)((m_4SidesChipROI[SideIndex].Height - (VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value)) / 2);
                            newHeight = (int)(VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BackSideTolerance / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)(VisionCommon.SMPRT.BackSideTolerance / m_calibration_value);
                            newWidth = (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideTop)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)((m_4SidesChipROI[SideIndex].Width - (VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value)) / 2);
                            newWidth = (int)(VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BackSideTolerance / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            // The top side's back band is placed against the bottom edge of the
                            // ROI, the reverse of the top bump band. Example: Height 200,
                            // tolerance 10 px, coverage 50 px gives OrgY + 140.
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + m_4SidesChipROI[SideIndex].Height - (int)(VisionCommon.SMPRT.BackSideTolerance / m_calibration_value) - (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                            newHeight = (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideLeft)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)((m_4SidesChipROI[SideIndex].Height - (VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value)) / 2);
                            newHeight = (int)(VisionCommon.SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BackSideTolerance / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            // The left side's back band is placed against the right edge: OrgX +
                            // Width − tolerance − coverage, each term truncated separately.
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + m_4SidesChipROI[SideIndex].Width - (int)(VisionCommon.SMPRT.BackSideTolerance / m_calibration_value) - (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                            newWidth = (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);

                    }
                    else if (SideIndex == m_SWSideBottom)
                    {
                        int newOrgX = 0, newWidth = 0, newOrgY = 0, newHeight = 0;
                        if (m_4SidesChipROI[SideIndex].Width <= (VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value))
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX;
                            newWidth = m_4SidesChipROI[SideIndex].Width;
                        }
                        else
                        {
                            newOrgX = m_4SidesChipROI[SideIndex].OrgX + (int)((m_4SidesChipROI[SideIndex].Width - (VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value)) / 2);
                            newWidth = (int)(VisionCommon.SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value);
                        }
                        if (m_4SidesChipROI[SideIndex].Height <= (VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value) + (VisionCommon.SMPRT.BackSideTolerance / m_calibration_value))
                        {
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY;
                            newHeight = m_4SidesChipROI[SideIndex].Height;
                        }
                        else
                        {
                            // The bottom side's back band starts one tolerance below the top edge,
                            // the reverse of its bump band.
                            newOrgY = m_4SidesChipROI[SideIndex].OrgY + (int)(VisionCommon.SMPRT.BackSideTolerance / m_calibration_value);
                            newHeight = (int)(VisionCommon.SMPRT.BackSideWidthCoverage / m_calibration_value);
                        }
                        m_4SidesChipROI[SideIndex].SetPlacement(newOrgX, newOrgY, newWidth, newHeight);
                    }

                    // The copy is taken from the corrected ROI as it stands. The horizontal and
                    // vertical enable flags are the bump-side ones, but the sizes come from the
                    // back-side settings.
                    EImageBW8 chipAreaclone = new EImageBW8(m_4SidesChipROI[SideIndex].Width, m_4SidesChipROI[SideIndex].Height);
                    EasyImage.Copy(m_4SidesChipROI[SideIndex], chipAreaclone);

                    if (SideIndex == m_SWSideLeft || SideIndex == m_SWSideRight)//Left / Right for vertical image-90 degree
                    {
                        if (VisionCommon.SMPRT.EnableSWChipHorizontalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, 1, (uint)VisionCommon.SMPRT.SWBackChipHorizontalFilSize);
                        else if (VisionCommon.SMPRT.EnableSWChipVerticalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, (uint)VisionCommon.SMPRT.SWBackChipVerticalFilSize, 1);
                    }
                    else if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)
                    {
                        if (VisionCommon.SMPRT.EnableSWChipHorizontalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, (uint)VisionCommon.SMPRT.SWBackChipHorizontalFilSize, 1);
                        else if (VisionCommon.SMPRT.EnableSWChipVerticalFil)
                            EasyImage.DilateBox(chipAreaclone, chipAreaclone, 1, (uint)VisionCommon.SMPRT.SWBackChipVerticalFilSize);
                    }
                    // As in the bump pass, the back total is reset only when this pass runs. The
                    // copy can be disposed once objects are built.
                    m_SWChipBlob_backside.BuildObjects(chipAreaclone);
                    chipAreaclone.Dispose();
                    
                    VisionCommon.SMPRT.fTotalSWBackChipLength[SideIndex] = 0;

                    // All built objects are selected before they are counted, so
                    // NumSelectedObjects reflects every blob found in the back band.
                    m_SWChipBlob_backside.SelectAllObjects();
                    if (m_SWChipBlob_backside.NumSelectedObjects >= 1)//per edge can detect chip
                    {
                        m_SWChipBlob_backside.AnalyseObjects(ELegacyFeature.EArea);
                        m_SWChipBlob_backside.AnalyseObjects(ELegacyFeature.EMinOFeret, ELegacyFeature.EMaxOFeret, ELegacyFeature.EXBarycenter, ELegacyFeature.EYBarycenter);
                        m_SWChipBlob_backside.AnalyseObjects(ELegacyFeature.EXBarycenterDefect, ELegacyFeature.EYBarycenterDefect);

                        EListItem blbObj = m_SWChipBlob_backside.FirstObjPtr;
                        // Both left and right back flags are cleared whenever back blobs exist, on
                        // any side. Processing a top or bottom side therefore also clears flags
                        // raised earlier by a left or right side.
                        VisionCommon.SMPRT.HasBackLeftEdgeChip = false;
                        VisionCommon.SMPRT.HasBackRightEdgeChip = false;
                        for (int i = 0; i < m_SWChipBlob_backside.NumSelectedObjects; ++i)
                        {
                            float fMinChipWidth = fminedgebackchipwidth;
                            float fMinChipLength = fminedgebackchiplength;
                            m_SWChipBlob_backside.GetObjectFeature(ELegacyFeature.EArea, blbObj, ref fChipArea);
                            m_SWChipBlob_backside.GetObjectFeature(ELegacyFeature.EMaxOFeret, blbObj, ref fChipLength);
                            m_SWChipBlob_backside.GetObjectFeature(ELegacyFeature.EMinOFeret, blbObj, ref fChipWidth);
                            m_SWChipBlob_backside.GetObjectFeature(ELegacyFeature.EXBarycenterDefect, blbObj, ref fChipCenterX);
                            m_SWChipBlob_backside.GetObjectFeature(ELegacyFeature.EYBarycenterDefect, blbObj, ref fChipCenterY);
                            if (SideIndex == m_SWSideLeft || SideIndex == m_SWSideRight)//Left / Right for vertical image-90 degree
                            {//height
                                // The back edge test is the same 2 px rule along Y as in the bump
                                // pass, but it is switched by IsEnableBackAdvanceSWSetting. The
                                // advanced limits and their enables are the back-side ones.
                                if ((m_4SidesChipROI[SideIndex].Height - 2 <= (fChipCenterY + fChipLength / 2) && VisionCommon.SMPRT.IsEnableBackAdvanceSWSetting)
                                    || (2 >= (fChipCenterY - fChipLength / 2) && VisionCommon.SMPRT.IsEnableBackAdvanceSWSetting))
                                {
                                    if (((fChipArea * m_calibration_value * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipArea) && VisionCommon.SMPRT.IsCheckBackAdvanceSWChipArea&&VisionCommon.SMPRT.IsCheckSWBackChipArea)
                                        || ((fChipWidth * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipWidth)&& VisionCommon.SMPRT.IsCheckBackAdvanceSWChipWidth&&VisionCommon.SMPRT.IsCheckSWBackChipWidth)
                                        || ((fChipLength * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipLength) && VisionCommon.SMPRT.IsCheckBackAdvanceSWChipLength && VisionCommon.SMPRT.IsCheckSWBackChipLength))
                                    {
                                        if (SideIndex == m_SWSideLeft)
                                        {
                                            VisionCommon.SMPRT.HasBackLeftEdgeChip = true;
                                            fMinChipLength = fminadvanceedgebackchiplength;
                                            fMinChipWidth = fminadvanceedgebackchipwidth;
                                        }

                                        // Only the flag assignment depends on the right-side test.
                                        // The two limit assignments after it run for any left or
                                        // right edge blob that passed, so both sides switch to the
                                        // advanced back limits.
                                        if (SideIndex == m_SWSideRight)
                                            VisionCommon.SMPRT.HasBackRightEdgeChip = true;
                                        fMinChipLength = fminadvanceedgebackchiplength;
                                        fMinChipWidth = fminadvanceedgebackchipwidth;
                                    }
                                    else
                                    {
                                        blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                                // Back-side touch-border rule for the left side: skip a blob that
                                // clears the top, bottom and right edges. Also skip one that
                                // reaches within 2 px of the left edge while the bump side is
                                // enabled.
                                if (VisionCommon.SMPRT.IsSWBackChipTouchBorderFail)
                                {
                                    if (SideIndex == m_SWSideLeft)
                                    {
                                        if (((2 < (fChipCenterY - fChipLength / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2))) ||
                                            (2 > (fChipCenterX - fChipWidth / 2) && VisionCommon.SMPRT.IsEnableSideWallBumpSide))
                                        {
                                            blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                    else if (SideIndex == m_SWSideRight)
                                    {
                                        // Right side: skip a blob that clears the top, bottom and
                                        // left edges while the bump side is enabled. Blobs
                                        // touching the right edge, which has no test here, are
                                        // kept.
                                        if ((2 < (fChipCenterY - fChipLength / 2)) && (2 < (fChipCenterX - fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && VisionCommon.SMPRT.IsEnableSideWallBumpSide)
                                        {
                                            blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                }
                                // Every back branch writes the same maxima twice: into
                                // m_FSDieInfo_backside and into the Back* fields of m_FSDieInfo.
                                // Readers of either set get the same values. Positions go to the
                                // back list.
                                if (VisionCommon.SMPRT.IsCheckSWBackChipArea)
                                {
                                    m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                    m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                    m_FSDieInfo_backside[SideIndex].SWChipArea = Math.Max(fChipArea, m_FSDieInfo_backside[SideIndex].SWChipArea);

                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipArea = Math.Max(fChipArea, m_FSDieInfo[SideIndex].BackSWChipArea);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));

                                    blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipWidth && (!VisionCommon.SMPRT.IsCheckSWBackChipLength || (VisionCommon.SMPRT.IsCheckSWBackChipLength && !VisionCommon.SMPRT.IsCheckSWBackChipAnd)))
                                {                                    
                                    m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                    m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                    blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipLength && (!VisionCommon.SMPRT.IsCheckSWBackChipWidth || (VisionCommon.SMPRT.IsCheckSWBackChipWidth && !VisionCommon.SMPRT.IsCheckSWBackChipAnd)))
                                {
                                    // Unlike the bump pass, the back length-only branch for
                                    // left/right sides has no 70% cap. Every blob that reaches it
                                    // is recorded and added to the back total.
                                    m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                    m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        // The back total adds this blob's own length.
                                        VisionCommon.SMPRT.fTotalSWBackChipLength[SideIndex] += fChipLength;
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                        VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                        continue;
                                    
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipWidth && VisionCommon.SMPRT.IsCheckSWBackChipLength)
                                {
                                    // Back AND mode for left/right sides also has no 70% cap. It
                                    // needs only calibrated length and width above this blob's
                                    // minimums.
                                    if ((fChipLength * m_calibration_value > fMinChipLength && fChipWidth * m_calibration_value > fMinChipWidth))
                                    {
                                        m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                        m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                            m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipLength);
                                            m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));
                                        blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                            }
                            else if (SideIndex == m_SWSideTop || SideIndex == m_SWSideBottom)
                            {
                            //width
                                
                                if (i == 0)
                                {
                                    VisionCommon.SMPRT.HasBackTopEdgeChip = false;
                                    VisionCommon.SMPRT.HasBackBottomEdgeChip = false;
                                }

                                // The top/bottom back edge test is the same 2 px rule along X,
                                // switched by the back advanced setting.
                                if ((m_4SidesChipROI[SideIndex].Width - 2 <= (fChipCenterX + fChipWidth / 2) && VisionCommon.SMPRT.IsEnableBackAdvanceSWSetting)
                                   || (2 >= (fChipCenterX - fChipWidth / 2) && VisionCommon.SMPRT.IsEnableBackAdvanceSWSetting))
                                {
                                    if (((fChipArea * m_calibration_value * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipArea) && VisionCommon.SMPRT.IsCheckBackAdvanceSWChipArea && VisionCommon.SMPRT.IsCheckSWBackChipArea)
                                        || ((fChipWidth * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipWidth) && VisionCommon.SMPRT.IsCheckBackAdvanceSWChipWidth && VisionCommon.SMPRT.IsCheckSWBackChipWidth)
                                        || ((fChipLength * m_calibration_value > VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SideWallBackAdvanceChipLength) && VisionCommon.SMPRT.IsCheckBackAdvanceSWChipLength && VisionCommon.SMPRT.IsCheckSWBackChipLength))
                                    {
                                        if (SideIndex == m_SWSideTop)
                                        {
                                            VisionCommon.SMPRT.HasBackTopEdgeChip = true;
                                            fMinChipLength = fminadvanceedgebackchiplength;
                                            fMinChipWidth = fminadvanceedgebackchipwidth;
                                        }

                                        if (SideIndex == m_SWSideBottom)
                                        {
                                            VisionCommon.SMPRT.HasBackBottomEdgeChip = true;
                                            fMinChipLength = fminadvanceedgebackchiplength;
                                            fMinChipWidth = fminadvanceedgebackchipwidth;
                                        }
                                    
                                    }
                                    else
                                    {
                                        blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                                if (VisionCommon.SMPRT.IsSWBackChipTouchBorderFail)
                                {
                                    if (SideIndex == m_SWSideTop)
                                    {
                                        // Top side with back touch-border-fail: with the bump side
                                        // enabled, skip a blob that clears the left, right and
                                        // bottom edges, so blobs touching the top edge are kept.
                                        // This is the reverse of the bump pass's top rule.
                                        if ((2 < (fChipCenterX - fChipWidth / 2)) && (m_4SidesChipROI[SideIndex].Height - 2 > (fChipCenterY + fChipLength / 2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2)) && VisionCommon.SMPRT.IsEnableSideWallBumpSide)
                                        {
                                            blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                    else if (SideIndex == m_SWSideBottom)
                                    {
                                        // Bottom side: with the bump side enabled, skip a blob
                                        // that clears the left, top and right edges, so blobs
                                        // touching the bottom edge are kept.
                                        if ((2 < (fChipCenterX - fChipWidth / 2)) && (2 < (fChipCenterY - fChipLength/2)) && (m_4SidesChipROI[SideIndex].Width - 2 > (fChipCenterX + fChipWidth / 2)) && VisionCommon.SMPRT.IsEnableSideWallBumpSide)
                                        {
                                            blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                            continue;
                                        }
                                    }
                                }
                                if (VisionCommon.SMPRT.IsCheckSWBackChipArea)
                                {
                                    // Top/bottom back values are transposed as in the bump pass:
                                    // Feret width becomes chip length and Feret length becomes
                                    // chip width, in both result structures.
                                    m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                    m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                    m_FSDieInfo_backside[SideIndex].SWChipArea = Math.Max(fChipArea, m_FSDieInfo_backside[SideIndex].SWChipArea);

                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth= Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipArea = Math.Max(fChipArea, m_FSDieInfo[SideIndex].BackSWChipArea);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                    VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));

                                    blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipLength && (!VisionCommon.SMPRT.IsCheckSWBackChipWidth || (VisionCommon.SMPRT.IsCheckSWBackChipWidth && !VisionCommon.SMPRT.IsCheckSWBackChipAnd)))
                                {
                                        // For top/bottom sides the back order is length before
                                        // width, the reverse of the bump pass. This branch adds
                                        // the Feret width to the back total with no 70% cap.
                                        m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                        m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        VisionCommon.SMPRT.fTotalSWBackChipLength[SideIndex] += fChipWidth;
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                    VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));

                                    blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipWidth && (!VisionCommon.SMPRT.IsCheckSWBackChipLength || (VisionCommon.SMPRT.IsCheckSWBackChipLength && !VisionCommon.SMPRT.IsCheckSWBackChipAnd)))
                                {
                                        // The back width-only branch for top/bottom has no 70% cap
                                        // either. It is reached only when length-only did not
                                        // match, for example width on and length off.
                                        m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                        m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                        m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipLength);
                                        m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                        nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                        nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                    VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));

                                    blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                    continue;
                                }
                                else if (VisionCommon.SMPRT.IsCheckSWBackChipWidth && VisionCommon.SMPRT.IsCheckSWBackChipLength)
                                {
                                    // The comparison is transposed in the same way as the stored
                                    // values: Feret width against the length minimum and Feret
                                    // length against the width minimum.
                                    if ((fChipWidth * m_calibration_value > fMinChipLength && fChipLength * m_calibration_value > fMinChipWidth))
                                    {
                                        m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max(fChipWidth, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                        m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max(fChipLength, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                            m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max(fChipWidth, m_FSDieInfo[SideIndex].BackSWChipLength);
                                            m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max(fChipLength, m_FSDieInfo[SideIndex].BackSWChipWidth);
                                            nChipOrgX = m_4SidesChipROI[SideIndex].OrgX - nOrgX;
                                            nChipOrgY = m_4SidesChipROI[SideIndex].OrgY - nOrgY;
                                            VisionCommon.SMPRT.alChipPositions_backside[SideIndex].Add(string.Concat((nChipOrgX + fChipCenterX).ToString("0.00"), "_", (nChipOrgY + fChipCenterY).ToString("0.00"), "_", fChipWidth.ToString("0.00"), "_", fChipLength.ToString("0.00"), "_", fChipArea.ToString("0.00")));

                                        blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                                        continue;
                                    }
                                }
                            }
                            // This is the single advance for back blobs that no branch recorded or
                            // skipped.
                            blbObj = m_SWChipBlob_backside.GetNextObjPtr(blbObj);
                        }
                    }
                }
                // Both analysers are emptied and disposed on the normal path. If an exception is
                // thrown first, they are left for the next call's disposal at entry.
                m_SWChipBlob_backside.RemoveAllObjects();
                m_SWChipBlob_backside.Dispose();
                m_SWChipBlob.RemoveAllObjects();
                m_SWChipBlob.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets whatever results were
                // written before the failure. The second message recomputes the right-side bump
                // band origin, width and height. Convert.ToInt32 rounds to the nearest integer
                // while the main code truncates with a cast, so the logged values can differ from
                // the placement used by one pixel.
                VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                VisionCommon.SMMain.SendDebugMsg(m_4SidesChipROI[SideIndex].OrgX + Convert.ToInt32(VisionCommon.SMPRT.BumpSideTolerance / m_calibration_value) + ", " +
                                            (m_4SidesChipROI[SideIndex].OrgY + (m_4SidesChipROI[SideIndex].Height - Convert.ToInt32(VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2) + ", " +
                                             VisionCommon.SMPRT.BumpSideWidthCoverage / m_calibration_value + ", " + VisionCommon.SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value);

            }
        
        }
    }
}
