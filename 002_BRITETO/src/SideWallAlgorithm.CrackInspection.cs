/*
 * Finds side-wall cracks on the four rotated side images of a die and releases the vision objects
 * the class holds. Insp_SideWall2 first resets each side's crack flags and sizes. It then builds a
 * bump-side band and a back-side band for each side and runs MiEIPP.ImgSideWallFilter on that
 * side's ROI image to get blob shapes. Finally it judges every blob lying wholly inside a band
 * against template tolerances. Results go to SMPRT.IsMethod1Fail, m_FSDieInfo,
 * SMPRT.alCrackPositions and m_InspRslt_SideWall, which afterwards keeps only failing shapes. The
 * rotated side ROIs must be filled before the call, and Dispose releases them with the gauges,
 * corners and images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Euresys.Open_eVision_2_8;
using VisionCommon;
using System.Linq;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        /// <summary>
        /// Keys for m_crack_roi_bump_list and m_crack_roi_back_list; the judging loop maps wall 0
        /// to ELEFT, 1 to ETOP, 2 to ERIGHT and 3 to EBOTTOM, so the enum order is not the wall
        /// index order.
        /// </summary>
        public enum ESideWall
        {
            ETOP,
            EBOTTOM,
            ELEFT,
            ERIGHT
        }

        /// <summary>
        /// Runs the whole side-wall crack check in two passes: filter every side into blob lists,
        /// then judge the blobs per band. Side numbers are 1-based for SMPRT and m_FSDieInfo
        /// arrays, and 0-based (side - 1) for image and result arrays.
        /// </summary>
        private void Insp_SideWall2()
        {
            int nIdx;

            // 0 left
            // 1 top
            // 2 right
            // 3 bottom

            for (int side = 1; side < (int)SMPRT.ProductionMode; side++)
            {
                // The loop bound is the exclusive limit (int)SMPRT.ProductionMode, so a value of 5
                // resets sides 1 to 4. CrackDepth and CrackLength are not reset here, so later
                // Math.Max calls also compare against whatever they already hold.
                SMPRT.IsMethod1Fail[side] = false;
                m_FSDieInfo[side].SWCrackAxialWidth = 0;
                m_FSDieInfo[side].SWCrackAxialLength = 0;
                m_FSDieInfo[side].SWCrackWidth = 0;
                m_FSDieInfo[side].SWCrackLength = 0;
                SMPRT.alCrackPositions[side].Clear();
            }

            // Setting mode takes filter size and sensitivity from the engineering parameters;
            // otherwise the stored m_nSW values are used.
            int filterSize = SMPRT.IsSettingMode ? m_EngParm_SideWall.nFilterSize : m_nSWFilterSize;
            int filterSensitivity = SMPRT.IsSettingMode ? m_EngParm_SideWall.nFilterSens : m_nSWFilterSensitivity;

            int oddEvenOperatorHeight = 0;
            int oddEvenOperatorWidth = 0;
            int thresholdMode = 0;
            int thresholdOffsetValue = 30;
            // Sensitivity is a percentage turned into a fraction, e.g. 80 gives 0.8 passed to the
            // filter.
            double area_denominator = (double)filterSensitivity / 100;
            // One list per 0-based side; entries for sides beyond the loop bound stay null.
            List<ROIstruct>[] user_roi = new List<ROIstruct>[4];

            for (int side = 1; side < (int)SMPRT.ProductionMode; side++)
            {
                user_roi[side - 1] = new List<ROIstruct>();
                // A side without a located centre keeps an empty ROI list, so the judging pass
                // finds no bands for it, and its previous result lists are left uncleared.
                if (m_FSDieInfo[side].Center.IsEmpty) continue;
                m_InspRslt_SideWall[side - 1].listAxisAlignedRect.Clear();
                m_InspRslt_SideWall[side - 1].listCompactRectPtfs.Clear();
                m_InspRslt_SideWall[side - 1].listCompactRectArea.Clear();
                m_InspRslt_SideWall[side - 1].listCompactRectDim.Clear();
                m_InspRslt_SideWall[side - 1].listBlobArea.Clear();
                m_InspRslt_SideWall[side - 1].listIdxOmit.Clear();
                GC.Collect(0);

                // 0 left
                // 1 top
                // 2 right
                // 3 bottom

                oddEvenOperatorWidth = side % 2 == 0 ? filterSize : 1;
                // Even sides (top, bottom) get a filterSize by 1 operator, odd sides (left, right)
                // a 1 by filterSize one; e.g. filterSize 7 on side 2 gives width 7, height 1.
                oddEvenOperatorHeight = side % 2 == 0 ? 1 : filterSize;
                // Mode 0 for a black chip, 1 otherwise; MiEIPP interprets the value.
                thresholdMode = m_is_blackSWChip ? 0 : 1;

                ROIstruct roi_bump = new ROIstruct();
                ROIstruct roi_back = new ROIstruct();

                roi_bump.bUseAxial = false;
                roi_bump.bLogicAND = SMPRT.isSWAnd;
                // Template crack sizes are divided by m_calibration_value to get pixels, e.g. 10
                // with calibration 0.5 gives 20 px. With bUseAxial false both bands are judged by
                // the compact-rectangle path.
                roi_bump.fTolWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue / m_calibration_value;
                roi_bump.fTolHeight = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue / m_calibration_value;

                roi_back.bUseAxial = false;
                roi_back.bLogicAND = SMPRT.isSWAnd;
                roi_back.fTolWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue / m_calibration_value;
                roi_back.fTolHeight = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue / m_calibration_value;

                // These 5 px margins are overwritten in every case of the switch below for sides 1
                // to 4.
                if (side % 2 == 0) //Bottom or Top
                {
                    roi_bump.nOffsetRht = roi_bump.nOffsetLft = 5;
                    roi_back.nOffsetRht = roi_back.nOffsetLft = 5;
                }
                else //Left or Right
                {
                    roi_bump.nOffsetBtm = roi_bump.nOffsetTop = 5;
                    roi_back.nOffsetRht = roi_back.nOffsetLft = 5;
                }
                switch (side)
                {
                    // Bump band keeps the leftmost BumpSideCoverage fraction. Example: width 200,
                    // coverage 0.3, tolerance 4 gives right offset round(0.7 * 200) = 140, so the
                    // band spans x 4 to 60. A coverage above 1 makes the offset negative, which is
                    // clamped to 0; Convert.ToInt32 rounds halves to even.
                    case 1: //left side
                        roi_bump.nOffsetLft = SMPRT.BumpSideTolerancePX;
                        roi_bump.nOffsetRht = Convert.ToInt32((1-SMPRT.BumpSideCoverage) * m_bw8ROIRotatedSides[side - 1].Width);
                        roi_bump.nOffsetTop = roi_bump.nOffsetBtm = SMPRT.SWSideTolerancePX;
                        if (roi_bump.nOffsetRht < 0) roi_bump.nOffsetRht = 0;

                        // Back band keeps the rightmost BackSideCoverage fraction, e.g. coverage
                        // 0.4 on width 200 gives left offset 120, so the band starts at x 120 and
                        // ends BackSideTolerancePX before the right edge.
                        roi_back.nOffsetLft = Convert.ToInt32((1 - SMPRT.BackSideCoverage) * m_bw8ROIRotatedSides[side - 1].Width);
                        roi_back.nOffsetRht = SMPRT.BackSideTolerancePX;
                        roi_back.nOffsetTop = roi_back.nOffsetBtm = SMPRT.SWSideTolerancePX;
                        if (roi_back.nOffsetLft < 0) roi_back.nOffsetLft = 0;

                        // Each side has its own threshold offset; left, right and bottom use
                        // dedicated values, while top uses the general SideWallCrackThreshold.
                        thresholdOffsetValue = SMPRT.SideWallLeftCrackThreshold;
                        break;

                    case 2: //top side
                        // Top side works on height instead: the bump band is the top
                        // BumpSideCoverage fraction and the back band is the bottom
                        // BackSideCoverage fraction.
                        roi_bump.nOffsetBtm = Convert.ToInt32((1 - SMPRT.BumpSideCoverage) * m_bw8ROIRotatedSides[side - 1].Height);
                        roi_bump.nOffsetTop = SMPRT.BumpSideTolerancePX;
                        roi_bump.nOffsetLft = roi_bump.nOffsetRht = SMPRT.SWSideTolerancePX;
                        if (roi_bump.nOffsetBtm < 0) roi_bump.nOffsetBtm = 0;

                        roi_back.nOffsetTop = Convert.ToInt32((1 - SMPRT.BackSideCoverage) * m_bw8ROIRotatedSides[side - 1].Height);
                        roi_back.nOffsetBtm = SMPRT.BackSideTolerancePX;
                        roi_back.nOffsetLft = roi_back.nOffsetRht = SMPRT.SWSideTolerancePX;
                        if (roi_back.nOffsetTop < 0) roi_back.nOffsetTop = 0;

                        thresholdOffsetValue = SMPRT.SideWallCrackThreshold;
                        break;

                    case 3: //right side
                        // Right side uses the same layout as the left: bump band at the image's
                        // left edge, back band at its right edge.
                        roi_bump.nOffsetRht = Convert.ToInt32((1 - SMPRT.BumpSideCoverage) * m_bw8ROIRotatedSides[side - 1].Width);
                        roi_bump.nOffsetLft = SMPRT.BumpSideTolerancePX;
                        roi_bump.nOffsetTop = roi_bump.nOffsetBtm = SMPRT.SWSideTolerancePX;
                        if (roi_bump.nOffsetRht < 0) roi_bump.nOffsetRht = 0;

                        roi_back.nOffsetLft = Convert.ToInt32((1 - SMPRT.BackSideCoverage) * m_bw8ROIRotatedSides[side - 1].Width);
                        roi_back.nOffsetRht = SMPRT.BackSideTolerancePX;
                        roi_back.nOffsetTop = roi_back.nOffsetBtm = SMPRT.SWSideTolerancePX;
                        if (roi_back.nOffsetLft < 0) roi_back.nOffsetLft = 0;

                        thresholdOffsetValue = SMPRT.SideWallRightCrackThreshold;
                        break;

                    case 4: //bottom side
                        // Bottom side uses the same layout as the top: bump band at the image's
                        // top edge, back band at its bottom edge.
                        roi_bump.nOffsetBtm = Convert.ToInt32((1 - SMPRT.BumpSideCoverage) * m_bw8ROIRotatedSides[side - 1].Height);
                        roi_bump.nOffsetTop = SMPRT.BumpSideTolerancePX;
                        roi_bump.nOffsetLft = roi_bump.nOffsetRht = SMPRT.SWSideTolerancePX;
                        if (roi_bump.nOffsetBtm < 0) roi_bump.nOffsetBtm = 0;

                        roi_back.nOffsetTop = Convert.ToInt32((1 - SMPRT.BackSideCoverage) * m_bw8ROIRotatedSides[side - 1].Height);
                        roi_back.nOffsetBtm = SMPRT.BackSideTolerancePX;
                        roi_back.nOffsetLft = roi_back.nOffsetRht = SMPRT.SWSideTolerancePX;
                        if (roi_back.nOffsetTop < 0) roi_back.nOffsetTop = 0;

                        thresholdOffsetValue = SMPRT.SideWallBottomCrackThreshold;
                        break;
                }

                // Order matters: bump first, back second, because the judging pass stores the
                // first band in the bump dictionary and the second in the back dictionary.
                user_roi[side - 1].Add(roi_bump);
                user_roi[side - 1].Add(roi_back);

                if (SMPRT.IsSettingMode)
                {
                    // Setting mode gives the filter full-size output images so the filtered and
                    // binarized results for this side can be written out.
                    EImageBW8 procImg = new EImageBW8(); //filtered image which must be the same size with original input image
                    EImageBW8 binImg = new EImageBW8(); //binarized image of filtered image
                    m_bw8RotatedSides[side - 1].CopyTo(procImg); //create procImg same size with original image
                    m_bw8RotatedSides[side - 1].CopyTo(binImg); //create binImg same size with original image

                    MiEIPP.ImgSideWallFilter(m_bw8ROIRotatedSides[side - 1], procImg.FirstSubROI, binImg.FirstSubROI, user_roi[side - 1], oddEvenOperatorWidth, oddEvenOperatorHeight, thresholdMode, area_denominator, thresholdOffsetValue,
                    ref m_InspRslt_SideWall[side - 1].listAxisAlignedRect, ref m_InspRslt_SideWall[side - 1].listCompactRectPtfs, ref m_InspRslt_SideWall[side - 1].listCompactRectArea, ref m_InspRslt_SideWall[side - 1].listCompactRectDim, ref m_InspRslt_SideWall[side - 1].listBlobArea);

                    // Files are named by side number only, so each run overwrites the previous
                    // bitmaps.
                    procImg.Save("D:\\SideCrackProc_" + side.ToString() + ".bmp");
                    binImg.Save("D:\\SideCrackBin_" + side.ToString() + ".bmp");
                }
                else
                {
                    // Both overloads fill the five result lists by ref with one entry per blob, in
                    // the same order.
                    MiEIPP.ImgSideWallFilter(m_bw8ROIRotatedSides[side - 1], user_roi[side - 1], oddEvenOperatorWidth, oddEvenOperatorHeight, thresholdMode, area_denominator, thresholdOffsetValue,
                    ref m_InspRslt_SideWall[side - 1].listAxisAlignedRect, ref m_InspRslt_SideWall[side - 1].listCompactRectPtfs, ref m_InspRslt_SideWall[side - 1].listCompactRectArea, ref m_InspRslt_SideWall[side - 1].listCompactRectDim, ref m_InspRslt_SideWall[side - 1].listBlobArea);
                }
            }

            // Shared across all walls; the two flags are cleared after each use so one blob's
            // result does not carry into the next.
            float fAxisWidth = 0, fAxisLen = 0, fCompactWidth = 0, fCompactLen = 0;
            bool bCrackExist = false, bCrackExist2 = false;
            List<Rectangle> listAxisAlignedRect_after = new List<Rectangle>();
            List<PointF[]> listCompactRectPtfs_after = new List<PointF[]>();
            int totSWCrackCnt = 0;

            // wall is side - 1, so m_FSDieInfo and IsMethod1Fail are indexed with wall + 1.
            for (int wall = 0; wall < 4; wall++)
            {
                totSWCrackCnt = 0;
                listAxisAlignedRect_after.Clear();
                listCompactRectPtfs_after.Clear();

                foreach (ROIstruct cur_roi in user_roi[wall])
                {
                    // Band rectangle is the side ROI shrunk by the four offsets, e.g. width 200
                    // with left 4 and right 140 gives x 4, width 56.
                    Rectangle outROI = new Rectangle(cur_roi.nOffsetLft, cur_roi.nOffsetTop, m_bw8ROIRotatedSides[wall].Width - (cur_roi.nOffsetLft) - cur_roi.nOffsetRht, m_bw8ROIRotatedSides[wall].Height - cur_roi.nOffsetTop - cur_roi.nOffsetBtm);
                    if(wall == 0)
                    {
                        // A key is added only while missing, so after the first call the stored
                        // band rectangles are never updated, even if coverage or ROI size changes.
                        if (!m_crack_roi_bump_list.ContainsKey(ESideWall.ELEFT)) m_crack_roi_bump_list.Add(ESideWall.ELEFT, outROI);
                        else if (!m_crack_roi_back_list.ContainsKey(ESideWall.ELEFT)) m_crack_roi_back_list.Add(ESideWall.ELEFT, outROI);
                    }
                    else if(wall == 1)
                    {
                        if (!m_crack_roi_bump_list.ContainsKey(ESideWall.ETOP)) m_crack_roi_bump_list.Add(ESideWall.ETOP, outROI);
                        else if (!m_crack_roi_back_list.ContainsKey(ESideWall.ETOP)) m_crack_roi_back_list.Add(ESideWall.ETOP, outROI);
                    }
                    else if (wall == 2)
                    {
                        if (!m_crack_roi_bump_list.ContainsKey(ESideWall.ERIGHT)) m_crack_roi_bump_list.Add(ESideWall.ERIGHT, outROI);
                        else if (!m_crack_roi_back_list.ContainsKey(ESideWall.ERIGHT)) m_crack_roi_back_list.Add(ESideWall.ERIGHT, outROI);
                    }
                    else if (wall == 3)
                    {
                        if (!m_crack_roi_bump_list.ContainsKey(ESideWall.EBOTTOM)) m_crack_roi_bump_list.Add(ESideWall.EBOTTOM, outROI);
                        else if (!m_crack_roi_back_list.ContainsKey(ESideWall.EBOTTOM)) m_crack_roi_back_list.Add(ESideWall.EBOTTOM, outROI);
                    }

                  
                    // Iterates by the axis-aligned count and reads the compact lists at the same
                    // index, so all result lists must have equal length. Only blobs whose bounding
                    // box lies wholly inside the band are judged; one inside both bands is judged
                    // twice.
                    for (int i = 0; (i < m_InspRslt_SideWall[wall].listAxisAlignedRect.Count); i++)
                    {
                        //--------- Inspect Crack ------------
                        //1) Chip SideWall ROI without offset
                        if (outROI.Contains(m_InspRslt_SideWall[wall].listAxisAlignedRect[i]))
                        {
                            // Axial path compares the bounding box against nTolAxisWidth and
                            // nTolAxisHeight; AND needs both exceeded, OR needs either.
                            if (cur_roi.bUseAxial)
                            {
                                //---Axis Align Rectangle
                                fAxisWidth = m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Width;
                                fAxisLen = m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Height;

                                if (cur_roi.bLogicAND == true)
                                {
                                    if (fAxisWidth > cur_roi.nTolAxisWidth && fAxisLen > cur_roi.nTolAxisHeight) bCrackExist = true;
                                }
                                else if (cur_roi.bLogicAND == false)
                                {
                                    if (fAxisWidth > cur_roi.nTolAxisWidth || fAxisLen > cur_roi.nTolAxisHeight) bCrackExist = true;
                                }

                                if (bCrackExist)
                                {
                                    bCrackExist = false;
                                    SMPRT.IsMethod1Fail[wall + 1] = true;
                                    listAxisAlignedRect_after.Add(m_InspRslt_SideWall[wall].listAxisAlignedRect[i]);
                                    if (fAxisWidth > m_FSDieInfo[wall + 1].SWCrackAxialWidth)
                                        m_FSDieInfo[wall + 1].SWCrackAxialWidth = fAxisWidth;

                                    if (fAxisLen > m_FSDieInfo[wall + 1].SWCrackAxialLength)
                                        m_FSDieInfo[wall + 1].SWCrackAxialLength = fAxisLen;
                                }
                                
                                // On left and right walls depth is the horizontal extent; on top
                                // and bottom it is the vertical extent.
                                if (wall % 2 == 0)
                                {
                                    m_fCrackDepth = fAxisWidth;
                                    m_fCrackLength = fAxisLen;
                                }
                                else
                                {
                                    m_fCrackDepth = fAxisLen;
                                    m_fCrackLength = fAxisWidth;
                                }
                                
                                // Gated only on the wall's fail flag, so once any blob on this
                                // wall has failed, later contained blobs in this path also update
                                // depth, length and positions.
                                if (SMPRT.IsMethod1Fail[wall + 1])
                                {
                                    m_FSDieInfo[wall + 1].CrackDepth = Math.Max(m_fCrackDepth, m_FSDieInfo[wall + 1].CrackDepth);
                                    m_FSDieInfo[wall + 1].CrackLength = Math.Max(m_fCrackLength, m_FSDieInfo[wall + 1].CrackLength);
                                    // Entry format is centreX_centreY_width_length_depth. The
                                    // centre uses integer division, e.g. X 10 and Width 5 give 12,
                                    // written "12.00".
                                    SMPRT.alCrackPositions[wall + 1].Add((m_InspRslt_SideWall[wall].listAxisAlignedRect[i].X + m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Width / 2).ToString("0.00") + "_" + (m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Y + m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Height / 2).ToString("0.00") + "_" + fAxisWidth.ToString("0.00") + "_" + fAxisLen.ToString("0.00") + "_" + m_fCrackDepth.ToString("0.00"));
                                }
                            }
                            else
                            {
                                //---Compact Rectangle
                                fCompactWidth = (float)Math.Sqrt(m_InspRslt_SideWall[wall].listCompactRectDim[i]);
                                // Compact size is width sqrt(dim) and length sqrt(area / dim),
                                // e.g. area 400 and dim 4 give 2 and 10.
                                fCompactLen = (float)Math.Sqrt((m_InspRslt_SideWall[wall].listCompactRectArea[i] / m_InspRslt_SideWall[wall].listCompactRectDim[i]));

                                // Swap so fCompactWidth is always the shorter side before the
                                // elongation and tolerance tests.
                                if (fCompactWidth > fCompactLen)
                                {
                                    float temp = fCompactLen;
                                    fCompactLen = fCompactWidth;
                                    fCompactWidth = temp;
                                }

                                float fElongationRatio = GetElongation(fCompactWidth, fCompactLen);
                                // When SMPRT.IsCheckElongation is set, a blob whose GetElongation
                                // value exceeds 0.40 skips the tolerance test and all recording.
                                if(fElongationRatio > 0.40f && SMPRT.IsCheckElongation)
                                {
                                    continue;
                                }

                                if (cur_roi.bLogicAND == true)
                                {
                                    if (fCompactWidth > cur_roi.fTolWidth && fCompactLen > cur_roi.fTolHeight) bCrackExist2 = true;
                                }
                                else if (cur_roi.bLogicAND == false)
                                {
                                    if (fCompactWidth > cur_roi.fTolWidth || fCompactLen > cur_roi.fTolHeight) bCrackExist2 = true;
                                }
                                
                                if (bCrackExist2)
                                {
                                    // totSWCrackCnt counts failing compact blobs on this wall
                                    // across both bands and numbers the status messages.
                                    SMPRT.IsMethod1Fail[wall + 1] = true;
                                    listCompactRectPtfs_after.Add(m_InspRslt_SideWall[wall].listCompactRectPtfs[i]);

                                    if (fCompactWidth > m_FSDieInfo[wall + 1].SWCrackWidth)
                                        m_FSDieInfo[wall + 1].SWCrackWidth = fCompactWidth;

                                    if (fCompactLen > m_FSDieInfo[wall + 1].SWCrackLength)
                                        m_FSDieInfo[wall + 1].SWCrackLength = fCompactLen;

                                    totSWCrackCnt++;

                                }

                                // fCompactWidth is the shorter side, so left and right walls take
                                // it as depth, while top and bottom take the longer side.
                                if (wall % 2 == 0)
                                {
                                    m_fCrackDepth = fCompactWidth;
                                    m_fCrackLength = fCompactLen;
                                }
                                else
                                {
                                    m_fCrackDepth = fCompactLen;
                                    m_fCrackLength = fCompactWidth;
                                }

                                // bCrackExist2 is cleared only here; the fail flag was set
                                // whenever it became true, so this block always runs for a failing
                                // blob.
                                if (SMPRT.IsMethod1Fail[wall + 1] && bCrackExist2)
                                {
                                    bCrackExist2 = false;
                                    m_FSDieInfo[wall + 1].CrackDepth = Math.Max(m_fCrackDepth, m_FSDieInfo[wall + 1].CrackDepth);
                                    m_FSDieInfo[wall + 1].CrackLength = Math.Max(m_fCrackLength, m_FSDieInfo[wall + 1].CrackLength);
                                    // The centre comes from the axis-aligned rectangle at the same
                                    // index, not from the compact polygon.
                                    SMPRT.alCrackPositions[wall + 1].Add((m_InspRslt_SideWall[wall].listAxisAlignedRect[i].X + m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Width / 2).ToString("0.00") + "_" + (m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Y + m_InspRslt_SideWall[wall].listAxisAlignedRect[i].Height / 2).ToString("0.00") + "_" + fCompactWidth.ToString("0.00") + "_" + fCompactLen.ToString("0.00") + "_" + m_fCrackDepth.ToString("0.00"));
                                                                        
                                    // Pixels are converted to micrometres with
                                    // m_calibration_value. The argument order per wall makes Width
                                    // always the compact width and Length the compact length, e.g.
                                    // 2 px at 1.5 prints "3.00".
                                    if (wall == 0)
                                        SMMain.SendStatusMsg(string.Format("Left Crack {0}, " + " Width: {1}" + "um" + ", Length: {2}" + "um" + ",", totSWCrackCnt.ToString(), (m_fCrackDepth * m_calibration_value).ToString("0.00"), (m_fCrackLength * m_calibration_value).ToString("0.00")));
                                    else if (wall == 1)
                                        SMMain.SendStatusMsg(string.Format("Top Crack {0}, " + " Width: {1}" + "um" + ", Length: {2}" + "um" + ",", totSWCrackCnt.ToString(), (m_fCrackLength * m_calibration_value).ToString("0.00"), (m_fCrackDepth * m_calibration_value).ToString("0.00")));
                                    else if (wall == 2)
                                        SMMain.SendStatusMsg(string.Format("Right Crack {0}, " + " Width: {1}" + "um" + ", Length: {2}" + "um" + ",", totSWCrackCnt.ToString(), (m_fCrackDepth * m_calibration_value).ToString("0.00"), (m_fCrackLength * m_calibration_value).ToString("0.00")));
                                    else if (wall == 3)
                                        SMMain.SendStatusMsg(string.Format("Bottom Crack {0}, " + " Width: {1}" + "um" + ", Length: {2}" + "um" + ",", totSWCrackCnt.ToString(), (m_fCrackLength * m_calibration_value).ToString("0.00"), (m_fCrackDepth * m_calibration_value).ToString("0.00")));
                                }                              
                            }
                        }
                    }
                }
                
                // Only the two geometry lists are replaced with failing shapes. The area,
                // dimension and blob-area lists keep every blob, so indices no longer line up
                // after this. The compact path adds no rectangles, so listAxisAlignedRect ends
                // empty when only that path fails.
                m_InspRslt_SideWall[wall].listAxisAlignedRect.Clear();
                m_InspRslt_SideWall[wall].listCompactRectPtfs.Clear();
                foreach (Rectangle rt in listAxisAlignedRect_after)
                    m_InspRslt_SideWall[wall].listAxisAlignedRect.Add(rt);
                foreach (PointF[] ptf in listCompactRectPtfs_after)
                    m_InspRslt_SideWall[wall].listCompactRectPtfs.Add(ptf);
            }

            // Clear : bw8ROISides[4]
            for (nIdx = 1; nIdx < 5; nIdx++)
            {
                // Detached and disposed at the end of every call, after both passes have finished
                // with them.
                bw8ROISides[nIdx - 1].Detach();
                bw8ROISides[nIdx - 1].Dispose();
            }
        }
        /// <summary>
        /// Standard dispose pattern; SuppressFinalize skips finalization once resources are
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing.
            if (disposed) return;

            // Nothing is released here; everything below runs whatever disposing is.
            if (disposing)
            {
                // Managed
            }

            // Unmanaged

            foreach (EROIBW8 bw8img in m_bw8ROIRotatedSides)
                if (bw8img != null) bw8img.Dispose();
            // Lists are emptied after their ROIs are disposed, so later code cannot reach the
            // disposed objects through them.
            m_bw8ROIRotatedSides.Clear();

            foreach (EROIBW8 bw8ChipROI in m_4SidesChipROI)
                if (bw8ChipROI != null) bw8ChipROI.Dispose();
            m_4SidesChipROI.Clear();

            foreach (EROIBW8 bw8ROI in m_search_roi)
                if (bw8ROI != null) bw8ROI.Dispose();
            m_search_roi.Clear();

            m_bwSideChip.Dispose();
            
            //Image
            m_bwTRImage_image.Dispose();
            m_bwBLImage_image.Dispose();
            

            // Five gauge slots, 0 to 4; null slots are skipped.
            for (int index = 0; index < 5; index++)
            {
                //ROI                          
                if (m_FSRectGauge[index] != null) m_FSRectGauge[index].Dispose();
            }

            if (m_eepRotatedCorner1 != null) m_eepRotatedCorner1.Dispose();
            if (m_eepRotatedCorner2 != null) m_eepRotatedCorner2.Dispose();
            if (m_eepRotatedCorner3 != null) m_eepRotatedCorner3.Dispose();
            if (m_eepRotatedCorner4 != null) m_eepRotatedCorner4.Dispose();

            // Set only after every release has run, so an exception above leaves the object open
            // to another Dispose call.
            disposed = true;
        }
    }
}
