/*
 * Rotates each of four die sides upright and places the regions that later side-wall chip checks
 * read. NewRotateImage4Sides works per side. It picks a source frame by snap mode and cuts a
 * margin-padded region around the side's matcher hit. It rotates that region by the die angle into
 * a padded image in m_bw8RotatedSides, then places m_bw8ROIRotatedSides and m_4SidesChipROI on
 * that image. Non-Hex dies first re-measure the rectangle gauge on the rotated image; Hex dies
 * reuse the gauge's existing MeasuredRectangle. The blob containers are reset after the loop.
 * CheckMicronOrPercent turns a tolerance into an absolute length.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using VisionCommon;
using Euresys.Open_eVision_2_8;

#endregion

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        #region Private Functions

        //▼New_Algorithm
        void NewRotateImage4Sides(int i = 0)
        {
            // One work image is shared by all four sides: each side copies its frame in, and it is
            // disposed after the loop.
            EImageBW8 Image4side = new EImageBW8();
            float angle = 0;
            float measureRectX = 0, measureRectY = 0;
     
            int measureRectX_int = 0, measureRectY_int = 0;
            int switch_int = 3;

            int row_negative = 0;
            int column_negative = 0;
            // Clearing here and adding one entry per side keeps list index j-1 matched to side j.
            m_bw8ROIRotatedSides.Clear();

            try
            {

                // Side index j runs 1 to 4 for the 1-based die, matcher and gauge tables, and j-1
                // for the 0-based side arrays.
                for (var j = 1; j < 5; j++)
                {

                    row_negative = 0;
                    column_negative = 0;
                    if (bw8ROISides[j - 1] != null)
                        bw8ROISides[j - 1].Dispose();
                    bw8ROISides[j - 1] = new EROIBW8();

                    // The placeholder is added before the empty-center check, so a skipped side
                    // still holds its slot.
                    m_bw8ROIRotatedSides.Add(new EROIBW8());
                   
                    
                    // A side whose die center was not found gets no rotation, ROI placement or
                    // filter image in this pass.
                    if (m_FSDieInfo[j].Center.IsEmpty)
                        continue;

                    switch (SMPRT.m_SnapMode)
                    {

                        case SnapMode.VerticalTopLeft:
                        case SnapMode.VerticalTopRight:
                        case SnapMode.VerticalBotLeft:
                        case SnapMode.VerticalBotRight:

                            // Only dual-move in a vertical snap mode copies a frame here: sides 1
                            // and 4 take the BL image, sides 2 and 3 the TR image.
                            if (SMPRT.Is5SDualMove == true)
                            {
                                if (j == 1 || j == 4)//left and top
                                    m_bwBLImage_image.CopyTo(Image4side);

                                else if (j == 3 || j == 2)
                                    m_bwTRImage_image.CopyTo(Image4side);
                            }

                            break;
                    }
                    // Re-attaching to the shared image points this side's ROI at the frame just
                    // copied.
                    bw8ROISides[j - 1].Detach();
                    bw8ROISides[j - 1].Attach(Image4side);

                    // The matcher box is widened by 50 pixels on each side: center X 300 with
                    // width 200 gives 300 - 100 - 50 = 150.
                    measureRectX_int = Convert.ToInt32(m_FSMatcherFinderInfo[j][0].CenterPoint.X - Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Width / 2)) - 50;
                    measureRectY_int = Convert.ToInt32(m_FSMatcherFinderInfo[j][0].CenterPoint.Y - Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Height / 2)) - 50;

                    // A negative origin is clamped to 0, and the overshoot is kept to shrink the
                    // size below.
                    if (measureRectX_int < 0)//check ROI is negative, if negative will absorb this value.
                    {
                        row_negative = measureRectX_int;
                        measureRectX_int = 0;
                    }

                    if (measureRectY_int < 0)//check ROI is negative, if negative will absorb this value.
                    {
                        column_negative = measureRectY_int;
                        measureRectY_int = 0;
                    }

                    // Size is the match size plus 100, less twice any overshoot, so the match
                    // center stays the ROI center that ScaleRotate pivots on. Center X 80 with
                    // width 200 gives origin -70, clamped to 0, and width 200 + 100 - 140 = 160,
                    // whose center is 80.
                    bw8ROISides[j - 1].SetPlacement
                   (
                       measureRectX_int,
                       measureRectY_int,
                       Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Width) + (100 + (row_negative * 2)),
                       Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Height) + (100 + (column_negative * 2))
                   );


                    // The die angle found for this side drives the rotation that levels it.
                    angle = m_FSDieInfo[j].Angle;
                    if (SMMain.dieType == DieType.Hex)
                    {
                        // The rotated image is 150 pixels larger than the ROI in each direction,
                        // so rotated corners stay inside. It is allocated once and then only
                        // resized.
                        if (m_bw8RotatedSides[j - 1] == null)
                            m_bw8RotatedSides[j - 1] = new EImageBW8(bw8ROISides[j - 1].Width + 150, bw8ROISides[j - 1].Height + 150);
                        else
                            m_bw8RotatedSides[j - 1].SetSize(bw8ROISides[j - 1].Width + 150, bw8ROISides[j - 1].Height + 150);

                        // The ROI center is mapped to the center of the padded image at scale 1.
                        EasyImage.ScaleRotate(bw8ROISides[j - 1],
                          bw8ROISides[j - 1].Width / 2f, bw8ROISides[j - 1].Height / 2f,
                          m_bw8RotatedSides[j - 1].Width / 2f, m_bw8RotatedSides[j - 1].Height / 2f,
                          1, 1, angle, m_bw8RotatedSides[j - 1], 8);
                    }
                    else
                    {
                        if (m_bw8RotatedSides[j - 1] == null)
                            m_bw8RotatedSides[j - 1] = new EImageBW8(bw8ROISides[j - 1].Width + 150, bw8ROISides[j - 1].Height + 150);
                        else
                            m_bw8RotatedSides[j - 1].SetSize(bw8ROISides[j - 1].Width + 150, bw8ROISides[j - 1].Height + 150);

                        // For non-Hex dies a rotation failure is only logged; the gauge below
                        // still measures whatever the rotated image holds.
                        try
                        {
                            EasyImage.ScaleRotate(bw8ROISides[j - 1],
                              bw8ROISides[j - 1].Width / 2f, bw8ROISides[j - 1].Height / 2f,
                              m_bw8RotatedSides[j - 1].Width / 2f, m_bw8RotatedSides[j - 1].Height / 2f, 1, 1, angle, m_bw8RotatedSides[j - 1], 8);
                        }
                        catch (Exception ex)
                        {
                            SMMain.SendDebugMsg(ex.ToString());
                        }

                        // The gauge is reset to the die's nominal size, zero angle and the image
                        // center, because rotation moves the die there.
                        m_FSRectGauge[j].SetSize(m_FSDieInfo[j].Size.Width, m_FSDieInfo[j].Size.Height);
                        m_FSRectGauge[j].Angle = 0;

                        m_FSRectGauge[j].SetCenterXY(m_bw8RotatedSides[j - 1].Width / 2f,
                            m_bw8RotatedSides[j - 1].Height / 2f);
                        // After measuring, the gauge takes the measured angle, and the fitted
                        // rectangle feeds every placement below.
                        m_FSRectGauge[j].Measure(m_bw8RotatedSides[j - 1]);
                        measureRectX = m_FSRectGauge[j].MeasuredRectangle.CenterX;
                        measureRectY = m_FSRectGauge[j].MeasuredRectangle.CenterY;
                        m_FSRectGauge[j].Angle = m_FSRectGauge[j].MeasuredRectangle.Angle;
                    }
                   
                    if (SMMain.dieType == DieType.Hex)
                    {
                        // The Hex region is centered by the gauge's measured size but takes the
                        // matcher's width and height.
                        m_bw8ROIRotatedSides[j - 1].SetPlacement(
                            Convert.ToInt32(m_bw8RotatedSides[j - 1].Width / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeX / 2),
                           Convert.ToInt32(m_bw8RotatedSides[j - 1].Height / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeY / 2),
                           Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Width),
                           Convert.ToInt32(m_FSMatcherFinderInfo[j][0].Height));

                        m_bw8ROIRotatedSides[j - 1].Detach();
                        m_bw8ROIRotatedSides[j - 1].Attach(m_bw8RotatedSides[j - 1]);

                        m_4SidesChipROI[j].Detach();
                        m_4SidesChipROI[j].Attach(m_bw8RotatedSides[j - 1]);
                        // The chip ROI is inset one pixel on every edge: a 650-wide image and a
                        // SizeX of 400 give X = 325 - 200 + 1 = 126 and width 398.
                        m_4SidesChipROI[j].SetPlacement(
                         Convert.ToInt32(m_bw8RotatedSides[j - 1].Width / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeX / 2) + 1,
                         Convert.ToInt32(m_bw8RotatedSides[j - 1].Height / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeY / 2) + 1,
                         Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeX) - 2,
                         Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeY) - 2);

                    }
                    else
                    {

                        // The non-Hex region is the measured size, centered on the image center
                        // rather than the measured center.
                        m_bw8ROIRotatedSides[j - 1].SetPlacement(
                        Convert.ToInt32(m_bw8RotatedSides[j - 1].Width / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeX / 2),
                        Convert.ToInt32(m_bw8RotatedSides[j - 1].Height / 2 - m_FSRectGauge[j].MeasuredRectangle.SizeY / 2),
                        Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeX),
                        Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeY));

                        m_bw8ROIRotatedSides[j - 1].Detach();
                        m_bw8ROIRotatedSides[j - 1].Attach(m_bw8RotatedSides[j - 1]);
                        m_FSRectGauge[j].MeasuredRectangle.GetCorners(m_eepRotatedCorner1, m_eepRotatedCorner2,
                       m_eepRotatedCorner3, m_eepRotatedCorner4);
                        // Taking the min and max of the gauge corners gives an axis-aligned box.
                        // Corner 1 is top-left, 2 top-right, 3 bottom-left and 4 bottom-right,
                        // with Y growing downward.
                        RotatedCorner1.X = RotatedCorner3.X = Math.Min(m_eepRotatedCorner1.X, m_eepRotatedCorner3.X);
                        RotatedCorner3.Y = RotatedCorner4.Y = Math.Max(m_eepRotatedCorner4.Y, m_eepRotatedCorner3.Y);
                        RotatedCorner4.X = RotatedCorner2.X = Math.Max(m_eepRotatedCorner2.X, m_eepRotatedCorner4.X);
                        RotatedCorner1.Y = RotatedCorner2.Y = Math.Min(m_eepRotatedCorner2.Y, m_eepRotatedCorner1.Y);

                        m_4SidesChipROI[j].Detach();
                        m_4SidesChipROI[j].Attach(m_bw8RotatedSides[j - 1]);
                        // Unlike the region above, the chip ROI is centered on the measured
                        // rectangle's own center.
                        m_4SidesChipROI[j].SetPlacement(
                          Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.CenterX - m_FSRectGauge[j].MeasuredRectangle.SizeX / 2),
                         Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.CenterY - m_FSRectGauge[j].MeasuredRectangle.SizeY / 2),
                         Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeX),
                         Convert.ToInt32(m_FSRectGauge[j].MeasuredRectangle.SizeY));
                    }
                    //Find Chip Region

                    SMPRT.fTotalSWChipLength[j] = 0;

                    // The side's chip length total is reset first. With the filter on, the chip
                    // ROI is copied into a standalone image sized to the ROI, which stays valid
                    // after the shared image is disposed.
                    if (SMPRT.EnableSWLFilter)
                    {
                        EImageBW8 new_image = new EImageBW8((int)m_4SidesChipROI[j].Width, (int)m_4SidesChipROI[j].Height);

                        EasyImage.Copy(m_4SidesChipROI[j], (EROIBW8)new_image);
                        new_rotated_image[j - 1] = new_image;
                    }

                  
                }
                // The coded image for chip blobs is replaced once per call, after all four sides
                // are placed.
                if (m_SWChipBlob != null)
                    m_SWChipBlob.Dispose();

                m_SWChipBlob = new ECodedImage();
                if (m_SWChipBlob_backside != null)
                    m_SWChipBlob_backside.Dispose();
                // The shared work image is released only on this path; an exception skips the
                // sides left and this cleanup.
                Image4side.Dispose();
                Image4side = null;
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so callers see no error, only the state
                // built so far.
                SMMain.SendDebugMsg("Rotate 4 sides Exception: " + ex.ToString());
            }

        }
        /// <summary>
        /// With ismicron true, micronparam is returned as given; otherwise it is a percent of
        /// diesize. For example, diesize 500 and percent 10 give 500 × 10 × 0.01 = 50.
        /// </summary>
        public float CheckMicronOrPercent(float micronparam, float percentparam, float diesize, bool ismicron)
        {
            return ((ismicron == true) ? (micronparam) : (diesize * percentparam * 0.01f));
        }

        #endregion
    }
}
