/*
 * Runs one inspection pass on the main grayscale image: it locates the package, then runs
 * chipping, empty-die, optional bump, crack and optional contamination checks in that order, and
 * publishes the results for display and the rest of the program. Each stage reads values the
 * earlier stages produced: the match info, the rectangle gauge, the rotated images and the corner
 * list. Results go into m_VPPRT.FSDieInfo[0], m_VPPRT.CurrentDieInfo, m_die_info and the SMPRT
 * current-die fields. DrawCornerPoint later paints the corner points that DoOperation stored.
 * ProcessBump either inspects bumps inline or raises flags for a worker, and it brackets its work
 * with m_bump_event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Euresys.Open_eVision_2_8;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using Common;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        #region Impl	

        /// <summary>
        /// Returns false as soon as any stage's Operate reports failure, after sending a debug
        /// message that names that stage; true means every enabled stage ran. Results from stages
        /// that finished before a failure stay in the shared fields, and later stages keep their
        /// previous values. Most detection settings come from SMPRT.Template[SMPRT.TemplateNo], but
        /// bump, contam and the BGA object use the template index the locator actually matched, and
        /// the two indices can differ.
        /// </summary>
        public bool DoOperation()
        {
            int iMatchTemplateNo;
            MatcherFinderInfo mfiFinderInfo = null;
            ERectangleGauge erg = null;
            EImageBW8 template = null;

            // A new locator is built for every call on m_VPPRT.bwMain. It is disposed at the end
            // of this block, after every value needed from it has been read.
            MIEALGO.PackageLocation m_Location = new MIEALGO.PackageLocation(m_VPPRT.bwMain);

            // The four ROI values are strings in row 0 of the array. int.Parse throws a
            // FormatException on non-numeric text, and nothing here catches it.
            m_Location.SetSearchROI(int.Parse(SMPRT.r_SearchROIPadArray[0, 0]), int.Parse(SMPRT.r_SearchROIPadArray[0, 1]),
                int.Parse(SMPRT.r_SearchROIPadArray[0, 2]), int.Parse(SMPRT.r_SearchROIPadArray[0, 3]));
            m_Location.SetMinScore(SMPRT.m_fPassScore);
            m_Location.SetMinAngle(SMPRT.PatternMatchingMinAngle);
            m_Location.SetMaxAngle(SMPRT.PatternMatchingMaxAngle);
            m_Location.SetZoomRatio(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
            m_Location.SetTemplateInfo(SMPRT.Template, SMPRT.TemplateCount, false, 0);
            m_Location.SetCheckSubRoi(SMPRT.IsCheckSubROI);

            bool state = m_Location.Operate();
            if (state == false)
            {
                VisionCommon.SMMain.SendDebugMsg("Package Location Failed");
                return false;
            }

            // The corner list is emptied and refilled on each successful location, so
            // DrawCornerPoint paints only the latest result.
            if (m_corner_point_list.Count != 0) m_corner_point_list.Clear();
            foreach (PointF pf1 in m_Location.GetPointList()) m_corner_point_list.Add(pf1);

            // The match info, gauge and matched template number are fetched before
            // m_Location.Dispose() and reused by the chipping, empty-die, crack, contam and
            // position steps.
            mfiFinderInfo = m_Location.GetMatchInfo();
            erg = m_Location.GetRectangleGauge();
            iMatchTemplateNo = m_Location.GetMatchTemplateNo();

            EImageBW8 EIMG_CloneCroppedImage = m_Location.GetPattern();

            // The located pattern is put into an image held by this method and filled with CopyTo
            // before the locator is disposed. Contamination later passes it as its don't-care
            // input.
            template = new EImageBW8(EIMG_CloneCroppedImage);
            EIMG_CloneCroppedImage.CopyTo(template);
            // Sub-ROI fields in FSDieInfo[0] change only when sub-ROI checking is on; otherwise
            // they keep what they held before.
            if (SMPRT.IsCheckSubROI == true)
            {
                m_VPPRT.FSDieInfo[0].IsSubROIPass = m_Location.GetSubROIMatchInfo().IsSubROIPass;
                m_VPPRT.FSDieInfo[0].SubROIResult = m_Location.GetSubROIMatchInfo().SubROIResult;
                m_VPPRT.FSDieInfo[0].FailedSubROI = m_Location.GetSubROIMatchInfo().FailedSubRoi;
            }
            m_Location.Dispose();

            //Chipping Inspection
            if (m_chipping_algorithm == null) m_chipping_algorithm = new MIEALGO.ChipInOutAlgorithm();
            // The chipping object is created once and reused across calls, so every setting below
            // has to be applied again on each call to override the previous run.
            m_chipping_algorithm.SetInputImage(m_VPPRT.bwMain); m_chipping_algorithm.SetChipInType(SMMain.IsInspectChipWithUnitEdge, SMMain.IsInspectChipWithChipROI);
            m_chipping_algorithm.SetIsBlackChip(SMPRT.Template[SMPRT.TemplateNo].IsBlackChip);
            m_chipping_algorithm.SetCheckChipIn(SMPRT.IsCheckRedZoneChip);
            m_chipping_algorithm.SetChipInThreshold(SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold);
            m_chipping_algorithm.SetCornerChipThreshold(SMPRT.Template[SMPRT.TemplateNo].CornerChipThreshold);

            m_chipping_algorithm.SetChipInROICompensation(SMPRT.fChipInROICompensationLeft, SMPRT.fChipInROICompensationRight, SMPRT.fChipInROICompensationTop, SMPRT.fChipInROICompensationBtm);

            m_chipping_algorithm.SetMatchInfo(mfiFinderInfo);
            m_chipping_algorithm.SetCalibration(m_VPPRT.Calibration.PixelHeight_um);
            m_chipping_algorithm.SetRectangleGauge(erg);

            m_chipping_algorithm.SetAccumulateChipParam(m_VPPRT.MinChipAccumComp, m_VPPRT.MinChipAccumDepth, m_VPPRT.MinChipLength);
            m_chipping_algorithm.SetChipInAccumulate(SMPRT.IsCheckChipAccum);
            m_chipping_algorithm.SetZoomRatio(VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
            //5S & WB Chipping
            m_chipping_algorithm.SetUnitEdgeChip((int)(SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue / m_VPPRT.Calibration.PixelWidth_um), (int)((SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue / 100f) * mfiFinderInfo.Height), SMPRT.bIsChipAnd, (int)((SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue / 100f) * mfiFinderInfo.Width));
            // Flexible Area for Template Chipping
            m_chipping_algorithm.SetFlexibleChipArea(SMPRT.IsCheckChipArea, SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue);
            // Depth and length each have an enable flag plus a threshold taken from the current
            // template. Those thresholds are passed unconverted, unlike the width, which is
            // divided into pixels by the calibration.
            m_chipping_algorithm.SetFlexibleChipDepth(SMPRT.IsCheckChipWidth, SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue);
            m_chipping_algorithm.SetFlexibleChipLength(SMPRT.IsCheckChipLength, VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].MinChipLengthValue);

            //Chip out
            m_chipping_algorithm.SetCheckChipOut(SMPRT.IsCheckYellowZoneChip);
            // YellowChipCompensation is truncated to int, so 2.9 becomes 2.
            m_chipping_algorithm.SetChipOutSetting(SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold, (int)SMPRT.YellowChipCompensation, SMPRT.Template[SMPRT.TemplateNo].IsBlackChipOut);
            // Single-snap is the default. The three SingleCam WO modes switch it off and hand over
            // bwMain2nd as a second image. The same three modes decide later whether a second
            // rotated image exists and which image bump inspection uses.
            m_chipping_algorithm.IsSingleSnap = true;
            if (SMPRT.m_SnapMode == SnapMode.WF___SingleCam___WO || SMPRT.m_SnapMode == SnapMode.WO___SingleCam___WO || SMPRT.m_SnapMode == SnapMode.CAM12___SingleCam___WO)
            {
                m_chipping_algorithm.IsSingleSnap = false;
                m_chipping_algorithm.Set2ndImageForRotate(m_VPPRT.bwMain2nd);
            }
            // The maximum edge depth setting is converted to pixels by dividing by the pixel
            // height; for example 20 / 2.5 gives 8.
            m_chipping_algorithm.SetIsInspectCornerChip(SMMain.IsInspectChipWithUnitEdge, m_fSettingMaxEdgeDepth / m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].IsBlackChip, chbDispMaxEdgeDepth.Checked);
            // The compensation is a percentage turned into a fraction (50 becomes 0.5). The depth
            // becomes a truncated pixel count by width: 25 / 2.0 = 12.5 gives 12.
            m_chipping_algorithm.SetInnerLength(SMPRT.IsCheckChipInnerLength, SMPRT.m_inner_length_compensation / 100f, (int)(SMPRT.m_inner_length_depth / m_VPPRT.Calibration.PixelWidth_um));


            if (m_chipping_algorithm.Operate() == false)
            {
                VisionCommon.SMMain.SendDebugMsg("Chipping Inspection Failed");
                return false;
            }

            // The previous rotated image is disposed and a fresh copy is made with the algorithm's
            // rotated size. The form keeps its own pixels for display, crack and contam, and the
            // algorithm's buffer stays separate.
            if (m_rotated_image != null) m_rotated_image.Dispose();
            m_rotated_image = new EImageBW8(m_chipping_algorithm.GetRotatedImage().Width, m_chipping_algorithm.GetRotatedImage().Height);
            EasyImage.Copy(m_chipping_algorithm.GetRotatedImage(), m_rotated_image);

            // The old second rotated image is disposed on every call but is rebuilt only in the
            // three SingleCam WO modes.
            if (m_2nd_rotated_image != null) m_2nd_rotated_image.Dispose();
            if (SMPRT.m_SnapMode == SnapMode.WF___SingleCam___WO || SMPRT.m_SnapMode == SnapMode.WO___SingleCam___WO || SMPRT.m_SnapMode == SnapMode.CAM12___SingleCam___WO)
            {
                m_2nd_rotated_image = new EImageBW8(m_chipping_algorithm.Get2ndRotatedImage().Width, m_chipping_algorithm.Get2ndRotatedImage().Height);
                EasyImage.Copy(m_chipping_algorithm.Get2ndRotatedImage(), m_2nd_rotated_image);
            }

            // Screen Display
            m_chip_in_ROI = m_chipping_algorithm.GetChipInROI();
            // These ROIs and corners are kept for screen drawing. m_corner_list is also the
            // boundary input for BGA inspection in ProcessBump.
            m_chip_out_ROI = m_chipping_algorithm.GetChipOutROI();
            m_corner_list = m_chipping_algorithm.GetCornerList();

            m_die_info.IsChipInFail = m_chipping_algorithm.IsChipFail();
            m_VPPRT.FSDieInfo[0].IsChipInFail = m_chipping_algorithm.IsChipFail();
            m_VPPRT.FSDieInfo[0].IsChipOutFail = m_chipping_algorithm.IsChipOutFail();

            // Depth and length come back in pixels and are both scaled by PixelHeight_um; for
            // example 6 px × 2.5 gives 15.
            m_VPPRT.FSDieInfo[0].ChipInDepth = (float)m_chipping_algorithm.GetMaximumChipDepth() * m_VPPRT.Calibration.PixelHeight_um;
            m_VPPRT.FSDieInfo[0].ChipInLength = (float)m_chipping_algorithm.GetMaximumChipLength() * m_VPPRT.Calibration.PixelHeight_um;


            // Array slots map to corners in order: 0 top-left, 1 top-right, 2 bottom-left, 3
            // bottom-right.
            m_VPPRT.IsFailCornerChip[0] = m_chipping_algorithm.IsCornerChipFail(MIEALGO.ChipInOutAlgorithm.ECornerChip.TOPLEFT);
            m_VPPRT.IsFailCornerChip[1] = m_chipping_algorithm.IsCornerChipFail(MIEALGO.ChipInOutAlgorithm.ECornerChip.TOPRIGHT);
            m_VPPRT.IsFailCornerChip[2] = m_chipping_algorithm.IsCornerChipFail(MIEALGO.ChipInOutAlgorithm.ECornerChip.BOTTOMLEFT);
            m_VPPRT.IsFailCornerChip[3] = m_chipping_algorithm.IsCornerChipFail(MIEALGO.ChipInOutAlgorithm.ECornerChip.BOTTOMRIGHT);

            m_VPPRT.FSDieInfo[0].Center = mfiFinderInfo.CenterPoint;
            m_VPPRT.FSDieInfo[0].Angle = mfiFinderInfo.Angle;
            m_VPPRT.FSDieInfo[0].Score = mfiFinderInfo.Score;
            // Size is kept in pixels as the matcher reported it; the µm die dimensions are
            // computed near the end of the method.
            m_VPPRT.FSDieInfo[0].Size = new SizeF((float)mfiFinderInfo.Width, (float)mfiFinderInfo.Height);

            m_VPPRT.CurrentDieInfo.Score = mfiFinderInfo.Score;

            // Empty Die Algorithm
            MIEALGO.EmptyDieAlgorithm ml_empty = new MIEALGO.EmptyDieAlgorithm(m_VPPRT.bwMain, (float)mfiFinderInfo.Width, (float)mfiFinderInfo.Height);
            ml_empty.SetCrossHair((int)m_VPPRT.CrosshairPointX, (int)m_VPPRT.CrosshairPointY);
            ml_empty.SetDieInspectionScore(mfiFinderInfo.Score);

            if (ml_empty.Operate() == false)
            {
                VisionCommon.SMMain.SendDebugMsg("Empty die Failed");
                return false;
            }

            m_die_info.IsEmpty = ml_empty.IsEmptyDie();

            ml_empty.Dispose();
            #region Bump
            // The inline bump path needs a non-empty m_die_info.Center, so the center is set
            // before ProcessBump runs. m_BGA is reassigned only inside this branch, so with bump
            // checking off, the crack masking below sees whatever m_BGA held before.
            if (SMPRT.IsCheckBump == true)
            {
                m_die_info.Center = mfiFinderInfo.CenterPoint;
                m_BGA = SMPRT.Template[iMatchTemplateNo].BGA;
                ProcessBump();
            }
            #endregion
            // Crack Algorithm
            if (m_rotated_image != null && m_chipping_algorithm != null)
            {
                // Like chipping, the crack object is created lazily, and its settings are
                // reapplied on every call.
                if (m_crack_algorithm == null) m_crack_algorithm = new MIEALGO.CrackAlgorithm();

                // With a bump mask available, the crack input is the rotated image with the
                // dilated bump areas erased; without one, the plain rotated image is used.
                if (m_BGA != null && m_BGA.GetBumpMask() != null)
                {
                    // The erase-in result needs a destination of the same size as the rotated
                    // image.
                    EImageBW8 ml_image = new EImageBW8(m_rotated_image.Width, m_rotated_image.Height);

                    EImageBW8 eimgBumpMask = new EImageBW8(m_BGA.GetBumpMask().Width, m_BGA.GetBumpMask().Height);
                    // A copy of the bump mask is dilated by 3 so bump edges are also erased. The
                    // stored mask is left as it was, so it does not grow with each run. Erase-in
                    // then removes masked pixels from the crack input, while the unmasked rotated
                    // image still goes in as the original below.
                    EasyImage.Dilate(m_BGA.GetBumpMask(), eimgBumpMask, 3);

                    EasyImage.Oper(EArithmeticLogicOperation.ELogicOperImageEraseIn, m_rotated_image, eimgBumpMask, ml_image);
                    m_crack_algorithm.SetInputImage(ml_image);
                }
                else m_crack_algorithm.SetInputImage(m_rotated_image);

                // The unmasked rotated image is also passed, so the crack step has both the masked
                // input and the original.
                m_crack_algorithm.SetOriginalImage(m_rotated_image);

                m_crack_algorithm.SetDieSize((float)mfiFinderInfo.Width, (float)mfiFinderInfo.Height);
                // Index 0 to 3 of the chipping corner list is read directly, so that list must
                // hold at least four corners here.
                m_crack_algorithm.Set4Corners(m_chipping_algorithm.GetCornerList()[0], m_chipping_algorithm.GetCornerList()[1], m_chipping_algorithm.GetCornerList()[2], m_chipping_algorithm.GetCornerList()[3]);
                m_crack_algorithm.SetCalibration(m_VPPRT.Calibration.PixelHeight_um);
                m_crack_algorithm.SetThreshold(SMPRT.Template[SMPRT.TemplateNo].CrackThreshold);
                // CrackValue is truncated to an int failing threshold.
                m_crack_algorithm.SetCrackFailingThreshold((int)SMPRT.Template[SMPRT.TemplateNo].CrackValue);
                m_crack_algorithm.SetCompensation((int)SMPRT.CrackROICompensation);
                m_crack_algorithm.SetCameraResolution(SMPRT.CameraResolutionWidth, SMPRT.CameraResolutionHeight);

                if (m_crack_algorithm.Operate() == false)
                {
                    VisionCommon.SMMain.SendDebugMsg("Crack Inspection Failed");
                    return false;
                }

                // The maximum crack length is stored as returned, with no calibration scaling.
                m_VPPRT.FSDieInfo[0].Crack = m_crack_algorithm.GetMaximumCrackLength();

            }
            // With contamination checking off, the contam fields in FSDieInfo[0], CurrentDieInfo
            // and m_Contam_Image keep their previous values.
            if (SMPRT.IsCheckContam)
            {
                // Contamination	
                if (m_contam_algorithm == null) m_contam_algorithm = new MIEALGO.ContamAlgorithm();

                m_contam_algorithm.SetInputImage(m_rotated_image);
                m_contam_algorithm.SetMatchInfo(mfiFinderInfo);
                m_contam_algorithm.SetDieCorners(m_chipping_algorithm.GetCornerList()[0], m_chipping_algorithm.GetCornerList()[1], m_chipping_algorithm.GetCornerList()[2],
                    m_chipping_algorithm.GetCornerList()[3]);
                // Inner size, average and intensity difference come from the matched template, not
                // from SMPRT.TemplateNo.
                m_contam_algorithm.SetInnerSize(SMPRT.Template[iMatchTemplateNo].InnerX, SMPRT.Template[iMatchTemplateNo].InnerY);
                m_contam_algorithm.SetInnerTemplate(SMPRT.Template[iMatchTemplateNo].InnerAverage);
                m_contam_algorithm.SetThreshold(SMPRT.Template[iMatchTemplateNo].IntensityDifference);
                // The compensation is turned into whole pixels by pixel height; for example 10 /
                // 2.5 gives 4.
                m_contam_algorithm.SetMaskPixel((int)(SMPRT.ContamCompensation / m_VPPRT.Calibration.PixelHeight_um));
                m_contam_algorithm.SetDonCare(template, SMPRT.Template[iMatchTemplateNo].IsEnableDontCare, SMPRT.IsSeperateBSWResult);

                if (m_contam_algorithm.Operate() == false)
                {
                    VisionCommon.SMMain.SendDebugMsg("Contam inspection Failed");
                    return false;
                }

                // The same contam area, size and position are written to both FSDieInfo[0] and
                // CurrentDieInfo; ContamHeight feeds the Length fields.
                m_VPPRT.FSDieInfo[0].Contam = (float)m_contam_algorithm.GetContamInfo().ContamArea;
                m_VPPRT.FSDieInfo[0].ContamWidth = m_contam_algorithm.GetContamInfo().ContamWidth;
                m_VPPRT.FSDieInfo[0].ContamLength = m_contam_algorithm.GetContamInfo().ContamHeight;
                m_VPPRT.FSDieInfo[0].ContamX = m_contam_algorithm.GetContamInfo().ContamX;
                m_VPPRT.FSDieInfo[0].ContamY = m_contam_algorithm.GetContamInfo().ContamY;
                m_VPPRT.CurrentDieInfo.Contam = (float)m_contam_algorithm.GetContamInfo().ContamArea;
                m_VPPRT.CurrentDieInfo.ContamWidth = m_contam_algorithm.GetContamInfo().ContamWidth;
                m_VPPRT.CurrentDieInfo.ContamLength = m_contam_algorithm.GetContamInfo().ContamHeight;
                m_VPPRT.CurrentDieInfo.ContamX = m_contam_algorithm.GetContamInfo().ContamX;
                m_VPPRT.CurrentDieInfo.ContamY = m_contam_algorithm.GetContamInfo().ContamY;

                // The contam result image is copied into a form-owned image, and the previous one
                // is disposed first.
                if (m_Contam_Image != null) m_Contam_Image.Dispose();
                m_Contam_Image = new EImageBW8(m_contam_algorithm.GetContamImage().Width, m_contam_algorithm.GetContamImage().Height);
                EasyImage.Copy(m_contam_algorithm.GetContamImage(), m_Contam_Image);

            }

            // The offsets published below are read from m_pfCurrOffset after this call.
            ProcessPosition();

            // Die length uses the match height times pixel height, and width uses the match width
            // times pixel width; for example 400 px × 2.5 gives 1000.
            SMPRT.fCurrentDieLength = mfiFinderInfo.Height * m_VPPRT.Calibration.PixelHeight_um;
            SMPRT.fCurrentDieWidth = mfiFinderInfo.Width * m_VPPRT.Calibration.PixelWidth_um;

            SMPRT.fCurrentDieOffsetX = m_pfCurrOffset.X;
            SMPRT.fCurrentDieOffsetY = m_pfCurrOffset.Y;
            SMPRT.fCurrentDieAngle = mfiFinderInfo.Angle;

            SMMain.SendDebugMsg("SMPRT.fCurrentDieOffsetX = " + SMPRT.fCurrentDieOffsetX + "; SMPRT.fCurrentDieOffsetY = " + SMPRT.fCurrentDieOffsetY + "; SMPRT.fCurrentDieAngle = " + SMPRT.fCurrentDieAngle);

            // This flag is set only on the success path; every early return above leaves it
            // unchanged.
            SMPRT.IsCurrentDieOffsetNDimensionOK = true;

            //Prevent ui freezing for displaying image
            System.Threading.Thread.Sleep(5);

            // Reaching here means every enabled stage reported success, not that the die passed;
            // pass and fail flags are in FSDieInfo[0].
            return true;
        }
        #endregion

        /// <summary>
        /// Control.Refresh invalidates the picture box and repaints it right away.
        /// </summary>
        public void Pri_UpdatePictureControl()
        {
            RedrawPicBox.Refresh();
        }

        /// <summary>
        /// Draws onto the Graphics it is given and returns that same object. Any exception is
        /// logged and the drawing made so far is kept.
        /// </summary>
        private Graphics DrawCornerPoint(Graphics i_graphic)
        {
            try
            {
                // Each point gets a small aqua X whose arms reach 3 px each way from the rounded
                // point.
                Pen re_pen = new Pen(Color.Aqua);

                for (int i = 0; i < m_corner_point_list.Count; i++)
                {
                    i_graphic.DrawLine(re_pen, Convert.ToInt32(m_corner_point_list[i].X) - 3,
                        Convert.ToInt32(m_corner_point_list[i].Y) - 3,
                        Convert.ToInt32(m_corner_point_list[i].X) + 3,
                        Convert.ToInt32(m_corner_point_list[i].Y) + 3);
                    i_graphic.DrawLine(re_pen, Convert.ToInt32(m_corner_point_list[i].X) + 3,
                        Convert.ToInt32(m_corner_point_list[i].Y) - 3,
                        Convert.ToInt32(m_corner_point_list[i].X) - 3,
                        Convert.ToInt32(m_corner_point_list[i].Y) + 3);
                }

                // Joins the first four points as a closed outline: 0-1, 1-2, 2-3, then 3 back to
                // 0. With fewer than four points, the index j runs past the list, and the
                // exception goes to the catch below.
                for (int i = 0; i < m_corner_point_list.Count; i++)
                {
                    int j = i;

                    if (i >= 4) break;

                    if (i == 3) j = 0;
                    else j++;

                    i_graphic.DrawLine(re_pen, m_corner_point_list[i].X, m_corner_point_list[i].Y,
                                m_corner_point_list[j].X, m_corner_point_list[j].Y);
                }

                // With exactly eight points, points 4-5 and 6-7 are drawn as two extra segments.
                if (m_corner_point_list.Count == 8)
                {
                    i_graphic.DrawLine(re_pen, m_corner_point_list[4].X, m_corner_point_list[4].Y,
                        m_corner_point_list[5].X, m_corner_point_list[5].Y);
                    i_graphic.DrawLine(re_pen, m_corner_point_list[6].X, m_corner_point_list[6].Y,
                        m_corner_point_list[7].X, m_corner_point_list[7].Y);
                }

                // With the 5S feature on, the left, top, right and bottom side-wall lists are each
                // drawn like the main list: an X per point, then a closed outline of their first
                // four points.
                if (VisionCommon.SMMain.r_IsWith5SFeature == true)
                {
                    for (int i = 0; i < m_sw_left_corner_point_list.Count; i++)
                    {
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3);
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3);
                    }

                    for (int i = 0; i < m_sw_left_corner_point_list.Count; i++)
                    {
                        int j = i;

                        if (i >= 4) break;

                        if (i == 3) j = 0;
                        else j++;

                        i_graphic.DrawLine(re_pen, m_sw_left_corner_point_list[i].X, m_sw_left_corner_point_list[i].Y,
                                    m_sw_left_corner_point_list[j].X, m_sw_left_corner_point_list[j].Y);
                    }

                    for (int i = 0; i < m_sw_top_corner_point_list.Count; i++)
                    {
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3);
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3);
                    }

                    for (int i = 0; i < m_sw_top_corner_point_list.Count; i++)
                    {
                        int j = i;

                        if (i >= 4) break;

                        if (i == 3) j = 0;
                        else j++;

                        i_graphic.DrawLine(re_pen, m_sw_top_corner_point_list[i].X, m_sw_top_corner_point_list[i].Y,
                                    m_sw_top_corner_point_list[j].X, m_sw_top_corner_point_list[j].Y);
                    }

                    for (int i = 0; i < m_sw_right_corner_point_list.Count; i++)
                    {
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3);
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3);
                    }

                    for (int i = 0; i < m_sw_right_corner_point_list.Count; i++)
                    {
                        int j = i;

                        if (i >= 4) break;

                        if (i == 3) j = 0;
                        else j++;

                        i_graphic.DrawLine(re_pen, m_sw_right_corner_point_list[i].X, m_sw_right_corner_point_list[i].Y,
                                    m_sw_right_corner_point_list[j].X, m_sw_right_corner_point_list[j].Y);
                    }

                    for (int i = 0; i < m_sw_bottom_corner_point_list.Count; i++)
                    {
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3);
                        i_graphic.DrawLine(re_pen, Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3,
                            Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3);
                    }

                    for (int i = 0; i < m_sw_bottom_corner_point_list.Count; i++)
                    {
                        int j = i;

                        if (i >= 4) break;

                        if (i == 3) j = 0;
                        else j++;

                        i_graphic.DrawLine(re_pen, m_sw_bottom_corner_point_list[i].X, m_sw_bottom_corner_point_list[i].Y,
                                    m_sw_bottom_corner_point_list[j].X, m_sw_bottom_corner_point_list[j].Y);
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are only logged, so a paint never throws from here.
                VisionCommon.SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
            // Returning the same Graphics lets a caller chain further drawing calls.
            return i_graphic;
        }

        #region Bump
        /// <summary>
        /// Runs BGA bump inspection inline, or only flags a worker, depending on IsUsingThread.
        /// m_bump_event is reset on entry and set on normal exit, so anything waiting on it is held
        /// until one of the branches has finished.
        /// </summary>
        private void ProcessBump()
        {
            m_bump_event.Reset();

            if (IsUsingThread == false)
            {
                #region Without Thread
                // Only the inline path is timed, and it logs the duration under
                // PRT_BumpInspection.
                m_hptDetail.Start();

                // Inline inspection needs bump checking on, a BGA die type and a non-empty die
                // center from DoOperation.
                if (SMPRT.IsCheckBump == true && SMMain.dieType == DieType.BGA && m_die_info.Center.IsEmpty == false)
                {
                    try
                    {
                        // In the WF-ending modes the ROI goes on the first rotated image. In the
                        // three SingleCam WO modes it goes on the second rotated image, which
                        // DoOperation builds only in those modes. Either way the ROI spans the
                        // full camera width and length from the origin.
                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.WF___WF:
                            case SnapMode.WO___WF:
                            case SnapMode.SingleCam___WO___WF:
                                RotatedROI.Attach(m_rotated_image);
                                RotatedROI.SetPlacement(0, 0,
                                    m_CameralinkImageWidth, m_CameralinkImageLength);
                                break;
                            case SnapMode.WF___SingleCam___WO:
                            case SnapMode.WO___SingleCam___WO:
                            case SnapMode.CAM12___SingleCam___WO:
                                RotatedROI.Attach(m_2nd_rotated_image);
                                RotatedROI.SetPlacement(0, 0,
                                    m_CameralinkImageWidth, m_CameralinkImageLength);
                                break;
                        }

                        // If RotatedROI has no parent image, inspection is skipped without an
                        // error.
                        if (RotatedROI.Parent != null)
                        {
                            if (m_BGA != null)
                            {
                                // Boundaries come from the corner list that chipping produced;
                                // inspection then uses the die center and the angle from
                                // m_die_info.
                                m_BGA.SetBoundaries(RotatedROI, m_corner_list);
                                m_BGA.Inspect(RotatedROI, m_die_info.Center.X, m_die_info.Center.Y, m_die_info.Angle);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // Inspection exceptions are reported as status messages rather than
                        // rethrown, so timing and the event set still run.
                        VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Bump Inspection Error");
                        VisionCommon.SMMain.SendStatusMsg("Exception : " + ex.ToString());
                    }
                }

                m_hptDetail.Stop();
                // A zero duration is not appended to the timer log.
                if (m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_BumpInspection", m_hptDetail.Duration_ms);
                }
                #endregion
            }
            else // With thread
            {
                // The threaded path checks the center in FSDieInfo[0], which DoOperation sets, not
                // the center in m_die_info.
                if (SMPRT.IsCheckBump == true && SMMain.dieType == DieType.BGA && m_VPPRT.FSDieInfo[0].Center.IsEmpty == false)
                {
                    IsStartCheckBump = true;
                }
                else
                {
                    if (SMPRT.IsCheckBump == true)
                    {
                        // When bump checking is on but the die does not qualify, the check is
                        // marked complete without being started.
                        IsCompleteCheckBump = true;
                    }
                }
            }

            m_bump_event.Set();
        }

        #endregion
    }
}
