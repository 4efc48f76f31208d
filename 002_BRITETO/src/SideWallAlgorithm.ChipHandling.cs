/*
 * Finds chip defects on the side walls of a die and provides filters that even out brightness
 * along one image axis. CheckSideWallChip takes the region for one side from m_4SidesChipROI and
 * builds a threshold from that region's histogram. It then segments dark or bright pixels,
 * measures each blob in calibrated units, and records the blobs that pass the template limits in
 * three places: the per-side blob lists, SMPRT.alChipPositions, and both DieInfo arrays. Side
 * index 1 is left, 2 is top, 3 is right and 4 is bottom, both when storing blobs and when drawing
 * them. DrawSWChipDebug shows only the blobs stored by earlier CheckSideWallChip calls, and the
 * two result getters return the record arrays those calls update.
 */
using Euresys.Open_eVision_2_8;
using System;
using System.Linq;
 
using VisionCommon;
using System.Drawing;

namespace BRITETO
{
    partial class SideWallAlgorithm: IDisposable 
    {
        #region Chip Handling Function ------------------------------------------------------------------------------
        /// <summary>
        /// Evens out brightness along the horizontal axis. The caller receives a newly allocated
        /// image of the same size and is responsible for disposing it.
        /// </summary>
        public EImageBW8  PUswFilteringLR(EImageBW8 image, int kernelHW)
        {
            return ProjectionUniformizationLR(image, kernelHW);
        }
       /// <summary>
       /// Same as PUswFilteringLR but along the vertical axis. The caller owns and disposes the
       /// returned image.
       /// </summary>
       public EImageBW8  PUswFilteringTB(EImageBW8 image, int kernelHW)
        {
            return ProjectionUniformizationTB(image, kernelHW);
        }

        /// <summary>
        /// The profile is built from a horizontally eroded copy, not from the original image.
        /// Erosion is a minimum filter, so bright features narrower than the box are removed before
        /// the per-column profile is taken. The original image is then uniformized against that
        /// profile.
        /// </summary>
        private EImageBW8 ProjectionUniformizationLR(EImageBW8 img, int kernelHalfWidth)
        {
            EBW8Vector profile = new EBW8Vector();
            EImageBW8 temp = new EImageBW8(img.Width, img.Height);
            // The box has half-width kernelHalfWidth in x and 0 in y, so each pixel takes the
            // minimum over 2*kernelHalfWidth+1 neighbours on its own row. For example, a
            // half-width of 3 gives a 7-pixel window.
            EasyImage.ErodeBox(img, temp, (uint)kernelHalfWidth, 0);
            // Produces one value per column, so the correction varies only from left to right.
            EasyImage.ProjectOnARow(temp, profile);
            // The output is written into temp, overwriting the eroded data that is no longer
            // needed once the profile exists. 0xff is the reference light value.
            EasyImage.Uniformize(img, new EBW8(0xff),profile,temp);
            profile.Dispose();
            // Only the profile is disposed here. temp belongs to the caller from this point.
            return temp;
        }

        /// <summary>
        /// The vertical variant rotates the image a quarter turn, so it can reuse the
        /// row-projection steps of the left-right filter, and then rotates the result back. The
        /// rotated buffers swap width and height to hold the turned image.
        /// </summary>
        private EImageBW8 ProjectionUniformizationTB(EImageBW8 img, int kernelHalfWidth)
        {
            EBW8Vector profile = new EBW8Vector();
            EImageBW8 outputImage = new EImageBW8(img.Width, img.Height);
            EImageBW8 tmpImg1 = new EImageBW8(img.Height, img.Width);
            EImageBW8 tmpImg2 = new EImageBW8(img.Height, img.Width);
            // Rotating 90 degrees about the centre makes original rows become columns. The later
            // ProjectOnARow therefore yields one value per original row.
            EasyImage.ScaleRotate(img, img.Width / 2, img.Height / 2, tmpImg1.Width / 2, tmpImg1.Height / 2, 1, 1, 90, tmpImg1);
            // Erosion along x of the rotated image is erosion along y of the original. tmpImg2
            // exists only to build the profile.
            EasyImage.ErodeBox(tmpImg1, tmpImg2, (uint)kernelHalfWidth, 0);
            EasyImage.ProjectOnARow(tmpImg2, profile);
            // Uniformizes the rotated, non-eroded image in place, so tmpImg1 now holds the
            // corrected data.
            EasyImage.Uniformize(tmpImg1, new EBW8(0xff), profile, tmpImg1);
            // Rotating by -90 about the centres maps the corrected data back to the original width
            // and height in outputImage.
            EasyImage.ScaleRotate(tmpImg1, tmpImg1.Width / 2, tmpImg1.Height / 2,outputImage.Width / 2, outputImage.Height / 2, 1, 1, -90, outputImage);
            // Both temporary images and the profile are released. Only outputImage is returned,
            // and the caller owns it.
            tmpImg1.Dispose();
            tmpImg2.Dispose();
            profile.Dispose();
            return outputImage;
        }

