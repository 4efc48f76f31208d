/*
 * Inner-length judging for one sidewall of a die, plus the per-die side inspection that drives the
 * sidewall checks. InnerLengthInspection turns six template limits into short pixel values and
 * runs MeasureInnerLengthForChipIn for the bump face and then the back face. For the side in
 * m_sidewall it reads that side's inner-length dictionary and applies two tests: the largest
 * single value against the compensation limit, then the sum of all values against the length
 * limit. Each failure goes into a fail dictionary keyed by the side. SideInspection times the
 * whole step, rotates the images, runs CheckSideWallChip for sides 1 to 4 and then the crack
 * check, each only when its template flag is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Euresys.Open_eVision_2_8;
using VisionCommon;

namespace BRITETO
{
    partial class SideWallAlgorithm:IDisposable
    {
        #region InnerLength

        /// <summary>
        /// i_sideindex only picks the die entry in m_FSDieInfo and whether its Width or Height is
        /// the reference size for percent limits; the side that is measured and judged is
        /// this.m_sidewall. Every Add below throws ArgumentException if the side is already a key,
        /// so the fail dictionaries must not already hold the current side when this runs.
        /// </summary>
        public void InnerLengthInspection(int i_sideindex, EImageBW8 temp_image)
        {
            // Each limit is passed to CheckMicronOrPercent with its percent setting, the reference
            // dimension and the unit flag, divided by m_calibration_value and converted to short.
            // An odd side index uses Width and an even one uses Height, so index 1 reads Width and
            // index 2 reads Height. For example, a limit of 30 with a calibration value of 3 gives
            // 10. Convert.ToInt16 throws OverflowException when the quotient is outside the short
            // range.
            short bump_inner_length_comp_value = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompValue, SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerlengthCompUnit_um) / m_calibration_value);
            // The depth value is only passed to the measuring call for the bump face; it is not
            // compared with anything in this method.
            short bump_inner_length_depth = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepth, SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepthPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipDepthUnit_um) / m_calibration_value);
            // The length value is the limit for the accumulated sum of all bump inner lengths on a
            // side.
            short bump_inner_length_length = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLength, SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLengthPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipLengthUnit_um) / m_calibration_value);
            // The three back-face limits are built the same way from the back template fields and
            // the back unit flags.
            short back_inner_length_comp_value = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompValue, SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerlengthCompUnit_um) / m_calibration_value);
            short back_inner_length_depth = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepth, SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepthPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipDepthUnit_um) / m_calibration_value);
            short back_inner_length_length = Convert.ToInt16(CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLength, SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLengthPerc, (i_sideindex % 2 == 1) ? m_FSDieInfo[i_sideindex].Size.Width : m_FSDieInfo[i_sideindex].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipLengthUnit_um) / m_calibration_value);

            // The whole bump judgement, measuring included, is skipped when this flag is off, and
            // the bump fail dictionaries are then left as they are.
            if (SMPRT.IsCheckSWBumpChipInnerLength)
            {
                // The last argument selects the bump face here; the back pass below passes false
                // along with the back depth.
                MeasureInnerLengthForChipIn(bump_inner_length_depth, temp_image, this.m_sidewall, true);

                // m_sidewall holds a single value, so at most one of the four side blocks runs for
                // each face.
                if (m_sidewall == ESideWall.ELEFT)
                {
                    // The running maximum starts at 0, so an empty dictionary or one with only
                    // non-positive values gives 0 and cannot fail against a non-negative limit.
                    int maxvalue_bump_innerlength_left = 0;
                    foreach (var item in this.m_left_bump_innerlength) maxvalue_bump_innerlength_left = Math.Max(item.Value, maxvalue_bump_innerlength_left);
                    // The test is strict. With a limit of 10, values {4, 10} give a maximum of 10
                    // and pass, while {4, 11} give 11 and fail.
                    if (maxvalue_bump_innerlength_left > bump_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL LEFT(BUMP) : " + maxvalue_bump_innerlength_left);
                        m_innerlength_bump_fail_list.Add(ESideWall.ELEFT, maxvalue_bump_innerlength_left);
                    }
                    // The accumulated test runs only when the side is not already in the
                    // single-value fail dictionary. A side that fails on its largest value is
                    // therefore never also reported as an accumulated fail.
                    if (!m_innerlength_bump_fail_list.ContainsKey(ESideWall.ELEFT))
                    {
                        int sum_bump_innerlength_left = 0;
                        // The values are summed as int. With a length limit of 10, values {4, 5,
                        // 3} sum to 12 and fail, even though each value alone passes the
                        // single-value test.
                        foreach (var item in this.m_left_bump_innerlength) sum_bump_innerlength_left += item.Value;
                        if (sum_bump_innerlength_left > bump_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL LEFT(Accum.BUMP) : " + sum_bump_innerlength_left);
                            m_innerlength_bump_accum_fail_list.Add(ESideWall.ELEFT, sum_bump_innerlength_left);
                        }
                    }
                }
                // Same max-then-sum judgement as the left side, applied to the top bump
                // dictionary.
                if (m_sidewall == ESideWall.ETOP)
                {
                    int maxvalue_bump_innerlength_top = 0;
                    foreach (var item in this.m_top_bump_innerlength) maxvalue_bump_innerlength_top = Math.Max(item.Value, maxvalue_bump_innerlength_top);
                    if (maxvalue_bump_innerlength_top > bump_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL TOP(BUMP) : " + maxvalue_bump_innerlength_top);
                        m_innerlength_bump_fail_list.Add(ESideWall.ETOP, maxvalue_bump_innerlength_top);
                    }
                    if (!m_innerlength_bump_fail_list.ContainsKey(ESideWall.ETOP))
                    {
                        int sum_bump_innerlength_top = 0;
                        foreach (var item in this.m_top_bump_innerlength) sum_bump_innerlength_top += item.Value;
                        if (sum_bump_innerlength_top > bump_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL TOP(Accum.BUMP) : " + sum_bump_innerlength_top);
                            m_innerlength_bump_accum_fail_list.Add(ESideWall.ETOP, sum_bump_innerlength_top);
                        }
                    }
                }
                // Same judgement for the right side, using the right bump dictionary.
                if (m_sidewall == ESideWall.ERIGHT)
                {
                    int maxvalue_bump_innerlength_right = 0;
                    foreach (var item in this.m_right_bump_innerlength) maxvalue_bump_innerlength_right = Math.Max(item.Value, maxvalue_bump_innerlength_right);
                    if (maxvalue_bump_innerlength_right > bump_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL RIGHT(BUMP) : " + maxvalue_bump_innerlength_right);
                        m_innerlength_bump_fail_list.Add(ESideWall.ERIGHT, maxvalue_bump_innerlength_right);
                    }
                    if (!m_innerlength_bump_fail_list.ContainsKey(ESideWall.ERIGHT))
                    {
                        int sum_bump_innerlength_right = 0;
                        foreach (var item in this.m_right_bump_innerlength) sum_bump_innerlength_right += item.Value;
                        if (sum_bump_innerlength_right > bump_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL RIGHT(Accum.BUMP) : " + sum_bump_innerlength_right);
                            m_innerlength_bump_accum_fail_list.Add(ESideWall.ERIGHT, sum_bump_innerlength_right);
                        }
                    }
                }
                // Same judgement for the bottom side, using the bottom bump dictionary.
                if (m_sidewall == ESideWall.EBOTTOM)
                {
                    int maxvalue_bump_innerlength_bottom = 0;
                    foreach (var item in this.m_bottom_bump_innerlength) maxvalue_bump_innerlength_bottom = Math.Max(item.Value, maxvalue_bump_innerlength_bottom);
                    if (maxvalue_bump_innerlength_bottom > bump_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL BTM(BUMP) : " + maxvalue_bump_innerlength_bottom);
                        m_innerlength_bump_fail_list.Add(ESideWall.EBOTTOM, maxvalue_bump_innerlength_bottom);
                    }
                    if (!m_innerlength_bump_fail_list.ContainsKey(ESideWall.EBOTTOM))
                    {
                        int sum_bump_innerlength_bottom = 0;
                        foreach (var item in this.m_bottom_bump_innerlength) sum_bump_innerlength_bottom += item.Value;
                        if (sum_bump_innerlength_bottom > bump_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL BTM(Accum.BUMP) : " + sum_bump_innerlength_bottom);
                            m_innerlength_bump_accum_fail_list.Add(ESideWall.EBOTTOM, sum_bump_innerlength_bottom);
                        }
                    }
                }
            }

            // The back-face pass does not depend on the bump pass. It has its own flag and limits,
            // and it writes to the back fail dictionaries.
            if (SMPRT.IsCheckSWBackChipInnerLength)
            {
                // The measuring call is repeated for the back face with the back depth and false.
                // The four back dictionaries are then judged exactly like the bump ones.
                MeasureInnerLengthForChipIn(back_inner_length_depth, temp_image, this.m_sidewall, false);

                // Left back side: the largest value is compared with back_inner_length_comp_value
                // and the sum with back_inner_length_length.
                if (m_sidewall == ESideWall.ELEFT)
                {
                    int maxvalue_back_innerlength_left = 0;
                    foreach (var item in this.m_left_back_innerlength) maxvalue_back_innerlength_left = Math.Max(item.Value, maxvalue_back_innerlength_left);
                    if (maxvalue_back_innerlength_left > back_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL LFT(BACK) : " + maxvalue_back_innerlength_left);
                        m_innerlength_back_fail_list.Add(ESideWall.ELEFT, maxvalue_back_innerlength_left);
                    }
                    if (!m_innerlength_back_fail_list.ContainsKey(ESideWall.ELEFT))
                    {
                        int sum_back_innerlength_left = 0;
                        foreach (var item in this.m_left_back_innerlength) sum_back_innerlength_left += item.Value;
                        if (sum_back_innerlength_left > back_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL LFT(Accum.BACK) : " + sum_back_innerlength_left);
                            m_innerlength_back_accum_fail_list.Add(ESideWall.ELEFT, sum_back_innerlength_left);
                        }
                    }
                }
                // Top back side, with the same two tests and the same rule of skipping the sum
                // once the single-value test has failed.
                if (m_sidewall == ESideWall.ETOP)
                {
                    int maxvalue_back_innerlength_top = 0;
                    foreach (var item in this.m_top_back_innerlength) maxvalue_back_innerlength_top = Math.Max(item.Value, maxvalue_back_innerlength_top);
                    if (maxvalue_back_innerlength_top > back_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL TOP(BACK) : " + maxvalue_back_innerlength_top);
                        m_innerlength_back_fail_list.Add(ESideWall.ETOP, maxvalue_back_innerlength_top);
                    }
                    if (!m_innerlength_back_fail_list.ContainsKey(ESideWall.ETOP))
                    {
                        int sum_back_innerlength_top = 0;
                        foreach (var item in this.m_top_back_innerlength) sum_back_innerlength_top += item.Value;
                        if (sum_back_innerlength_top > back_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL TOP(Accum.BACK) : " + sum_back_innerlength_top);
                            m_innerlength_back_accum_fail_list.Add(ESideWall.ETOP, sum_back_innerlength_top);
                        }
                    }
                }
                // Right back side, judged the same way.
                if (m_sidewall == ESideWall.ERIGHT)
                {
                    int maxvalue_back_innerlength_right = 0;
                    foreach (var item in this.m_right_back_innerlength) maxvalue_back_innerlength_right = Math.Max(item.Value, maxvalue_back_innerlength_right);
                    if (maxvalue_back_innerlength_right > back_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL RIGHT(BACK) : " + maxvalue_back_innerlength_right);
                        m_innerlength_back_fail_list.Add(ESideWall.ERIGHT, maxvalue_back_innerlength_right);
                    }
                    if (!m_innerlength_back_fail_list.ContainsKey(ESideWall.ERIGHT))
                    {
                        int sum_back_innerlength_right = 0;
                        foreach (var item in this.m_right_back_innerlength) sum_back_innerlength_right += item.Value;
                        if (sum_back_innerlength_right > back_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL RIGHT(Accum.BACK) : " + sum_back_innerlength_right);
                            m_innerlength_back_accum_fail_list.Add(ESideWall.ERIGHT, sum_back_innerlength_right);
                        }
                    }
                }
                // Bottom back side, judged the same way.
                if (m_sidewall == ESideWall.EBOTTOM)
                {
                    int maxvalue_back_innerlength_bottom = 0;
                    foreach (var item in this.m_bottom_back_innerlength) maxvalue_back_innerlength_bottom = Math.Max(item.Value, maxvalue_back_innerlength_bottom);
                    if (maxvalue_back_innerlength_bottom > back_inner_length_comp_value)
                    {
                        SMMain.SendDebugMsg("Inner Length FAIL BTM(BACK) : " + maxvalue_back_innerlength_bottom);
                        m_innerlength_back_fail_list.Add(ESideWall.EBOTTOM, maxvalue_back_innerlength_bottom);
                    }
                    if (!m_innerlength_back_fail_list.ContainsKey(ESideWall.EBOTTOM))
                    {
                        int sum_back_innerlength_bottom = 0;
                        foreach (var item in this.m_bottom_back_innerlength) sum_back_innerlength_bottom += item.Value;
                        if (sum_back_innerlength_bottom > back_inner_length_length)
                        {
                            SMMain.SendDebugMsg("Inner Length FAIL BTM(Accum.BACK) : " + sum_back_innerlength_bottom);
                            m_innerlength_back_accum_fail_list.Add(ESideWall.EBOTTOM, sum_back_innerlength_bottom);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Runs the sidewall chip and crack checks for one die and records the elapsed time. When
        /// the gate below is false, only the timing is done.
        /// </summary>
        public void SideInspection()
        {
            // The timer starts before the gate, so the measured duration also covers runs where
            // every check is skipped.
            SMMain.hptDieInspection.Start();

            // The 5S feature, at least one sidewall check and the handler-centred flag must all be
            // true before any image work is done.
            if (SMMain.r_IsWith5SFeature && (SMPRT.IsCheckSideWallChip || SMPRT.IsCheckSideWallCrack) && SMPRT.IsHandlerGoCenter)
            {
                // The rotation with argument 0 runs once, before the chip and crack checks, so
                // both checks work after it.
                NewRotateImage4Sides(0);

                if (SMPRT.IsCheckSideWallChip)
                {
                    if (m_is_enable_auto_threshold == false)    //자동 threshold 사용안함
                    {
                        // Only these four collections are reset here, and only on this branch. The
                        // accumulated fail dictionaries and the auto-threshold branch reset
                        // nothing in this method.
                        m_innerlength_bump_fail_list.Clear();
                        m_innerlength_back_fail_list.Clear();
                        m_innerlength_bump_point_gauge_list.Clear();
                        m_innerlength_back_point_gauge_list.Clear();
                        // Indices 1 to 4 are checked in order; the loop stops before 5.
                        for (int i = 1; i < 5; i++)
                        {
                            CheckSideWallChip(i);
                        }
                    }
                    else // 자동threshold 사용 , 세부 단별 개별 threshold 값 
                    {
                        if (SMPRT.IsCheckSideWallChip)
                        {
                            // The per-side intensity settings map index 1 to left, 2 to top, 3 to
                            // right and 4 to bottom, so each side gets its own threshold
                            // difference.
                            CheckSideWallChip(1, SMPRT.SWLeftIntensityDifference);
                            CheckSideWallChip(2, SMPRT.SWTopIntensityDifference);
                            CheckSideWallChip(3, SMPRT.SWRightIntensityDifference);
                            CheckSideWallChip(4, SMPRT.SWBottomIntensityDifference);
                        }

                    }
                }
                // The crack check runs after the chip checks and depends only on its own flag, not
                // on whether the chip check ran.
                if (SMPRT.IsCheckSideWallCrack) Insp_SideWall2();
                // GC.Collect(0) collects only generation 0, after all image checks for this die
                // have finished.
                GC.Collect(0);
            }
            SMMain.hptDieInspection.Stop();
            // The duration is appended under the "DI_Crack" key only when it is positive, so runs
            // that measured zero time are not logged.
            if (SMMain.hptDieInspection.Duration_ms > 0)
            {
                VisionCommon.TimerLog.Append("DI_Crack", SMMain.hptDieInspection.Duration_ms);
            }
        }
    }
}
