/*
 * Runs the side-wall inspection for a panel and turns its results into shared die data, position,
 * size and yield counts. ProductionSideWall builds a new SideWallAlgorithm each call and feeds it
 * images, thresholds, search ROIs, chip colour and calibration. It then runs pattern matching and
 * die sorting, and outside setting mode also side inspection. It copies the per-die results into
 * m_VPPRT.FSDieInfo and m_FSDieInfo_backside, and the corner points into four member lists.
 * ProcessPosition converts die slot 0 from pixels to microns against the crosshair, while the two
 * yield methods move the shared SMPRT category counters up or down for the current or previous
 * unit.
 */
#define SideWallInspection
#define SIDEWALL_IMAGING


using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VisionCommon.Interface;



namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Set all the chip into side wall class SideWallAlgorithm and run process to get the result
        /// </summary>
        private bool ProductionSideWall(bool isSetting = false)
        {
            // Any exception during setup or inspection is logged and turned into a false return,
            // so callers see a status instead of a thrown error.
            try
            {
                // It is true only when the 1st time run for each panel when use separate 2 side insp
                bool SurProcN = !VisionCommon.SMPRT.IsSeperateBSWResult || VisionCommon.SMPRT.IsHandlerGoCenter;
                // SurProcN is false only when separate BSW results are on and IsHandlerGoCenter is
                // still false. Setting the flag here means that, in separate mode,
                // IsHandlerGoCenter is always true by the time the side-inspection check below
                // reads it.
                if (!SurProcN)
                {
                    // different BSW handling for no BSW scan sequence
                    VisionCommon.SMPRT.IsHandlerGoCenter = true;
                }



                VisionCommon.SMMain.SendDebugMsg("Enter side wall process");



                // initialize the side wall algorithm
                if (m_SideWallAlgo != null)
                    m_SideWallAlgo.Dispose();
                // A new algorithm object is made on every call, and the previous one is disposed
                // first. All settings below must be pushed again each time because nothing carries
                // over from the old instance.
                m_SideWallAlgo = new SideWallAlgorithm();

                // The two images come from the vision processor's buffers; the coded blob buffers
                // are passed by ref so the algorithm works on the same member objects.
                m_SideWallAlgo.SetSideWallImage(this.m_VPPRT.bwMain5STR, this.m_VPPRT.bwMain5SBL);



                //backside buffer
                m_SideWallAlgo.SetCodedImage(ref m_SWChipBlob_backside, ref m_SWChipBlob);

                // set the common auto threshold setting first
                if (!(VisionCommon.SMMain.IsInspectChipWithAutoThreshold))
                {
                    // Fixed thresholds for the four front sides and the four back sides come from
                    // the active template, indexed by TemplateNo. In this branch the enable flag
                    // passed at the end is always false.
                    m_SideWallAlgo.SetSWTopChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWTopChipThreshold);
                    m_SideWallAlgo.SetSWLeftChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWLeftChipThreshold);
                    m_SideWallAlgo.SetSWRightChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWRightChipThreshold);
                    m_SideWallAlgo.SetSWBottomChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWBottomChipThreshold);

                    m_SideWallAlgo.SetSWBackTopChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWBackTopChipThreshold);
                    m_SideWallAlgo.SetSWBackLeftChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWBackLeftChipThreshold);
                    m_SideWallAlgo.SetSWBackRightChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWBackRightChipThreshold);
                    m_SideWallAlgo.SetSWBackBottomChipThreshold(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].SWBackBottomChipThreshold);
                    // This call and the one in the else branch pass the same SMMain flag, so the
                    // only difference between branches is whether the eight fixed thresholds are
                    // set.
                    m_SideWallAlgo.SetEnableAutothreshold(VisionCommon.SMMain.IsInspectChipWithAutoThreshold);
                }
                else
                    // sw use separate chip auto threshode -front side maiin4str, main 5str; backside main4sbr, main 5sbl
                    m_SideWallAlgo.SetEnableAutothreshold(VisionCommon.SMMain.IsInspectChipWithAutoThreshold);

                // Index 0 sets no ROI; only rows 1 to 4 of r_SearchROIPadArray are used, four
                // string columns each. Every entry goes through int.Parse, so a non-numeric value
                // throws FormatException, lands in the catch and makes the method return false.
                // For example, row 2 holding "10","20","300","400" gives SetSearchROI(2, 10, 20,
                // 300, 400).
                for (int i = 0; i < 5; i++)
                {
                    if (i == 1)
                        m_SideWallAlgo.SetSearchROI(i, int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[1, 0]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[1, 1]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[1, 2]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[1, 3]));
                    if (i == 2)
                        m_SideWallAlgo.SetSearchROI(i, int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[2, 0]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[2, 1]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[2, 2]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[2, 3]));
                    if (i == 3)
                        m_SideWallAlgo.SetSearchROI(i, int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[3, 0]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[3, 1]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[3, 2]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[3, 3]));
                    if (i == 4)
                        m_SideWallAlgo.SetSearchROI(i, int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[4, 0]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[4, 1]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[4, 2]), int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[4, 3]));
                }
                // Only the pixel height is passed as calibration here, while ProcessPosition and
                // CheckMicronOrPercent also use the pixel width.
                m_SideWallAlgo.SetIsBlackSWChip(VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].IsBlackChip);
                m_SideWallAlgo.SetCalibration(this.m_VPPRT.Calibration.PixelHeight_um);

                // sort the template based on score
                m_SideWallAlgo.Pri_SortTemplate();

                // do side wall
                VisionCommon.SMPRT.IsRunningSurfaceInspection = false;
                // The two shared flags are switched before matching starts and neither is reset in
                // this method.
                VisionCommon.SMPRT.IsRunningSideInspection = true;
                // Each Start/Stop pair brackets one step, and its Duration_ms goes to TimerLog
                // under a fixed label only when it is above zero.
                this.m_hptDetail.Start();
                m_SideWallAlgo.FSPatternMatching(1, VisionCommon.SMPRT.PatternMatchingMinAngle, VisionCommon.SMPRT.PatternMatchingMaxAngle, 0f, false, false, true);
                this.m_hptDetail.Stop();
                if (this.m_hptDetail.Duration_ms > 0)
                {
                    VisionCommon.SMMain.SendDebugMsg("test" + this.m_hptDetail.Duration_ms.ToString());
                    VisionCommon.TimerLog.Append("PRT_CopyToVP_CopyMatcher", this.m_hptDetail.Duration_ms);
                }
                this.m_hptDetail.Start();
                // Die sorting runs after pattern matching, on the matches it produced, and it runs
                // in setting mode too.
                m_SideWallAlgo.DieSortSideWall();
                this.m_hptDetail.Stop();
                if (this.m_hptDetail.Duration_ms > 0)
                {
                    VisionCommon.TimerLog.Append("PRT_DieSortSideWall", this.m_hptDetail.Duration_ms);
                }
                this.m_hptDetail.Start();
                // In setting mode, side inspection, the wait for surface inspection and the result
                // copy are all skipped. The corner point lists below are still refreshed, and the
                // algorithm is kept in m_swAlgorithm.
                if (!isSetting)
                {
                    if (VisionCommon.SMPRT.IsHandlerGoCenter)
                    {
                        this.m_hptDetail.Start();
                        // Side inspection runs under the new BSW sequence unconditionally.
                        // Otherwise die 0 must have a non-empty centre, an absolute angle under 10
                        // and no edge failure. For example, an angle of -12 gives 12, which is not
                        // under 10, so the step is skipped.
                        if (VisionCommon.SMPRT.IsNewBSWSequence || (!this.m_VPPRT.FSDieInfo[0].Center.IsEmpty && System.Math.Abs(this.m_VPPRT.FSDieInfo[0].Angle) < 10 && this.m_VPPRT.FSDieInfo[0].IsEdgeFail == false))
                        {
                            m_SideWallAlgo.SideInspection(); // all kind of side inspection
                        }
                        this.m_hptDetail.Stop();
                        if (this.m_hptDetail.Duration_ms > 0)
                        {
                            VisionCommon.TimerLog.Append("PRT_SideInspection", this.m_hptDetail.Duration_ms);
                        }
                    }

                    this.m_hptDetail.Stop();
                    if (this.m_hptDetail.Duration_ms > 0)
                    {
                        VisionCommon.TimerLog.Append("PRT_DieInspection", this.m_hptDetail.Duration_ms);
                    }

                    // The old sequence polls IsSurfaceInspectionDone with 1 ms sleeps. nTimer is
                    // checked before it is incremented, so the loop gives up on the pass where
                    // nTimer reaches 5001, posts the status message and carries on copying results
                    // anyway. Real elapsed time depends on Sleep granularity.
                    if (!VisionCommon.SMPRT.IsNewBSWSequence)
                    {
                        nTimer = 0;

                        while (VisionCommon.SMPRT.IsSurfaceInspectionDone == false)
                        {
                            System.Threading.Thread.Sleep(1);
                            if (nTimer > 5000)
                            {
                                VisionCommon.SMMain.SendStatusMsg("Unit surface not done in 10 seconds");
                                break;
                            }

                            nTimer++;
                        }
                    }
                    //Shift the result just one single die
                    
                    this.m_VPPRT.FSDieInfo[1] = m_SideWallAlgo.GetSW_Result()[1];
                    // Only slots 1 to 4 are overwritten; slot 0 keeps its earlier value, which the
                    // angle check above and ProcessPosition read. Each assignment calls
                    // GetSW_Result again rather than reusing one returned array.
                    this.m_VPPRT.FSDieInfo[2] = m_SideWallAlgo.GetSW_Result()[2];
                    this.m_VPPRT.FSDieInfo[3] = m_SideWallAlgo.GetSW_Result()[3];
                    this.m_VPPRT.FSDieInfo[4] = m_SideWallAlgo.GetSW_Result()[4];

                    //backside

                    m_FSDieInfo_backside[1] = m_SideWallAlgo.GetSW_backside_Result()[1];
                    // Backside slots 1 to 4 are filled the same way from the backside result
                    // array; slot 0 of m_FSDieInfo_backside is left as it was.
                    m_FSDieInfo_backside[2] = m_SideWallAlgo.GetSW_backside_Result()[2];
                    m_FSDieInfo_backside[3] = m_SideWallAlgo.GetSW_backside_Result()[3];
                    m_FSDieInfo_backside[4] = m_SideWallAlgo.GetSW_backside_Result()[4];
                }
                // Each corner list is emptied and then refilled from the algorithm, so afterwards
                // it mirrors the algorithm's current list. The Count test only skips a Clear on an
                // already empty list. PointF is a struct, so the entries are value copies.
                if (m_sw_left_corner_point_list.Count != 0)
                    m_sw_left_corner_point_list.Clear();
                foreach (PointF ptf in m_SideWallAlgo.GetSWLeftPointList())
                {
                    m_sw_left_corner_point_list.Add(ptf);
                }
                if (m_sw_top_corner_point_list.Count != 0)
                    m_sw_top_corner_point_list.Clear();
                foreach (PointF ptf in m_SideWallAlgo.GetSWTopPointList())
                {
                    m_sw_top_corner_point_list.Add(ptf);
                }
                if (m_sw_right_corner_point_list.Count != 0)
                    m_sw_right_corner_point_list.Clear();
                foreach (PointF ptf in m_SideWallAlgo.GetSWRightPointList())
                {
                    m_sw_right_corner_point_list.Add(ptf);
                }
                if (m_sw_bottom_corner_point_list.Count != 0)
                    m_sw_bottom_corner_point_list.Clear();
                foreach (PointF ptf in m_SideWallAlgo.GetSWBottomPointList())
                {
                    m_sw_bottom_corner_point_list.Add(ptf);
                }
                // m_swAlgorithm and m_SideWallAlgo then refer to the same instance.
                if (isSetting)
                    m_swAlgorithm = m_SideWallAlgo;
            }
            catch (Exception ex)
            {
                // The full exception text goes to both the debug channel and the exception log,
                // while the status line only shows a generic message.
                VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                VisionCommon.SMMain.SendStatusMsg("Process Error");
                VisionCommon.ExceptionLog.Append("PRTForm", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calculate die position offset and die size of FS die result (Micron)
        /// </summary>
        private void ProcessPosition()
        {
            // Offset and size are reset on every call, so when die 0 has an empty centre the
            // result is (0,0) and 0x0 rather than values left over from an earlier die.
            this.m_pfCurrOffset = new PointF();
            this.m_sfCurrSize = new SizeF();

            if (!this.m_VPPRT.FSDieInfo[0].Center.IsEmpty)
            {
                // X uses pixel width and Y uses pixel height. For example, a centre X of 520 with
                // crosshair X 500 and a PixelWidth_um of 2.5 gives an offset of (520-500)*2.5 = 50
                // µm. A die 400 px wide becomes 1000 µm.
                this.m_pfCurrOffset.X = (this.m_VPPRT.FSDieInfo[0].Center.X - this.m_VPPRT.CrosshairPoint.X) * this.m_VPPRT.Calibration.PixelWidth_um;
                this.m_pfCurrOffset.Y = (this.m_VPPRT.FSDieInfo[0].Center.Y - this.m_VPPRT.CrosshairPoint.Y) * this.m_VPPRT.Calibration.PixelHeight_um;
                this.m_sfCurrSize.Width = this.m_VPPRT.FSDieInfo[0].Size.Width * this.m_VPPRT.Calibration.PixelWidth_um;
                this.m_sfCurrSize.Height = this.m_VPPRT.FSDieInfo[0].Size.Height * this.m_VPPRT.Calibration.PixelHeight_um;
            }
        }

        /// <summary>
        /// Decrease die result counter for the respective result category
        /// </summary>
        private void DecreaseYieldCounter()
        {
            // Counts are undone only in handler production mode, production mode and with
            // m_IORetry set. The flag is cleared before the switch, so a second call for the same
            // retry changes nothing. This method uses PreviousUnitResult, while
            // IncreaseYieldCounter uses CurrentDieResult.
            if ((VisionCommon.SMMain.IsHandlerProduction && VisionCommon.SMMain.IsProductionMode)
                && VisionCommon.SMPRT.m_IORetry)
            {
                VisionCommon.SMMain.SendDebugMsg("Decrease Yield Counter IO RETRY:" + VisionCommon.SMPRT.m_IORetry);
                VisionCommon.SMMain.SendDebugMsg("Decrease Yield Counter : " + VisionCommon.SMPRT.PreviousUnitResult.ToString());

                VisionCommon.SMPRT.m_IORetry = false;

                // The category-to-counter mapping matches IncreaseYieldCounter exactly, so one
                // increase followed by one retry decrease for the same category nets to zero.
                // Values not listed leave every counter unchanged.
                switch (VisionCommon.SMPRT.PreviousUnitResult)
                {
                    case VisionCommon.VisionCategory.PASS:
                        VisionCommon.SMPRT.PassCounter--;
                        break;
                    case VisionCommon.VisionCategory.SIZE_FAIL:
                        VisionCommon.SMPRT.DieSizeCounter--;
                        break;
                    case VisionCommon.VisionCategory.SUBROI_FAIL:
                        VisionCommon.SMPRT.SubROICounter--;
                        break;
                    case VisionCommon.VisionCategory.OFFSET_FAIL:
                        VisionCommon.SMPRT.OffsetCounter--;
                        break;
                    case VisionCommon.VisionCategory.DOUBLE_UNIT:
                        VisionCommon.SMPRT.DoubleUnitCounter--;
                        break;
                    case VisionCommon.VisionCategory.SCORE_FAIL:
                        VisionCommon.SMPRT.ScoreCounter--;
                        break;
                    case VisionCommon.VisionCategory.EMPTY:
                        VisionCommon.SMPRT.EmptyCounter--;
                        break;
                    case VisionCommon.VisionCategory.ANGLE_FAIL:
                        VisionCommon.SMPRT.AngleCounter--;
                        break;
                    case VisionCommon.VisionCategory.RED_EDGE_FAIL:
                        VisionCommon.SMPRT.RedZoneChipCounter--;
                        break;
                    case VisionCommon.VisionCategory.YELLOW_EDGE_FAIL:
                        VisionCommon.SMPRT.YellowZoneChipCounter--;
                        break;
                    case VisionCommon.VisionCategory.Contamination:
                        VisionCommon.SMPRT.ContamCounter--;
                        break;
                    case VisionCommon.VisionCategory.Crack:
                        VisionCommon.SMPRT.CrackCounter--;
                        break;
                    case VisionCommon.VisionCategory.Bump:
                        VisionCommon.SMPRT.BumpCounter--;
                        break;
                    // AOIBump and Bump share BumpCounter, so both reduce the same count.
                    case VisionCommon.VisionCategory.AOIBump:
                        VisionCommon.SMPRT.BumpCounter--;
                        break;
                    case VisionCommon.VisionCategory.BoundaryFail:
                        VisionCommon.SMPRT.BoundaryFailCounter--;
                        break;
                    // This category and every one below it have no counter, so matching them
                    // changes nothing.
                    case VisionCommon.VisionCategory.Stain:
                        break;
                    case VisionCommon.VisionCategory.RoughCoupling:
                        break;
                    case VisionCommon.VisionCategory.Burr:
                        break;
                    case VisionCommon.VisionCategory.Particle:
                        break;
                    case VisionCommon.VisionCategory.ABF:
                        break;
                    case VisionCommon.VisionCategory.BMTIssue:
                        break;
                    case VisionCommon.VisionCategory.Mottling:
                        break;
                    case VisionCommon.VisionCategory.FOV_Return_Fail:
                        break;
                    case VisionCommon.VisionCategory.Side_Chip:
                        break;
                    case VisionCommon.VisionCategory.Terminal_Missing:
                        break;
                    case VisionCommon.VisionCategory.Pad:
                        break;
                    case VisionCommon.VisionCategory.Ball:
                        break;
                    case VisionCommon.VisionCategory.Wire:
                        break;
                }
            }
        }

        /// <summary>
        /// Increase die result counter for the respective result category
        /// </summary>
        private void IncreaseYieldCounter()
        {
            // Unlike the decrease path, there is no retry condition here: every call in production
            // counts the current result once.
            if (VisionCommon.SMMain.IsHandlerProduction && VisionCommon.SMMain.IsProductionMode)
            {
                VisionCommon.SMMain.SendDebugMsg("Increase Yield Counter : " + VisionCommon.SMPRT.CurrentDieResult.ToString());

                // Case order differs from DecreaseYieldCounter, but each category maps to the same
                // counter.
                switch (VisionCommon.SMPRT.CurrentDieResult)
                {
                    case VisionCommon.VisionCategory.PASS:
                        VisionCommon.SMPRT.PassCounter++;
                        break;
                    case VisionCommon.VisionCategory.SIZE_FAIL:
                        VisionCommon.SMPRT.DieSizeCounter++;
                        break;
                    case VisionCommon.VisionCategory.SUBROI_FAIL:
                        VisionCommon.SMPRT.SubROICounter++;
                        break;
                    case VisionCommon.VisionCategory.DOUBLE_UNIT:
                        VisionCommon.SMPRT.DoubleUnitCounter++;
                        break;
                    case VisionCommon.VisionCategory.OFFSET_FAIL:
                        VisionCommon.SMPRT.OffsetCounter++;
                        break;
                    case VisionCommon.VisionCategory.SCORE_FAIL:
                        VisionCommon.SMPRT.ScoreCounter++;
                        break;
                    case VisionCommon.VisionCategory.EMPTY:
                        VisionCommon.SMPRT.EmptyCounter++;
                        break;
                    case VisionCommon.VisionCategory.ANGLE_FAIL:
                        VisionCommon.SMPRT.AngleCounter++;
                        break;
                    case VisionCommon.VisionCategory.RED_EDGE_FAIL:
                        VisionCommon.SMPRT.RedZoneChipCounter++;
                        break;
                    case VisionCommon.VisionCategory.YELLOW_EDGE_FAIL:
                        VisionCommon.SMPRT.YellowZoneChipCounter++;
                        break;
                    case VisionCommon.VisionCategory.Contamination:
                        VisionCommon.SMPRT.ContamCounter++;
                        break;
                    case VisionCommon.VisionCategory.Crack:
                        VisionCommon.SMPRT.CrackCounter++;
                        break;
                    case VisionCommon.VisionCategory.Bump:
                        VisionCommon.SMPRT.BumpCounter++;
                        break;
                    // AOIBump adds to BumpCounter, the same counter as Bump.
                    case VisionCommon.VisionCategory.AOIBump:
                        VisionCommon.SMPRT.BumpCounter++;
                        break;
                    case VisionCommon.VisionCategory.BoundaryFail:
                        VisionCommon.SMPRT.BoundaryFailCounter++;
                        break;
                    // This category and every one below it are recognised but not counted.
                    case VisionCommon.VisionCategory.Stain:
                        break;
                    case VisionCommon.VisionCategory.RoughCoupling:
                        break;
                    case VisionCommon.VisionCategory.Burr:
                        break;
                    case VisionCommon.VisionCategory.Particle:
                        break;
                    case VisionCommon.VisionCategory.ABF:
                        break;
                    case VisionCommon.VisionCategory.BMTIssue:
                        break;
                    case VisionCommon.VisionCategory.Mottling:
                        break;
                    case VisionCommon.VisionCategory.FOV_Return_Fail:
                        break;
                    case VisionCommon.VisionCategory.Side_Chip:
                        break;
                    case VisionCommon.VisionCategory.Terminal_Missing:
                        break;
                    case VisionCommon.VisionCategory.Pad:
                        break;
                    case VisionCommon.VisionCategory.Ball:
                        break;
                    case VisionCommon.VisionCategory.Wire:
                        break;
                }
            }
        }

        /// <summary>
        /// In micron mode micronparam is returned unchanged. Otherwise diesize, taken in pixels, is
        /// scaled by the percentage and the pixel width. For example, diesize 400, percent 5 and
        /// PixelWidth_um 2.5 give 400*5*2.5*0.01 = 50 µm. Pixel width is used whichever axis
        /// diesize came from.
        /// </summary>
        public float CheckMicronOrPercent(float micronparam, float percentparam, float diesize, bool ismicron)
        {
            return ismicron ? micronparam : diesize * percentparam * this.m_VPPRT.Calibration.PixelWidth_um * 0.01F;
        }
    }
}
