/*
 * Decides, for one side of a die, whether side-wall chip measurements already gathered elsewhere
 * exceed the template limits, and marks that side's result as a side-wall failure when they do.
 * ProcessResultChip runs two independent blocks, one for the bump face and one for the back face,
 * each behind its own enable flag. Within a block it checks the accumulated chip length, then chip
 * area, then chip width and length combined by an AND/OR rule, and last the inner-length results
 * reported by m_SideWallAlgo. SMPRT.FSResult is shared state: a check can change it only while it
 * is still pass or unknown. So the first failing check in this order sets it, sends the single
 * status message and makes the method return true. Pixel measurements are converted to microns
 * with the calibration and compared with thresholds built by CheckMicronOrPercent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;
using VisionCommon;
using VisionCommon.Interface;






namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        /// <summary>
        /// Returns true only when this call itself turns SMPRT.FSResult[iSide] from pass or unknown
        /// into VS_SIDEWALL. If the side already held another category on entry, every check can
        /// fail and the method still returns false and sends no message. iSide indexes FSDieInfo,
        /// FSResult and the total chip-length arrays, so it must be valid for them whenever an
        /// enabled check runs. A value matching none of the four ESide cases leaves the result
        /// untouched, although the threshold calls made before each side branch still index with
        /// it.
        /// </summary>
        public bool ProcessResultChip(int iSide)
        {
            // Stays false unless a check flips the result. Once the result is VS_SIDEWALL, later
            // failures fail the pass-or-unknown guard and cannot set it again, so this records a
            // transition, not a count of failures.
            bool bOverall = false;

            // Bump-face block. Every limit comes from the active template,
            // SMPRT.Template[SMPRT.TemplateNo], so a different TemplateNo between calls changes
            // all thresholds used here.
            if (SMPRT.IsEnableSideWallBumpSide)
            {
                bool bAnd;
                bool bWidthPreFail;
                bool bLengthPreFail;
                // Width and length failures are only recorded in these flags and judged together
                // after both checks, so neither check writes FSResult on its own.
                bAnd = false;
                bWidthPreFail = false;
                bLengthPreFail = false;
                // AND mode takes effect only when both the width and the length checks are on.
                // With one of them off, bAnd stays false and the unused pre-fail flag stays false,
                // so the final OR test depends on the enabled check alone.
                if (SMPRT.IsCheckSWChipWidth && SMPRT.IsCheckSWChipLength)
                    bAnd = SMPRT.IsCheckSWChipAnd;

                // Accumulated check: compares the summed chip length along this side with one
                // limit and writes FSResult directly, outside the AND/OR rule.
                if (SMPRT.IsCheckSWChipAccum)
                {
                    // The reference size for a percent limit is chosen by side parity: an odd side
                    // index uses the die height, an even one the width. The width check below uses
                    // the opposite pair, so chip length and chip width are each referred to a
                    // different die dimension.
                    float fSWChipAccum  = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum, SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccumPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipAccum);

                    // The four branches differ only in their message text. The comparison is
                    // strict, so a total exactly at the limit passes. Example: 50 px at 2 µm per
                    // pixel is 100 µm, which passes a 100 µm limit, while 51 px gives 102 µm and
                    // fails.
                    if (iSide == (int)ESide.LEFT)
                    {
                        // fTotalSWChipLength holds this side's summed chip length in pixels. It is
                        // scaled by PixelWidth_um only, so the same factor serves horizontal and
                        // vertical sides.
                        if(SMPRT.fTotalSWChipLength[iSide]* m_VPPRT.Calibration.PixelWidth_um  >  fSWChipAccum)
                        {
                            // The guard stops a result already set by an earlier failure, from
                            // this method or another inspection, from being overwritten. It also
                            // suppresses a second message for the same side.
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                // string.Format with no arguments returns the text as it is,
                                // provided the text contains no braces.
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if(iSide == (int)ESide.TOP)
                    {
                        // TOP is reported as "Up" in its message; otherwise the logic is the same
                        // as for LEFT.
                        if (SMPRT.fTotalSWChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if(iSide == (int)ESide.RIGHT)
                    {
                        // Same strict test for RIGHT, using the limit computed once above for this
                        // side's parity.
                        if (SMPRT.fTotalSWChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if(iSide == (int)ESide.BOTTOM)
                    {
                        // Same strict test for BOTTOM. If iSide matches none of the branches, this
                        // check does nothing even when the flag is on.
                        if (SMPRT.fTotalSWChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Bottom Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                }

                // Area failures are written straight to FSResult, like the accumulated check, and
                // take no part in the AND/OR rule for width and length.
                if (SMPRT.IsCheckSWChipArea)
                {
                    // The percent reference for area is the full die area, Height × Width, in
                    // square microns (CheckMicronOrPercent adds PixelWidth_um), and does not
                    // depend on the side.
                    float fSWChipArea = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea, SMPRT.Template[SMPRT.TemplateNo].SideWallChipAreaPerc, m_VPPRT.FSDieInfo[iSide].Size.Height * m_VPPRT.FSDieInfo[iSide].Size.Width * m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipArea);
                    // The advance area limit uses the same full-die reference, so only its
                    // template values and micron flag differ from the normal area limit.
                    float fSWAdvanceChipArea = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea, SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAreaPerc, m_VPPRT.FSDieInfo[iSide].Size.Height * m_VPPRT.FSDieInfo[iSide].Size.Width * m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipArea);

                    if (iSide == (int)ESide.LEFT)
                    {
                        // When this side has an edge chip flagged and both the left-right
                        // side-wall setting and its area option are on, the lower of the two
                        // limits applies, so the advance limit can only tighten the check.
                        // Example: a normal limit of 80 and an advance limit of 50 give 50, while
                        // an advance limit of 120 leaves 80.
                        if (SMPRT.HasLeftEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea , fSWChipArea);

                        // The area reading is in square pixels, so it is scaled by both the pixel
                        // width and the pixel height.
                        if(m_VPPRT.FSDieInfo[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            // Only the first failure on this side reaches this point. Because the
                            // accumulated check runs first, an accumulated failure on this side
                            // hides any later area message.
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if(iSide == (int)ESide.TOP)
                    {
                        // Each side reads its own edge-chip flag, here HasTopEdgeChip, but shares
                        // the two setting flags with the other sides.
                        if (SMPRT.HasTopEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        // The tightening for the right side depends on HasRightEdgeChip; the other
                        // sides' flags have no effect on it.
                        if (SMPRT.HasRightEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        // The bottom side depends on HasBottomEdgeChip in the same way.
                        if (SMPRT.HasBottomEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Bottom Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                }

                // The width check only sets bWidthPreFail; the verdict waits for the combined test
                // after the length check.
                if (SMPRT.IsCheckSWChipWidth)
                {
                    // The reference is the opposite of the one used by the length and accumulated
                    // checks: an odd side index uses the die width, an even one the height.
                    float fSWChipWidth = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth, SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Width : m_VPPRT.FSDieInfo[iSide].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipWidth);
                    float fSWAdvanceChipWidth = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth, SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Width : m_VPPRT.FSDieInfo[iSide].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipWidth);

                    // For this one customer code, the tolerance is subtracted from both width
                    // limits before the advance minimum is applied, and the result is clamped at
                    // zero. Example: a limit of 30 and a tolerance of 12 give 18. A tolerance of
                    // 40 gives 0, after which any chip with a nonzero width fails the strict
                    // greater-than test.
                    if (SMMain.CustomerCode == "EVBERA")
                    {
                        // The -= changes fSWChipWidth before Math.Max reads it, but the outer
                        // assignment then replaces it with the clamped value, so the net result is
                        // max(0, limit - tolerance).
                        fSWChipWidth = Math.Max(0, fSWChipWidth -= SMPRT.BumpSideTolerance);
                        fSWAdvanceChipWidth = Math.Max(0, fSWAdvanceChipWidth -= SMPRT.BumpSideTolerance);
                    }

                    if (iSide == (int)ESide.LEFT)
                    {
                        // Same tightening as the area check, gated by the width-specific option.
                        // Here the advance limit has already had the customer tolerance removed.
                        if (SMPRT.HasLeftEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        // SWChipWidth is a per-side pixel measurement from FSDieInfo and is scaled
                        // by PixelWidth_um, like the lengths. Example: 12 px at 2 µm per pixel is
                        // 24 µm, which sets the pre-fail against an 18 µm limit.
                        if (m_VPPRT.FSDieInfo[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.TOP)
                    {
                        if (SMPRT.HasTopEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        // Same strict test for TOP; it only records the pre-fail and sends no
                        // message.
                        if (m_VPPRT.FSDieInfo[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        if (SMPRT.HasRightEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        // Same strict test for RIGHT.
                        if (m_VPPRT.FSDieInfo[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        if (SMPRT.HasBottomEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        // Same strict test for BOTTOM. If iSide matches no branch, bWidthPreFail
                        // stays false.
                        if (m_VPPRT.FSDieInfo[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }
                }
                // Length uses the same side-parity reference as the accumulated check and, unlike
                // width, has no customer tolerance taken off.
                if (SMPRT.IsCheckSWChipLength)
                {
                    float fSWChipLength = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength, SMPRT.Template[SMPRT.TemplateNo].SideWallChipLengthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipLength);
                    float fSWAdvanceChipLength = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength, SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLengthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipLength);

                    if (iSide == (int)ESide.LEFT)
                    {
                        // Gated by the length-specific option, which is independent of the width
                        // and area options, so each measurement can be tightened separately.
                        if (SMPRT.HasLeftEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        // Example: 40 px at 1.5 µm per pixel is 60 µm; with a 55 µm limit this
                        // sets bLengthPreFail.
                        if (m_VPPRT.FSDieInfo[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.TOP)
                    {
                        // Same strict test for TOP.
                        if (SMPRT.HasTopEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        // Same strict test for RIGHT.
                        if (SMPRT.HasRightEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        // Same strict test for BOTTOM.
                        if (SMPRT.HasBottomEdgeChip && SMPRT.IsEnableLeftRightSWSetting && SMPRT.IsCheckLeftRightSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_VPPRT.FSDieInfo[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }
                }

                // Combines the two pre-fails: in AND mode both must fail, otherwise either is
                // enough. With width failing and length passing, AND mode gives no failure while
                // OR mode fails the side. If neither check is enabled, both flags stay false and
                // nothing happens.
                if ((bAnd && bWidthPreFail && bLengthPreFail) || (!bAnd && (bWidthPreFail || bLengthPreFail)))
                {
                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                    {
                        bOverall = true;

                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;

                        // The wording follows IsNonFlip: this bump-face block reports "BumpSide"
                        // unless IsNonFlip is set, in which case it reports "BackSide". The
                        // back-face block below does the reverse.
                        if (!SMMain.IsNonFlip)
                        {
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : BumpSide Chip Fail. Please refer MISC for details."));
                        }
                        else
                        {
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : BackSide Chip Fail. Please refer MISC for details."));
                        }
                    }
                }

                // Inner-length results come from m_SideWallAlgo rather than from FSDieInfo. Any
                // entry whose key matches this side counts as a failure, with no threshold applied
                // here, and its pixel value is shown in microns in the message.
                if (SMPRT.IsCheckSWBumpChipInnerLength)
                {
                    // Keys are mapped by hand from ESide to SideWallAlgorithm.ESideWall, one case
                    // per side; entries for other sides are skipped in this call.
                    foreach (KeyValuePair<SideWallAlgorithm.ESideWall, int> kpairchip in m_SideWallAlgo.GetSWInnerLengthBumpResult())
                    {
                        // switch has no default, so a side outside the four cases leaves every
                        // entry unmatched.
                        switch (iSide)
                        {
                            case (int)ESide.LEFT:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ELEFT)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        // The value is converted with PixelWidth_um and formatted
                                        // by float.ToString. Example: 25 px at 2 µm per pixel
                                        // appears as 50um.
                                        SMMain.SendStatusMsg($"Side Wall(LEFT) : Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }
                                    // The inner length is stored even when FSResult was already
                                    // failing, so the stored value does not depend on the order of
                                    // the checks.
                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                // break leaves only the switch; the loop continues over the
                                // remaining entries.
                                break;

                            case (int)ESide.TOP:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ETOP)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(TOP) : Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;

                            case (int)ESide.RIGHT:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ERIGHT)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(RIGHT) : Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;

                            case (int)ESide.BOTTOM:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.EBOTTOM)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(BOTTOM) : Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;
                        }
                    }

                    // The accumulated inner-length results pass through the same per-side mapping
                    // and write the same SWBumpInnerLength field. When both collections hold an
                    // entry for this side, the accumulated value is the one left afterwards.
                    foreach (KeyValuePair<SideWallAlgorithm.ESideWall, int> kpairchip in m_SideWallAlgo.GetSWAccumInnerLengthBumpResult())
                    {
                        switch (iSide)
                        {
                            case (int)ESide.LEFT:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ELEFT)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        // The message says "Accumulate", which tells it apart from
                                        // the plain inner-length message; its value is scaled the
                                        // same way.
                                        SMMain.SendStatusMsg($"Side Wall(LEFT) : Accumulate Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }
                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;

                            case (int)ESide.TOP:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ETOP)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(TOP) : Accumulate Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;

                            case (int)ESide.RIGHT:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.ERIGHT)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(RIGHT) : Accumulate Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;

                            case (int)ESide.BOTTOM:
                                if (kpairchip.Key == SideWallAlgorithm.ESideWall.EBOTTOM)
                                {
                                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                    {
                                        bOverall = true;
                                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                        SMMain.SendStatusMsg($"Side Wall(BOTTOM) : Accumulate Bump Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                    }

                                    m_VPPRT.FSDieInfo[iSide].SWBumpInnerLength = kpairchip.Value;
                                }
                                break;
                        }
                    }
                }
            }

            // Back-face block, independent of the bump-face one. It runs even when the bump face
            // has already failed the side, but then its checks can no longer change FSResult or
            // send a message.
            if(SMPRT.IsEnableSideWallBackSide)
            {
                
                bool bAnd;
                bool bWidthPreFail;
                bool bLengthPreFail;
                bAnd = false;
                bWidthPreFail = false;
                bLengthPreFail = false;
                // Same AND gating as on the bump face, using the back-face flags. These locals
                // belong to this block, so bump-face pre-fails do not carry over.
                if (SMPRT.IsCheckSWBackChipWidth && SMPRT.IsCheckSWBackChipLength)
                    bAnd = SMPRT.IsCheckSWBackChipAnd;

                if (SMPRT.IsCheckSWBackChipAccum)
                {
                    // Back-face limits come from the SideWallBack template values, but the
                    // reference sizes are still taken from m_VPPRT.FSDieInfo, the same die sizes
                    // the bump face uses.
                    float fSWChipAccum = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccum, SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccumPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipAccum);

                    if (iSide == (int)ESide.LEFT)
                    {
                        // Summed back-face chip length in pixels, compared with the same strict
                        // test as on the bump face.
                        if (SMPRT.fTotalSWBackChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                // Back-face accumulated and area failures send the same text as
                                // the bump-face ones, so the message alone does not tell which
                                // face failed.
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if (iSide == (int)ESide.TOP)
                    {
                        if (SMPRT.fTotalSWBackChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if (iSide == (int)ESide.RIGHT)
                    {
                        if (SMPRT.fTotalSWBackChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        if (SMPRT.fTotalSWBackChipLength[iSide] * m_VPPRT.Calibration.PixelWidth_um > fSWChipAccum)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Bottom Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                }

                if (SMPRT.IsCheckSWBackChipArea)
                {
                    // The same full-die area reference as the bump-face area check, so both faces
                    // share one percent base.
                    float fSWChipArea = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipArea, SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAreaPerc, m_VPPRT.FSDieInfo[iSide].Size.Height * m_VPPRT.FSDieInfo[iSide].Size.Width * m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipArea);
                    float fSWAdvanceChipArea = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipArea, SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipAreaPerc, m_VPPRT.FSDieInfo[iSide].Size.Height * m_VPPRT.FSDieInfo[iSide].Size.Width * m_VPPRT.Calibration.PixelHeight_um, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipArea);

                    if (iSide == (int)ESide.LEFT)
                    {
                        // Back-face tightening uses the HasBack edge-chip flags and the back
                        // advance settings instead of the left-right ones.
                        if (SMPRT.HasBackLeftEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        // Back-face area, width and length measurements are read from
                        // m_FSDieInfo_backside, while the inner lengths below are stored in
                        // m_VPPRT.FSDieInfo.
                        if (m_FSDieInfo_backside[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if (iSide == (int)ESide.TOP)
                    {
                        // HasBackTopEdgeChip is separate from HasTopEdgeChip, so one face can be
                        // tightened without the other.
                        if (SMPRT.HasBackTopEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_FSDieInfo_backside[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        // Same rule for RIGHT with HasBackRightEdgeChip.
                        if (SMPRT.HasBackRightEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_FSDieInfo_backside[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        // Same rule for BOTTOM with HasBackBottomEdgeChip.
                        if (SMPRT.HasBackBottomEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipArea)
                            fSWChipArea = Math.Min(fSWAdvanceChipArea, fSWChipArea);

                        if (m_FSDieInfo_backside[iSide].SWChipArea * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um > fSWChipArea)
                        {
                            if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                            {
                                bOverall = true;

                                SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Bottom Side Wall Chip Fail. Please refer MISC for details."));
                            }
                        }
                    }
                }

                if (SMPRT.IsCheckSWBackChipWidth)
                {
                    // Same swapped parity reference as the bump-face width: an odd index uses the
                    // die width, an even one the height.
                    float fSWChipWidth = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidth, SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Width : m_VPPRT.FSDieInfo[iSide].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipWidth);
                    float fSWAdvanceChipWidth = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidth, SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Width : m_VPPRT.FSDieInfo[iSide].Size.Height, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipWidth);

                    // Same clamped tolerance as on the bump face, here BackSideTolerance. Example:
                    // a limit of 20 and a tolerance of 25 give 0.
                    if (SMMain.CustomerCode == "EVBERA")
                    {
                        fSWChipWidth = Math.Max(0, fSWChipWidth -= SMPRT.BackSideTolerance);
                        fSWAdvanceChipWidth = Math.Max(0, fSWAdvanceChipWidth -= SMPRT.BackSideTolerance);
                    }

                    if (iSide == (int)ESide.LEFT)
                    {
                        if (SMPRT.HasBackLeftEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        // Only sets the pre-fail; the verdict comes from the combined test further
                        // down.
                        if (m_FSDieInfo_backside[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.TOP)
                    {
                        if (SMPRT.HasBackTopEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        if (m_FSDieInfo_backside[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        if (SMPRT.HasBackRightEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        if (m_FSDieInfo_backside[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        if (SMPRT.HasBackBottomEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipWidth)
                            fSWChipWidth = Math.Min(fSWAdvanceChipWidth, fSWChipWidth);

                        if (m_FSDieInfo_backside[iSide].SWChipWidth * m_VPPRT.Calibration.PixelWidth_um > fSWChipWidth)
                        {
                            bWidthPreFail = true;
                        }
                    }
                }
                // Back-face length uses the height/width parity of the accumulated check and gets
                // no tolerance.
                if (SMPRT.IsCheckSWBackChipLength)
                {
                    float fSWChipLength = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLength, SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLengthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipLength);
                    float fSWAdvanceChipLength = CheckMicronOrPercent(SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLength, SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLengthPerc, (iSide % 2 == 1) ? m_VPPRT.FSDieInfo[iSide].Size.Height : m_VPPRT.FSDieInfo[iSide].Size.Width, SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipLength);

                    if (iSide == (int)ESide.LEFT)
                    {
                        if (SMPRT.HasBackLeftEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        // Example: 30 px at 2 µm per pixel is 60 µm, which sets bLengthPreFail
                        // against a 50 µm limit.
                        if (m_FSDieInfo_backside[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.TOP)
                    {
                        if (SMPRT.HasBackTopEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_FSDieInfo_backside[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.RIGHT)
                    {
                        if (SMPRT.HasBackRightEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_FSDieInfo_backside[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }

                    else if (iSide == (int)ESide.BOTTOM)
                    {
                        if (SMPRT.HasBackBottomEdgeChip && SMPRT.IsEnableBackAdvanceSWSetting && SMPRT.IsCheckBackAdvanceSWChipLength)
                            fSWChipLength = Math.Min(fSWAdvanceChipLength, fSWChipLength);

                        if (m_FSDieInfo_backside[iSide].SWChipLength * m_VPPRT.Calibration.PixelWidth_um > fSWChipLength)
                        {
                            bLengthPreFail = true;
                        }
                    }
                }

                // The same AND/OR rule as on the bump face, applied to the back-face pre-fails
                // only.
                if ((bAnd && bWidthPreFail && bLengthPreFail) || (!bAnd && (bWidthPreFail || bLengthPreFail)))
                {
                    if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                    {
                        bOverall = true;

                        SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;

                        // The wording mirrors the bump-face block: "BackSide" unless IsNonFlip is
                        // set, and "BumpSide" when it is.
                        if (!SMMain.IsNonFlip)
                        {
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : BackSide Chip Fail. Please refer MISC for details."));
                        }
                        else
                        {
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : BumpSide Chip Fail. Please refer MISC for details."));
                        }
                    }
                }

                // Unlike on the bump face, back-face inner-length results are processed whenever
                // this block runs, with no separate check flag.
                foreach (KeyValuePair<SideWallAlgorithm.ESideWall, int> kpairchip in m_SideWallAlgo.GetSWInnerLengthBackResult())
                {
                    switch (iSide)
                    {
                        case (int)ESide.LEFT:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ELEFT)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(LEFT) : Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }
                                // Stored in SWBackInnerLength of m_VPPRT.FSDieInfo, not of
                                // m_FSDieInfo_backside.
                                m_VPPRT.FSDieInfo[iSide].SWBackInnerLength = kpairchip.Value;
                            }
                            break;

                        case (int)ESide.TOP:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ETOP)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(TOP) : Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }

                                m_VPPRT.FSDieInfo[iSide].SWBackInnerLength = kpairchip.Value;
                            }
                            break;

                        case (int)ESide.RIGHT:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ERIGHT)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(RIGHT) : Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }

                                m_VPPRT.FSDieInfo[iSide].SWBackInnerLength = kpairchip.Value;
                            }
                            break;

                        case (int)ESide.BOTTOM:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.EBOTTOM)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(BOTTOM) : Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }

                                m_VPPRT.FSDieInfo[iSide].SWBackInnerLength = kpairchip.Value;
                            }
                            break;
                    }
                }

                // Accumulated back-face inner-length entries can fail the side but, unlike the
                // bump-face accumulated loop, store no value.
                foreach (KeyValuePair<SideWallAlgorithm.ESideWall, int> kpairchip in m_SideWallAlgo.GetSWAccumInnerLengthBackResult())
                {
                    switch (iSide)
                    {
                        case (int)ESide.LEFT:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ELEFT)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(LEFT) : Accumulate Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }
                            }
                            break;

                        case (int)ESide.TOP:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ETOP)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(TOP) : Accumulate Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }
                            }
                            break;

                        case (int)ESide.RIGHT:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.ERIGHT)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(RIGHT) : Accumulate Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }
                            }
                            break;

                        case (int)ESide.BOTTOM:
                            if (kpairchip.Key == SideWallAlgorithm.ESideWall.EBOTTOM)
                            {
                                if (SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_PASS || SMPRT.FSResult[iSide] == VisionCategory.VS_DSC_UNKNOWN)
                                {
                                    bOverall = true;
                                    SMPRT.FSResult[iSide] = VisionCategory.VS_SIDEWALL;
                                    SMMain.SendStatusMsg($"Side Wall(BOTTOM) : Accumulate Back Side Inner Length Chip Fail : {(kpairchip.Value * m_VPPRT.Calibration.PixelWidth_um).ToString()}um");
                                }
                            }
                            break;
                    }
                }
            }

            // Callers learn only whether this call set the failure. Which check caused it is left
            // in FSResult, in the stored measurements and in the status message.
            return bOverall;
        }
    }
}