        /// <summary>
        /// Inspects one side wall for chips. A blob is stored if it exceeds the template length,
        /// width or area limits. Stored results are appended to the side's blob list and position
        /// list, and they raise the largest recorded sizes in both DieInfo arrays. Any exception is
        /// caught and logged, not rethrown.
        /// </summary>
        private void CheckSideWallChip(int SideIndex ,int i_intensity_diff)
        {
            try
            { 
                // A side without a defined region is skipped and nothing is recorded for it.
                if (m_4SidesChipROI[SideIndex]==null) return;
                EROIBW8 erBTopHole = new EROIBW8();
                erBTopHole.SetSize(m_4SidesChipROI[SideIndex].Width, m_4SidesChipROI[SideIndex].Height);
                // Attaching to the side's region makes later placements relative to that region.
                // OrgX and OrgY then give the offset used for the blob coordinates.
                erBTopHole.Attach(m_4SidesChipROI[SideIndex]);

                // Compensation trims SWCompensationPx from every edge. For example, a 200x100
                // region with a margin of 10 becomes 180x80 placed at (10,10).
                if (SMPRT.IsEnableSWCompensation)
                {
                    // define side wall chip compensation area
                    erBTopHole.SetPlacement(SMPRT.SWCompensationPx, SMPRT.SWCompensationPx, m_4SidesChipROI[SideIndex].Width - 2 * SMPRT.SWCompensationPx, m_4SidesChipROI[SideIndex].Height - 2 * SMPRT.SWCompensationPx);
                }

                // allocate an image to capture the inspection area
                EImageBW8 imgTemp = new EImageBW8(erBTopHole.Width, erBTopHole.Height);

                // retrieve the inspection area into the image
                EasyImage.Copy(erBTopHole, imgTemp);

                // create a histogram for global threshold
                EBWHistogramVector hist = new EBWHistogramVector();
                // The histogram covers only the copied inspection area, so any trimmed margin has
                // no effect on the threshold.
                EasyImage.Histogram(imgTemp, hist);


                // calculate the least and highest intensity value
                float the_most_intenisty = EasyImage.AnalyseHistogram(hist, EHistogramFeature.EModeValue);
                // Twice the standard deviation sets the half-width of the intensity window around
                // the most frequent grey level.
                float hist_std = EasyImage.AnalyseHistogram(hist, EHistogramFeature.EStdDev)*2;

                // Caps the half-window at 30 grey levels. NaN is also replaced by 30. For example,
                // a deviation of 20 gives 40, which is capped to 30.
                if (float.IsNaN(hist_std) || hist_std > 30) hist_std = 30;

                // Window bounds around the mode. For example, mode 120 with half-window 16 gives
                // 104 to 136, and these bounds are then clipped to the valid 0 to 255 range.
                int least_intensity = (int)(the_most_intenisty - hist_std);
                int highest_intensity = (int)(the_most_intenisty + hist_std);

                // least / highest intensity value boundary
                if (least_intensity < 0) least_intensity = 0;
                if (highest_intensity > 255) highest_intensity = 255;

                int the_most_and_least_total_sum=0;
                double the_most_and_least_intensity_sum=0;
                // calculate the data for calculating the mean intensity value
                for (int i = least_intensity; i <= highest_intensity; i++)
                {
                    // Sums counts and weighted grey levels only inside the window, so pixels far
                    // from the dominant background level, such as chips, do not move the mean.
                    the_most_and_least_total_sum += (int)hist.GetElement(i);
                    the_most_and_least_intensity_sum += hist.GetElement(i) * i;
                }

                // Histogram-weighted mean of the background window. The window always contains the
                // mode bin, so for a non-empty image the count is positive.
                double mean_intensity = the_most_and_least_intensity_sum / the_most_and_least_total_sum;

                // allocate an image to capture the individual chip threshold
                EImageBW8 imgThreshold = new EImageBW8(imgTemp.Width, imgTemp.Height);

                // The template chooses the polarity. For dark chips, pixels below mean minus
                // i_intensity_diff fall outside the 255 band. For bright chips, pixels above mean
                // plus i_intensity_diff fall outside it. For example, mean 120 and diff 40 give a
                // cutoff of 80 for dark chips and 160 for bright chips.
                if(SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip)
                    EasyImage.DoubleThreshold(imgTemp, imgThreshold, (uint)Math.Max(0.0, mean_intensity - i_intensity_diff), 255, (byte)0, (byte)255, 0); // dark chip checking
                else
                    EasyImage.DoubleThreshold(imgTemp, imgThreshold, 0, (uint)(mean_intensity + i_intensity_diff) , (byte)0, (byte)255, 0); // white chip checking


                // After DoubleThreshold, background is 255 and candidate chips are 0. Inverting
                // makes the candidate chip pixels 255 for blob detection.
                EasyImage.Oper(EArithmeticLogicOperation.EInvert, imgThreshold, imgThreshold);

                MIEIPP_BLOB_Algorithm BlobDetection = new MIEIPP_BLOB_Algorithm();
                // Passing the placement origin lets the blob code work in the same offset as the
                // attached region. The row pitch lets it walk the raw image buffer.
                BlobDetection.SetImagePointer(imgThreshold.GetImagePtr(), erBTopHole.OrgX, erBTopHole.OrgY, imgThreshold.Width, imgThreshold.Height, imgThreshold.RowPitch);
                BlobDetection.Operate();
                // With no blobs the method ends here, and no lists or records change for this
                // side.
                if (BlobDetection.GetNumberOfBlobs() == 0) return;
                bool enableDraw=false;

                foreach (MIEIPP_BLOB_Data BlobInfo in BlobDetection.GetBlobs())
                {
                    double TP_LL = double.MaxValue;
                    double TP_WW = double.MaxValue;
                    double TP_Area = double.MaxValue;
                    // For top and bottom walls the blob height becomes TP_LL and the width becomes
                    // TP_WW. Left and right walls use the opposite mapping. Any other index keeps
                    // MaxValue in all three measures. TP_Area stays in pixels, while the other two
                    // are scaled by m_calibration_value.
                    if (SideIndex == 2 || SideIndex == 4)
                    {
                        TP_LL = BlobInfo.BlobRectangle.Height * m_calibration_value;
                        TP_Area = BlobInfo.BlobArea;
                        TP_WW = BlobInfo.BlobRectangle.Width * m_calibration_value;
                    }
                    else if (SideIndex == 1 || SideIndex == 3)
                    {
                        TP_LL = BlobInfo.BlobRectangle.Width * m_calibration_value;
                        TP_Area = BlobInfo.BlobArea;
                        TP_WW = BlobInfo.BlobRectangle.Height * m_calibration_value;
                    }

                    // skip blobs exceeding the filter area or length
                    if (SMPRT.IsEnableSWFilter)
                    {
                        // When the filter is enabled, oversized blobs are dropped before any limit
                        // check. Blobs with an area above FilterArea or a TP_WW above FilterLength
                        // are never recorded.
                        if ((TP_Area > SMPRT.FilterArea) || (TP_WW > SMPRT.FilterLength))
                        {
                            continue;
                        }
                    }
                    // In AND mode a blob counts only if TP_WW exceeds SideWallChipLength and TP_LL
                    // exceeds SideWallChipWidth together. Otherwise the length and width tests run
                    // independently, each behind its own enable flag.
                    if (SMPRT.isSWAnd)
                    {
                        if ((SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength < TP_WW) &&
                            (SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth < TP_LL))
                        {
                            // Adds the blob to the list for its side, which DrawSWChipDebug later
                            // draws.
                            Pri_AddSWChip(BlobInfo,SideIndex);
                            enableDraw = true;

                            // The position string is centreX_centreY_width_height_area with two
                            // decimals. The centre includes the placement origin. Width/2 is
                            // integer division, so origin X 10, X 5 and width 7 give 18.00.
                            SMPRT.alChipPositions[SideIndex].Add((erBTopHole.OrgX + BlobInfo.BlobRectangle.X + BlobInfo.BlobRectangle.Width / 2).ToString("0.00") + "_" + 
                                                            (erBTopHole.OrgY + BlobInfo.BlobRectangle.Y + BlobInfo.BlobRectangle.Height / 2).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Width).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Height).ToString("0.00") + "_" +
                                                            (TP_Area).ToString("0.00"));

                            // record side wall log
                            if (TP_WW > m_FSDieInfo_backside[SideIndex].SWChipLength)
                            {
                                // The backside record keeps the largest TP_WW seen so far.
                                // BackSWChipLength in the main record is raised alongside it, but
                                // only when the backside value grows.
                                m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max((float)TP_WW, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max((float)TP_WW, m_FSDieInfo[SideIndex].BackSWChipLength);
                            }

                            // record side wall log
                            if (TP_LL > m_FSDieInfo_backside[SideIndex].SWChipWidth)
                            {
                                // Same running maximum for TP_LL, kept in SWChipWidth and
                                // BackSWChipWidth.
                                m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max((float)TP_LL, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max((float)TP_LL, m_FSDieInfo[SideIndex].BackSWChipWidth);
                            }

                        }

                    }
                    else
                    {
                        // Length test used outside AND mode. A blob that also passes the width or
                        // area test is added again, so the lists can hold the same blob more than
                        // once.
                        if (SMPRT.IsCheckSWChipLength && (SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength < TP_WW))
                        {
                            Pri_AddSWChip(BlobInfo,SideIndex);
                            enableDraw = true;

                            SMPRT.alChipPositions[SideIndex].Add((erBTopHole.OrgX + BlobInfo.BlobRectangle.X + BlobInfo.BlobRectangle.Width / 2).ToString("0.00") + "_" +
                                                            (erBTopHole.OrgY + BlobInfo.BlobRectangle.Y + BlobInfo.BlobRectangle.Height / 2).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Width).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Height).ToString("0.00") + "_" +
                                                            (TP_Area).ToString("0.00"));

                            // record side wall log
                            if (TP_WW > m_FSDieInfo_backside[SideIndex].SWChipLength)
                            {
                                m_FSDieInfo_backside[SideIndex].SWChipLength = Math.Max((float)TP_WW, m_FSDieInfo_backside[SideIndex].SWChipLength);
                                m_FSDieInfo[SideIndex].BackSWChipLength = Math.Max((float)TP_WW, m_FSDieInfo[SideIndex].BackSWChipLength);
                            }
                        }

                        // Width test used outside AND mode. It runs even when the length test has
                        // already recorded this blob.
                        if (SMPRT.IsCheckSWChipWidth && (SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth < TP_LL))
                        {
                            Pri_AddSWChip(BlobInfo,SideIndex);
                            enableDraw = true;

                            SMPRT.alChipPositions[SideIndex].Add((erBTopHole.OrgX + BlobInfo.BlobRectangle.X + BlobInfo.BlobRectangle.Width / 2).ToString("0.00") + "_" +
                                                            (erBTopHole.OrgY + BlobInfo.BlobRectangle.Y + BlobInfo.BlobRectangle.Height / 2).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Width).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Height).ToString("0.00") + "_" +
                                                            (TP_Area).ToString("0.00"));

                            // record side wall log
                            if (TP_LL > m_FSDieInfo_backside[SideIndex].SWChipWidth)
                            {
                                m_FSDieInfo_backside[SideIndex].SWChipWidth = Math.Max((float)TP_LL, m_FSDieInfo_backside[SideIndex].SWChipWidth);
                                m_FSDieInfo[SideIndex].BackSWChipWidth = Math.Max((float)TP_LL, m_FSDieInfo[SideIndex].BackSWChipWidth);
                            }

                        }
                    }

                    // The area test runs in both modes. It compares the pixel area with
                    // SideWallChipArea and can add the blob once more.
                    if (SMPRT.IsCheckSWChipArea && (SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea < TP_Area))
                    {
                        Pri_AddSWChip(BlobInfo,SideIndex);
                        enableDraw = true;

                        SMPRT.alChipPositions[SideIndex].Add((erBTopHole.OrgX + BlobInfo.BlobRectangle.X + BlobInfo.BlobRectangle.Width / 2).ToString("0.00") + "_" +
                                                            (erBTopHole.OrgY + BlobInfo.BlobRectangle.Y + BlobInfo.BlobRectangle.Height / 2).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Width).ToString("0.00") + "_" +
                                                            (BlobInfo.BlobRectangle.Height).ToString("0.00") + "_" +
                                                            (TP_Area).ToString("0.00"));

                        // record side wall log
                        if (TP_Area > m_FSDieInfo_backside[SideIndex].SWChipArea)
                        {
                            // Running maximum of the recorded chip area, in pixels, for both
                            // records.
                            m_FSDieInfo_backside[SideIndex].SWChipArea = Math.Max((float)TP_Area, m_FSDieInfo_backside[SideIndex].SWChipArea);
                            m_FSDieInfo[SideIndex].BackSWChipArea = Math.Max((float)TP_Area, m_FSDieInfo[SideIndex].BackSWChipArea);
                        }
                    }
                }

                hist.Dispose();
                imgTemp.Dispose();
                erBTopHole.Dispose();

            }
            catch (Exception ex)
            {
                // The exception text is followed by a diagnostic rectangle, in pixels, for this
                // side. The bump tolerance and coverage settings are divided by
                // m_calibration_value to convert them from calibrated units into pixels.
                SMMain.SendDebugMsg(ex.ToString());
                SMMain.SendDebugMsg((m_4SidesChipROI[SideIndex].OrgX + Convert.ToInt32(SMPRT.BumpSideTolerance / m_calibration_value)).ToString() + ", " +
                                    (m_4SidesChipROI[SideIndex].OrgY + (m_4SidesChipROI[SideIndex].Height - Convert.ToInt32(SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2).ToString() + ", " +
                                     (SMPRT.BumpSideWidthCoverage / m_calibration_value).ToString() + ", " +
                                     (SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value).ToString());

            }
        }

        /// <summary>
        /// Draws the inspected area of one side wall and its stored chips onto a graphics surface.
        /// A blob under the cursor is drawn red, and its size is copied into SMPRT for display.
        /// Nothing is drawn when the graphics object is null.
        /// </summary>
        public void DrawSWChipDebug(Graphics i_graphic,ESideWall i_side_wall)
        {
            if (i_graphic == null) return;
            switch (i_side_wall)
            {
                // ELEFT reads region 1 and m_sw_left_chip, matching index 1 in Pri_AddSWChip.
                case ESideWall.ELEFT:
                    //Draw Cursor Area
                    if (SMPRT.IsEnableSWCompensation)
                    {
                        // define side wall chip compensation area
                        Rectangle r = new Rectangle(SMPRT.SWCompensationPx, SMPRT.SWCompensationPx, m_4SidesChipROI[1].Width - 2 * SMPRT.SWCompensationPx, m_4SidesChipROI[1].Height - 2 * SMPRT.SWCompensationPx);
                        // The yellow frame uses local coordinates starting at 0,0. With
                        // compensation on, it is inset by the same margin used in
                        // CheckSideWallChip.
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);

                    }
                    else
                    {
                        Rectangle r = new Rectangle(0, 0, m_4SidesChipROI[1].Width, m_4SidesChipROI[1].Height);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }

                    // Each stored left-wall blob is drawn blue unless the cursor test below
                    // selects it.
                    foreach (MIEIPP_BLOB_Data alignmentObject in m_sw_left_chip)
                    {
                        
                        if (SMPRT.IsCheckChipLeftSideWallCursor)
                        {
                            // Converts the picture-box mouse position to image pixels. Both axes
                            // here are divided by LeftSideWallRatioX.
                            Point p = new Point(
                               (int)(SMPRT.SideWallLeftPicMousePointX / SMPRT.LeftSideWallRatioX),
                               (int)(SMPRT.SideWallLeftPicMousePointY / SMPRT.LeftSideWallRatioX));
                            if (alignmentObject.BlobRectangle.Contains(p))
                            {
                                // On a hit, the blob height becomes SideWallChipLength and its
                                // width becomes SideWallChipDepth in calibrated units. If several
                                // blobs contain the point, the last one wins.
                                SMPRT.SideWallChipLength = (float)(alignmentObject.BlobRectangle.Height * m_calibration_value);
                                SMPRT.SideWallChipDepth = (float)(alignmentObject.BlobRectangle.Width * m_calibration_value);
                                alignmentObject.DrawBlob(i_graphic, Color.Red);

                                SMPRT.IsShowSideWallChipWidthValue = true;
                                SMPRT.IsShowSideWallChipLengthValue = true;
                                continue;
                            }
                        }
                        // Reached only when the cursor check is off or the point lies outside this
                        // blob.
                        alignmentObject.DrawBlob(i_graphic, Color.Blue);
                    }
                    break;
                // ERIGHT uses region 3 and m_sw_right_chip. The cursor is scaled by
                // RightSideWallRatioX on both axes.
                case ESideWall.ERIGHT:
                    //Draw Cursor Area
                    if (SMPRT.IsEnableSWCompensation)
                    {
                        // define side wall chip compensation area
                        Rectangle r = new Rectangle(SMPRT.SWCompensationPx, SMPRT.SWCompensationPx, m_4SidesChipROI[3].Width - 2 * SMPRT.SWCompensationPx, m_4SidesChipROI[3].Height - 2 * SMPRT.SWCompensationPx);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                        
                    }
                    else
                    {
                        Rectangle r = new Rectangle(0, 0, m_4SidesChipROI[3].Width, m_4SidesChipROI[3].Height);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }

                    foreach (MIEIPP_BLOB_Data alignmentObject in m_sw_right_chip)
                    {
                        if (SMPRT.IsCheckChipRightSideWallCursor)
                        {
                            Point p = new Point(
                               (int)(SMPRT.SideWallRightPicMousePointX / SMPRT.RightSideWallRatioX),
                               (int)(SMPRT.SideWallRightPicMousePointY / SMPRT.RightSideWallRatioX));
                            if (alignmentObject.BlobRectangle.Contains(p))
                            {
                                SMPRT.SideWallChipLength = (float)(alignmentObject.BlobRectangle.Height * m_calibration_value);
                                SMPRT.SideWallChipDepth = (float)(alignmentObject.BlobRectangle.Width * m_calibration_value);
                                alignmentObject.DrawBlob(i_graphic, Color.Red);

                                SMPRT.IsShowSideWallChipWidthValue = true;
                                SMPRT.IsShowSideWallChipLengthValue = true;
                                continue ;
                            }
                        }
                        alignmentObject.DrawBlob(i_graphic, Color.Blue);
                    }
                    break;
                // ETOP uses region 2 and m_sw_top_chip. The cursor is scaled by TopSideWallRatioX
                // on both axes.
                case ESideWall.ETOP:
                    //Draw Cursor Area
                    if (SMPRT.IsEnableSWCompensation)
                    {
                        // define side wall chip compensation area
                        Rectangle r = new Rectangle(SMPRT.SWCompensationPx, SMPRT.SWCompensationPx, m_4SidesChipROI[2].Width - 2 * SMPRT.SWCompensationPx, m_4SidesChipROI[2].Height - 2 * SMPRT.SWCompensationPx);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }
                    else
                    {
                        Rectangle r = new Rectangle(0,0, m_4SidesChipROI[2].Width, m_4SidesChipROI[2].Height);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }

                    foreach (MIEIPP_BLOB_Data alignmentObject in m_sw_top_chip)
                    {
                        if (SMPRT.IsCheckChipTopSideWallCursor)
                        {
                            Point p = new Point(
                               (int)(SMPRT.SideWallTopPicMousePointX / SMPRT.TopSideWallRatioX),
                               (int)(SMPRT.SideWallTopPicMousePointY / SMPRT.TopSideWallRatioX));
                            if (alignmentObject.BlobRectangle.Contains(p))
                            {
                                SMPRT.SideWallChipLength = (float)(alignmentObject.BlobRectangle.Height * m_calibration_value);
                                SMPRT.SideWallChipDepth = (float)(alignmentObject.BlobRectangle.Width * m_calibration_value);
                                alignmentObject.DrawBlob(i_graphic, Color.Red);

                                SMPRT.IsShowSideWallChipWidthValue = true;
                                SMPRT.IsShowSideWallChipLengthValue = true;
                                continue;
                            }
                        }
                        alignmentObject.DrawBlob(i_graphic,Color.Blue);
                    }
                    break;
                // EBOTTOM uses region 4 and m_sw_bottom_chip. Unlike the other sides, it scales
                // the cursor Y by BottomSideWallRatioY.
                case ESideWall.EBOTTOM:
                    //Draw Cursor Area
                    if (SMPRT.IsEnableSWCompensation)
                    {
                        // define side wall chip compensation area
                        Rectangle r = new Rectangle(SMPRT.SWCompensationPx, SMPRT.SWCompensationPx, m_4SidesChipROI[4].Width - 2 * SMPRT.SWCompensationPx, m_4SidesChipROI[4].Height - 2 * SMPRT.SWCompensationPx);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }
                    else
                    {
                        Rectangle r = new Rectangle(0, 0, m_4SidesChipROI[4].Width, m_4SidesChipROI[4].Height);
                        i_graphic.DrawRectangle(new Pen(Color.Yellow, 2f), r);
                    }

                    foreach (MIEIPP_BLOB_Data alignmentObject in m_sw_bottom_chip)
                    {
                        // In this case each blob is drawn blue before the cursor test. A hit blob
                        // then gets red drawn over it, while a blob that is not hit is drawn blue
                        // again at the end of the loop.
                        alignmentObject.DrawBlob(i_graphic, Color.Blue);

                        if (SMPRT.IsCheckChipBottomSideWallCursor)
                        {
                            Point p = new Point(
                               (int)(SMPRT.SideWallBottomPicMousePointX / SMPRT.BottomSideWallRatioX),
                               (int)(SMPRT.SideWallBottomPicMousePointY / SMPRT.BottomSideWallRatioY));
                            if (alignmentObject.BlobRectangle.Contains(p))
                            {
                                SMPRT.SideWallChipLength = (float)(alignmentObject.BlobRectangle.Height * m_calibration_value);
                                SMPRT.SideWallChipDepth = (float)(alignmentObject.BlobRectangle.Width * m_calibration_value);
                                alignmentObject.DrawBlob(i_graphic, Color.Red);

                                SMPRT.IsShowSideWallChipWidthValue = true;
                                SMPRT.IsShowSideWallChipLengthValue = true;
                                continue;
                            }
                        }
                        alignmentObject.DrawBlob(i_graphic, Color.Blue);
                    }
                    break;
            }

           
        }

        /// <summary>
        /// add chip object to corrsponding place
        /// </summary>
        private void Pri_AddSWChip(MIEIPP_BLOB_Data i_object ,int SideIndex)
        {
            // Index 1 is left, 2 is top, 3 is right and 4 is bottom. Any other index is silently
            // ignored.
            switch (SideIndex)
            {
                case 1:
                    m_sw_left_chip.Add(i_object);
                    break;
                case 3:
                    m_sw_right_chip.Add(i_object);
                    break;
                case 2:
                    m_sw_top_chip.Add(i_object);
                    break;
                case 4:
                    m_sw_bottom_chip.Add(i_object);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Get inspection result
        /// </summary>
        public DieInfo[] GetSW_Result()
        {
            // Returns the live array itself, so later CheckSideWallChip calls change what callers
            // already hold.
            return m_FSDieInfo;
        }

        /// <summary>
        /// Returns the backside array that holds the running maximum chip sizes per side. It is
        /// also the live array.
        /// </summary>
        public DieInfo[] GetSW_backside_Result()
        {
            return m_FSDieInfo_backside;
        }
        #endregion

    }
}
