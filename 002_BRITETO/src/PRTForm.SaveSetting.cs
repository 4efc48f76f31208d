/*
 * Turns what the operator typed on the PRT settings screen into a committed recipe. Text boxes are
 * parsed into the form's working fields, the m_f…, m_n… and m_Setting… members shared across this
 * partial class, and those fields are tested against fixed bounds and limits held in SMPRT. The
 * order of steps is fixed. Logging must run while SMPRT still holds the old recipe, the XML
 * writers must read SMPRT after it is updated, and m_VPPRT and the visible buttons are refreshed
 * last from SMPRT. A failing check shows one message box and returns, so nothing after it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VisionCommon;

using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Validates every field on the settings screen, logs each value that differs from the
        /// stored one, and then commits the values. Values go first to SMPRT and the templates,
        /// then to the recipe files, and then to the inspection engine m_VPPRT. Any failed parse or
        /// range check shows one message and returns before anything in SMPRT is written, so a
        /// rejected save leaves the stored recipe untouched.
        /// </summary>
        private void SaveSetting()
        {
            // Every parsed working field is cleared before parsing, and the side wall and four-sides
            // fields, which are not parsed here, start from the stored values. If validation stops
            // partway, the fields not yet reached hold zero rather than values left from an earlier save.
            // Nothing reads them on that path, because the method returns first.
            m_fOffsetX = 0;
            m_fOffsetY = 0;

            // Empty, Angle, Angle Shift and Score start at 0. All four are parsed from their text
            // boxes below and then range-checked, with Empty checked against the Score parsed in
            // the same pass rather than against the stored score.
            m_fSettingEmpty = 0;
            m_fSettingAngle = 0;
            m_fSettingAngleShift = 0;
            m_fSettingScore = 0;

            // The crack area starts at 0. It is later parsed from SetCrackTxtBox and checked
            // against SMPRT.CrackLowerLimit and SMPRT.CrackUpperLimit before it is written to the
            // templates.
            m_fSettingCrack = 0;

            // These side wall values are copied from the current template,
            // SMPRT.Template[SMPRT.TemplateNo], and nothing in this method changes them
            // afterwards. The negative-value checks below can therefore fail only if the stored
            // template already holds a negative value. The commit writes these same values back,
            // to the current template or to every template.
            m_fSettingSideWallCrack = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue;
            m_fSettingSideWallCrackBackSide = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackBackSideValue;
            m_fSettingSideWallCrackWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue;
            m_fSettingSideWallCrackLength = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue;
            m_fSettingSideWallCrackLengthTopBtm = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthTopBtmValue;
            m_fSettingSideWallCrackLengthLeftRight = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthLeftRightValue;
            m_fSettingSideWallCrackLengthBackSideTopBtm = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideTopBtmValue;
            m_fSettingSideWallCrackLengthBackSideLeftRight = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideLeftRightValue;
            m_nSettingSideWallChipAccum = SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum;
            m_fSettingSideWallChipArea = SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea;
            m_fSettingSideWallChipWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth;
            m_fSettingSideWallChipLength = SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength;
            // The LeftRight working fields are loaded from the template's SideWallAdvance…
            // properties, and the commit writes each one back to the same SideWallAdvance…
            // property it came from.
            m_nSettingLeftRightSideWallChipAccum = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAccum;
            m_fSettingLeftRightSideWallChipArea = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea;
            m_fSettingLeftRightSideWallChipWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth;
            m_fSettingLeftRightSideWallChipLength = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength;

            // The first-snap and second-snap contamination area, width and length fields are
            // cleared in pairs. Both snaps are parsed below, and the area of each is checked
            // against the same SMPRT.ContamLowerLimit to SMPRT.ContamUpperLimit pair.
            m_fSettingContam = 0;
            m_fSettingContamWidth = 0;
            m_fSettingContamLength = 0;

            m_fSettingContam2nd = 0;
            m_fSettingContamWidth2nd = 0;
            m_fSettingContamLength2nd = 0;

            // Max and min die size tolerance start at 0. Both are checked against the single
            // DieSizeToleranceLowerLimit to DieSizeToleranceUpperLimit range and then stored on
            // SMPRT itself rather than on a template.
            m_fSettingDieSizeTolerance = 0;
            m_fSettingMinDieSizeTolerance = 0;

            // The chip, corner chip, white chip, side wall, crack and intensity values cleared
            // here are per-template values. They are written to the current template, or to every
            // template when SMMain.IsSameSettings is set.
            m_nSettingChipThreshold = 0;
            m_nSettingCornerChipThreshold = 0;
            m_nSettingWhiteChipThreshold = 0;
            m_nSettingSWChipThreshold = 0;
            m_nSettingSWChipThreshold = 0;
            m_nSettingSWChipThreshold = 0;
            m_nSettingSWChipThreshold = 0;
            m_nSettingCrackThreshold = 0;
            m_nSettingIntensityDifferent = 0;
            m_nSettingIntensityDifferent2nd = 0;

            m_fSettingPixelSensitivity = 0;

            // The minimum chip limits are whole numbers. They are saved in the template exactly as
            // entered. Area, depth and accumulated depth are converted to pixels only when m_VPPRT
            // is loaded at the end of the save.
            m_SettingMinChipArea = 0;
            m_SettingMinChipDepth = 0;
            m_SettingMinChipAccum = 0;
            m_SettingMinChipAccumDepth = 0;
            m_SettingMinChipAccumComp = 0;
            m_SettingMinChipLength = 0;
            // Chip Out Compensation ends up in SMPRT.YellowChipCompensation, a single recipe-wide
            // value. The chip out threshold cleared next to it is a per-template value.
            m_fSettingChipOutCompensation = 0;
            m_nSettingChipOutThreshold = 0;

            m_fSettingContamCompensation = 0;

            // The four Chip In ROI compensations, one per side, are parsed as floats and must each
            // be zero or more. They are stored on SMPRT, not per template.
            m_fSettingChipInCompensationLeft = 0;
            m_fSettingChipInCompensationRight = 0;
            m_fSettingChipInCompensationTop = 0;
            m_fSettingChipInCompensationBtm = 0;

            m_fSettingCrackCompensation = 0;

            // The constant offsets are integers entered on the Flip90 page. They go to
            // SMPRT.nConstantOffsetX and SMPRT.nConstantOffsetY without conversion.
            m_nSettingConstantOffsetX = 0;
            m_nSettingConstantOffsetY = 0;

            // The thickness settings are taken from SMPRT rather than parsed from a text box.
            // Their change-log entries below therefore compare each value with the one it was
            // loaded from, and the commit writes the same values back.
            m_nSettingMaxThickness = SMPRT.MaxThickness;
            m_nSettingMinThickness = SMPRT.MinThickness;
            m_nSettingThicknessDiff = SMPRT.ThicknessDifference;
            m_nSettingThicknessPartitionNo = SMPRT.nSideWallThicknessPartition;

            // The stored four-sides pass score is a fraction and is shown in percent, so a stored
            // 0.8 becomes 80 here. The commit divides it by 100 again, which returns it to 0.8.
            m_fSettingSWScore = SMPRT.m_fSWPassScore * 100;
            // Only the overall back side and bump side coverages are scaled by 100. The width,
            // length and tolerance values are copied unchanged, and the commit writes each one
            // back in the same unit it was read in.
            m_fSettingBackSideCoverage = SMPRT.BackSideCoverage * 100;
            m_fSettingBackSideWidthCoverage = SMPRT.BackSideWidthCoverage;
            m_fSettingBackSideLengthTopBtmCoverage = SMPRT.BackSideLengthTopBtmCoverage;
            m_fSettingBackSideLengthLeftRightCoverage = SMPRT.BackSideLengthLeftRightCoverage;
            m_fSettingBackSideTolerance = SMPRT.BackSideTolerancePX;
            m_fSettingChipBackSideTolerance = SMPRT.BackSideTolerance;
            m_fSettingBumpSideCoverage = SMPRT.BumpSideCoverage * 100;
            m_fSettingBumpSideWidthCoverage = SMPRT.BumpSideWidthCoverage;
            m_fSettingBumpSideLengthTopBtmCoverage = SMPRT.BumpSideLengthTopBtmCoverage;
            m_fSettingBumpSideLengthLeftRightCoverage = SMPRT.BumpSideLengthLeftRightCoverage;
            m_fSettingBumpSideTolerance = SMPRT.BumpSideTolerancePX;
            m_fSettingChipBumpSideTolerance = SMPRT.BumpSideTolerance;
            // The max edge depth starts at 0 and is the last float parsed in the chain, from
            // txbMaxEdgeDepth, just before the inner length.
            m_fSettingMaxEdgeDepth = 0;

            // The parse checks form one else-if chain, so only the first bad field is reported.
            // The order of the chain decides which message the operator sees. Score is parsed
            // here, ahead of the range checks below, because the Empty range check needs it.
            if (!float.TryParse(SetOffsetXTxtBox.Text, out m_fOffsetX))
            {
                // float.TryParse reads the text in the current culture and writes 0 to the out
                // field when it fails. After an early return, the field that failed also holds 0,
                // along with every field not yet reached.
                MessageBox.Show("Please enter a number for Offset X.");
                return;
            }
            else if (!float.TryParse(SetOffsetYTxtBox.Text, out m_fOffsetY))
            {
                MessageBox.Show("Please enter a number for Offset Y.");
                return;
            }

            else if (!float.TryParse(SetEmptyTxtBox.Text, out m_fSettingEmpty))
            {
                MessageBox.Show("Please enter a number for Empty Value.");
                return;
            }
            else if (!float.TryParse(SetAngleTxtBox.Text, out m_fSettingAngle))
            {
                MessageBox.Show("Please enter a number for Angle.");
                return;
            }
            else if (!float.TryParse(SetAngleShiftTxtBox.Text, out m_fSettingAngleShift))
            {
                MessageBox.Show("Please enter a number for Angle Shift.");
                return;
            }
            else if (!float.TryParse(SetScoreTxtBox.Text, out m_fSettingScore))
            {
                MessageBox.Show("Please enter a number for Score Value.");
                return;
            }

            else if (!float.TryParse(SetCrackTxtBox.Text, out m_fSettingCrack))
            {
                MessageBox.Show("Please enter a number for Crack Value.");
                return;
            }

            else if (!float.TryParse(SetContamAreaTxtBox.Text, out m_fSettingContam))
            {
                MessageBox.Show("Please enter a number for Contamination Value.");
                return;
            }
            else if (!float.TryParse(SetContamWidthTxtBox.Text, out m_fSettingContamWidth))
            {
                MessageBox.Show("Please enter a number for Contamination Width Value.");
                return;
            }
            else if (!float.TryParse(SetContamLengthTxtBox.Text, out m_fSettingContamLength))
            {
                MessageBox.Show("Please enter a number for Contamination Length Value.");
                return;
            }
            else if (!float.TryParse(SetContamArea2ndTxtBox.Text, out m_fSettingContam2nd))
            {
                MessageBox.Show("Please enter a number for 2nd Snap Contamination Value.");
                return;
            }
            else if (!float.TryParse(SetContamWidth2ndTxtBox.Text, out m_fSettingContamWidth2nd))
            {
                MessageBox.Show("Please enter a number for 2nd Snap Contamination Width Value.");
                return;
            }
            else if (!float.TryParse(SetContamLength2ndTxtBox.Text, out m_fSettingContamLength2nd))
            {
                MessageBox.Show("Please enter a number for 2nd Snap Contamination Length Value.");
                return;
            }
            else if (!float.TryParse(SetMaxDieSizeTxtBox.Text, out m_fSettingDieSizeTolerance))
            {
                MessageBox.Show("Please enter a number for Max. Die Size Tolerance.");
                return;
            }
            else if (!float.TryParse(SetMinDieSizeTxtBox.Text, out m_fSettingMinDieSizeTolerance))
            {
                MessageBox.Show("Please enter a number for Min. Die Size Tolerance.");
                return;
            }
            else if (!int.TryParse(ChipThresholdTxtBox.Text, out m_nSettingChipThreshold))
            {
                // int.TryParse accepts only whole numbers, so text such as 12.5 or 12.0 fails the
                // threshold fields even though the same text passes the float fields above.
                MessageBox.Show("Please enter a number for Chip In Threshold.");
                return;
            }
            else if (!int.TryParse(txbCornerChipThreshold.Text, out m_nSettingCornerChipThreshold))
            {
                MessageBox.Show("Please enter a number for CornerChip Threshold.");
                return;
            }
            else if (!int.TryParse(WhiteChipThresholdTxtBox.Text, out m_nSettingWhiteChipThreshold))
            {
                MessageBox.Show("Please enter a number for White Chip In Threshold.");
                return;
            }
            else if (!int.TryParse(SWChipTopThresholdTxtBox.Text, out m_nSettingSWTopChipThreshold))
            {
                // The four side wall chip thresholds, one for each die side, are parsed from
                // separate boxes. Each is range-checked from 1 to 254 further down and written to
                // its own template property.
                MessageBox.Show("Please enter a number for Top Side Wall Chip Threshold.");
                return;
            }
            else if (!int.TryParse(SWChipLeftThresholdTxtBox.Text, out m_nSettingSWLeftChipThreshold))
            {
                MessageBox.Show("Please enter a number for Left Side Wall Chip Threshold.");
                return;
            }
            else if (!int.TryParse(SWChipRightThresholdTxtBox.Text, out m_nSettingSWRightChipThreshold))
            {
                MessageBox.Show("Please enter a number for Right Side Wall Chip Threshold.");
                return;
            }
            else if (!int.TryParse(SWChipBottomThresholdTxtBox.Text, out m_nSettingSWBottomChipThreshold))
            {
                MessageBox.Show("Please enter a number for Bottom Side Wall Chip Threshold.");
                return;
            }
            else if (!int.TryParse(ChipOutThresholdTxtBox.Text, out m_nSettingChipOutThreshold))
            {
                MessageBox.Show("Please enter a number for Chip Out Threshold");
                return;
            }
            else if (!int.TryParse(CrackThresholdTxtBox.Text, out m_nSettingCrackThreshold))
            {
                // The crack binarize value is parsed here, but its 1 to 254 range is checked in
                // the second if chain, after the accumulated chip compensation block.
                MessageBox.Show("Please enter a number for Crack Binarize.");
                return;
            }
            else if (!float.TryParse(CrackCompensationTxtBox.Text, out m_fSettingCrackCompensation))
            {
                // Crack ROI Compensation is parsed as a float, unlike the integer crack threshold
                // before it. It is later required to be zero or more and stored as
                // SMPRT.CrackROICompensation.
                MessageBox.Show("Please enter a number for Crack ROI Compensation.");
                return;
            }
            else if (!int.TryParse(IntenDiffTxtBox.Text, out m_nSettingIntensityDifferent))
            {
                // Intensity Difference must be a whole number. The first-snap value is later held
                // to SMPRT's IntensityDifference limits, and both snaps are stored per template.
                MessageBox.Show("Please enter an integer for Intensity Difference.");
                return;
            }
            else if (!int.TryParse(IntenDiff2ndTxtBox.Text, out m_nSettingIntensityDifferent2nd))
            {
                MessageBox.Show("Please enter an integer for 2nd Snap Intensity Difference.");
                return;
            }
            else if (!float.TryParse(PixelSensTxtBox.Text, out m_fSettingPixelSensitivity))
            {
                MessageBox.Show("Please enter a number for Pixel Sensitivity.");
                return;
            }

            else if (!int.TryParse(txbMinChipArea.Text, out m_SettingMinChipArea))
            {
                // The chip limits from here on are whole numbers. A decimal entry such as 10.5
                // fails with the integer message rather than being rounded.
                MessageBox.Show("Please enter an integer for Chip Area.");
                return;
            }
            else if (!int.TryParse(txbMinChipWidth.Text, out m_SettingMinChipDepth))
            {
                // txbMinChipWidth fills m_SettingMinChipDepth. The width on screen and the depth
                // field are the same value, stored as MinChipWidthValue and converted to the
                // engine's MinChipDepth.
                MessageBox.Show("Please enter an integer for Chip Width.");
                return;
            }
            else if (!int.TryParse(txbMinChipLength.Text, out m_SettingMinChipLength))
            {
                MessageBox.Show("Please enter an integer for Chip Length.");
                return;
            }
            else if (!int.TryParse(txbMinChipAccum.Text, out m_SettingMinChipAccum))
            {
                // Accumulated Chip is stored as MinChipAccumValue and passed to the engine as a
                // plain count. Accumulated Chip Depth, parsed next, is the one converted to
                // pixels.
                MessageBox.Show("Please enter an integer for Accumulated Chip.");
                return;
            }
            else if (!int.TryParse(txbMinChipAccumDepth.Text, out m_SettingMinChipAccumDepth))
            {
                MessageBox.Show("Please enter an integer for Accumulated Chip Depth.");
                return;
            }
            else if (!int.TryParse(txbMinChipAccumComp.Text, out m_SettingMinChipAccumComp))
            {
                // The compensation must be parsed after the accumulated depth. Its range check
                // divides that depth by the pixel width to get its upper bound.
                MessageBox.Show("Please enter an integer for Accumulated Chip Compensation.");
                return;
            }
            else if (!float.TryParse(ChipOutCompensationTxtBox.Text, out m_fSettingChipOutCompensation))
            {
                MessageBox.Show("Please enter a number for Chip Out Compensation.");
                return;
            }
            else if (!float.TryParse(txbChipInCompensationLeft.Text, out m_fSettingChipInCompensationLeft))
            {
                // The Chip In ROI compensations accept fractions. Each side is only required later
                // to be zero or more, and there is no upper bound.
                MessageBox.Show("Please enter a number for Chip In ROI Compensation (Left).");
                return;
            }
            else if (!float.TryParse(txbChipInCompensationRight.Text, out m_fSettingChipInCompensationRight))
            {
                MessageBox.Show("Please enter a number for Chip In ROI Compensation (Right).");
                return;
            }
            else if (!float.TryParse(txbChipInCompensationTop.Text, out m_fSettingChipInCompensationTop))
            {
                MessageBox.Show("Please enter a number for Chip In ROI Compensation (Top).");
                return;
            }
            else if (!float.TryParse(txbChipInCompensationBtm.Text, out m_fSettingChipInCompensationBtm))
            {
                MessageBox.Show("Please enter a number for Chip In ROI Compensation (Btm).");
                return;
            }
            else if (!float.TryParse(ContamCompensationTxtBox.Text, out m_fSettingContamCompensation))
            {
                MessageBox.Show("Please enter a number for Contamination Compensation.");
                return;
            }
            else if (!int.TryParse(SetFlip90OffsetXTxtBox.Text, out m_nSettingConstantOffsetX))
            {
                MessageBox.Show("Please enter a number for Constant Offset X.");
                // A failed constant offset switches the tab control to the Flip90 page, so the
                // operator lands on the field that was rejected. The other parse failures leave
                // the current tab as it is.
                tcSetting.SelectedTab = tpSettingFlip90;
                return;
            }
            else if (!int.TryParse(SetFlip90OffsetYTxtBox.Text, out m_nSettingConstantOffsetY))
            {
                MessageBox.Show("Please enter a number for Constant Offset Y.");
                tcSetting.SelectedTab = tpSettingFlip90;
                return;
            }
            else if (!float.TryParse(txbMaxEdgeDepth.Text, out m_fSettingMaxEdgeDepth))
            {
                // Corner Chip Max Edge Depth is parsed as a float and goes straight to
                // SMPRT.fSettingMaxEdgeDepth on commit.
                MessageBox.Show("Please enter a number for Corner Chip Max Edge Depth.");
                return;
            }

            else if (!int.TryParse(InnerLengthCompensation.Text, out m_inner_length))
            {
                // The inner length compensation is an integer and the last field parsed. Once it
                // passes, every text box has been read, and the chain moves on to range checks.
                MessageBox.Show("Please enter a number for Inner Length.");
                return;
            }
            else if ((m_fSettingEmpty < SMPRT.EmptyLowerLimit) || (m_fSettingEmpty > m_fSettingScore))
            {
                // The upper bound for Empty is the Score just parsed, not a fixed limit, so Empty
                // 90 with Score 85 is rejected. Empty is tested before Score's own range, so a
                // Score that is both out of range and below Empty reports the Empty message first.
                MessageBox.Show("Empty Percentage Must be SET between " + SMPRT.EmptyLowerLimit + "% and Score Percentage.");
                return;
            }
            else if ((m_fSettingScore < SMPRT.ScoreLowerLimit) || (m_fSettingScore > SMPRT.ScoreUpperLimit))
            {
                // Both limits are in percent, as entered. The division by 100 happens only on
                // commit, so a limit of 100 accepts an entry of 100.
                MessageBox.Show("Score Percentage Must be SET between " + SMPRT.ScoreLowerLimit + "% and " + SMPRT.ScoreUpperLimit + "%.");
                return;
            }

            else if (Math.Abs(m_fSettingAngle) < SMPRT.AngleLowerLimit || Math.Abs(m_fSettingAngle) > SMPRT.AngleUpperLimit)
            {
                // The angle is compared by its absolute value, so -3 and 3 pass or fail together.
                // If AngleLowerLimit is above 0, an angle of 0 is rejected as well.
                MessageBox.Show("Die Angle Must be SET between " + SMPRT.AngleLowerLimit + "˚ and " + SMPRT.AngleUpperLimit + "˚.");
                return;
            }
            else if (Math.Abs(m_fSettingAngleShift) < 0 || Math.Abs(m_fSettingAngleShift) > 10)
            {
                // Only magnitudes above 10 are rejected, so any shift from -10 to 10 passes and is
                // stored with its sign.
                MessageBox.Show("Die Angle Shift Must be SET between 0˚ and 10˚.");
                return;
            }

            else if ((m_fSettingCrack < SMPRT.CrackLowerLimit) || (m_fSettingCrack > SMPRT.CrackUpperLimit))
            {
                // The crack area is the only crack value checked against SMPRT limits. The side
                // wall crack checks that follow only reject negatives.
                MessageBox.Show("Crack Value Must be SET between " + SMPRT.CrackLowerLimit + "um² and " + SMPRT.CrackUpperLimit + "um².");
                return;
            }
            else if(m_fSettingSideWallCrack < 0)
            {
                // Zero passes each of these side wall checks. Only a negative value stops the
                // save.
                MessageBox.Show("Side Wall Crack Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackBackSide < 0)
            {
                MessageBox.Show("Side Wall Crack (Back Side) Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackWidth < 0)
            {
                MessageBox.Show("Side Wall Crack Width Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackLength < 0)
            {
                MessageBox.Show("Side Wall Crack Length Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackLengthTopBtm < 0)
            {
                MessageBox.Show("Side Wall Crack Length Top or Bottom (Bump Side) Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackLengthLeftRight < 0)
            {
                MessageBox.Show("Side Wall Crack Length Left or Right (Bump Side) Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackLengthBackSideTopBtm < 0)
            {
                MessageBox.Show("Side Wall Crack Length Top or Bottom (Back Side) Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallCrackLengthBackSideLeftRight < 0)
            {
                MessageBox.Show("Side Wall Crack Length Left or Right (Back Side) Value Must be SET more than 0.");
                return;
            }
            else if(m_nSettingSideWallChipAccum < 0)
            {
                MessageBox.Show("Side Wall Chip Accumulated Chip Length Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallChipArea < 0)
            {
                MessageBox.Show("Side Wall Chip Area Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallChipWidth < 0)
            {
                MessageBox.Show("Side Wall Chip Width Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingSideWallChipLength < 0)
            {
                MessageBox.Show("Side Wall Chip Length Value Must be SET more than 0.");
                return;
            }
            else if(m_nSettingLeftRightSideWallChipAccum < 0)
            {
                MessageBox.Show("Side Wall Chip Accumulated Chip Length Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingLeftRightSideWallChipArea < 0)
            {
                MessageBox.Show("Side Wall Chip Area Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingLeftRightSideWallChipWidth < 0)
            {
                MessageBox.Show("Side Wall Chip Width Value Must be SET more than 0.");
                return;
            }
            else if(m_fSettingLeftRightSideWallChipLength < 0)
            {
                MessageBox.Show("Side Wall Chip Length Value Must be SET more than 0.");
                return;
            }

            else if ((m_fSettingContam < SMPRT.ContamLowerLimit) || (m_fSettingContam > SMPRT.ContamUpperLimit))
            {
                // The contamination area must lie within SMPRT.ContamLowerLimit and
                // SMPRT.ContamUpperLimit inclusive. Width and length only need to be zero or more.
                MessageBox.Show("Contam Value Must be SET between " + SMPRT.ContamLowerLimit + "um² and " + SMPRT.ContamUpperLimit + "um².");
                return;
            }
            else if(m_fSettingContamWidth < 0)
            {
                MessageBox.Show("Contam Width Value Must be more than 0.");
                return;
            }
            else if (m_fSettingContamLength < 0)
            {
                MessageBox.Show("Contam Length Value Must be more than 0.");
                return;
            }
            else if ((m_fSettingContam2nd < SMPRT.ContamLowerLimit) || (m_fSettingContam2nd > SMPRT.ContamUpperLimit))
            {
                // The second-snap area uses the same ContamLowerLimit and ContamUpperLimit as the
                // first snap, so the two snaps cannot be given different bounds here.
                MessageBox.Show("2nd Snap Contam Value Must be SET between " + SMPRT.ContamLowerLimit + "um² and " + SMPRT.ContamUpperLimit + "um².");
                return;
            }
            else if(m_fSettingContamWidth2nd < 0)
            {
                MessageBox.Show("2nd Snap Contam Width Value Must be more than 0.");
                return;
            }
            else if(m_fSettingContamLength2nd < 0)
            {
                MessageBox.Show("2nd Snap Contam Length Value Must be more than 0.");
                return;
            }

            else if (m_fSettingDieSizeTolerance < SMPRT.DieSizeToleranceLowerLimit || m_fSettingDieSizeTolerance > SMPRT.DieSizeToleranceUpperLimit)
            {
                // Max and min tolerance are checked separately against the same range. Nothing
                // compares them with each other, so a min larger than the max passes.
                MessageBox.Show("Max. Die Size Tolerance Must be SET between " + SMPRT.DieSizeToleranceLowerLimit + "um and " + SMPRT.DieSizeToleranceUpperLimit + "um.");
                return;
            }
            else if (m_fSettingMinDieSizeTolerance < SMPRT.DieSizeToleranceLowerLimit || m_fSettingMinDieSizeTolerance > SMPRT.DieSizeToleranceUpperLimit)
            {
                MessageBox.Show("Min. Die Size Tolerance Must be SET between " + SMPRT.DieSizeToleranceLowerLimit + "um and " + SMPRT.DieSizeToleranceUpperLimit + "um.");
                return;
            }
            else if ((m_nSettingIntensityDifferent < SMPRT.IntensityDifferenceLowerLimit) || (m_nSettingIntensityDifferent > SMPRT.IntensityDifferenceUpperLimit))
            {
                // Only the first-snap Intensity Difference is held to
                // SMPRT.IntensityDifferenceLowerLimit and SMPRT.IntensityDifferenceUpperLimit.
                MessageBox.Show("Intensity Difference Must be SET between " + SMPRT.IntensityDifferenceLowerLimit + " and " + SMPRT.IntensityDifferenceUpperLimit + ".");
                return;
            }
            else if (m_nSettingChipThreshold < 1 || m_nSettingChipThreshold > 254)
            {
                // Each threshold in this run passes only from 1 to 254 inclusive, so 0 and 255 are
                // both rejected, and the first one out of range is reported.
                MessageBox.Show("Chip In Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingCornerChipThreshold < 1 || m_nSettingCornerChipThreshold > 254)
            {
                MessageBox.Show("Corner Chip Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingSWTopChipThreshold < 1 || m_nSettingSWTopChipThreshold > 254)
            {
                // The four side wall thresholds are checked in top, left, right, bottom order, the
                // same order they were parsed in.
                MessageBox.Show("Top Side Wall Chip Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingSWLeftChipThreshold < 1 || m_nSettingSWLeftChipThreshold > 254)
            {
                MessageBox.Show("Left Side Wall Chip Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingSWRightChipThreshold < 1 || m_nSettingSWRightChipThreshold > 254)
            {
                MessageBox.Show("Right Side Wall Chip Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingSWBottomChipThreshold < 1 || m_nSettingSWBottomChipThreshold > 254)
            {
                MessageBox.Show("Bottom Side Wall Chip Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_nSettingChipOutThreshold < 1 || m_nSettingChipOutThreshold > 254)
            {
                MessageBox.Show("Chip Out Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_SettingMinChipArea < 1 || m_SettingMinChipArea > 100000)
            {
                // Min Chip Area passes from 1 to 100000. It is later divided by the pixel area to
                // give the engine's pixel count.
                MessageBox.Show("Min Chip Area Value Must be SET between 1 and 100000.");
                return;
            }
            else if (m_SettingMinChipDepth < 1 || m_SettingMinChipDepth > 50000)
            {
                // The depth field is checked here under the Width label. It passes from 1 to 50000
                // and is later divided by the pixel width.
                MessageBox.Show("Min Chip Width Value Must be SET between 1 and 50000.");
                return;
            }
            else if (m_SettingMinChipLength < 1 || m_SettingMinChipLength > 100)
            {
                // Min Chip Length and Accumulated Chip share the smaller 1 to 100 range. Both are
                // later passed to the engine without pixel conversion.
                MessageBox.Show("Min Chip Length Value Must be SET between 1 and 100.");
                return;
            }
            else if (m_SettingMinChipAccum < 1 || m_SettingMinChipAccum > 100)
            {
                MessageBox.Show("Accumulated Chip Value Must be SET between 1 and 100.");
                return;
            }
            else if (m_SettingMinChipAccumDepth < 1 || m_SettingMinChipAccumDepth > 50000)
            {
                // The accumulated depth must be checked before the compensation. A depth of at
                // least 1 keeps the compensation bound meaningful, because the bound is computed
                // from this value.
                MessageBox.Show("Accumulated Chip Depth Value Must be SET between 1 and 50000.");
                return;
            }
            else if (m_SettingMinChipAccumComp < 0 || m_SettingMinChipAccumComp > ((int)(m_SettingMinChipAccumDepth / m_VPPRT.Calibration.PixelWidth_um)) - 1)
            {
                // This recomputes the same bound as the condition above so it can appear in the
                // message. The int cast truncates: 9 µm over 2.5 µm pixels gives 3 pixels, so the
                // limit is 2.
                int maxcompensation = ((int)(m_SettingMinChipAccumDepth / m_VPPRT.Calibration.PixelWidth_um)) - 1;
                // This branch handles a negative bound, where the depth is under one pixel,
                // together with a positive compensation. The message states the pixel size so the
                // operator can see why the maximum is 0.
                if (maxcompensation < 0 && m_SettingMinChipAccumComp > 0)
                {
                    // Both failing branches bring ChipPanel to the front before the message, so
                    // the chip settings are on top when the operator closes the box.
                    ChipPanel.BringToFront();
                    MessageBox.Show("Pixel Value = " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000μm") + "\nThe maximum Compensation value must be less than 1 pixel from the Accumulated Chip Depth value.\nTherefore, Accumulated Chip Compensation Maximum Value is 0.\nPlease change the Accumulated Chip Compensation value.");
                    return;
                }
                else if (m_SettingMinChipAccumComp != 0)
                {
                    // A negative compensation always reaches this branch, because the first inner
                    // test needs a positive value. With depth 9 µm and 2.5 µm pixels the bound is
                    // 2, so -1 gets the 0 to 2 message. With a bound of 0 or less, the pixel
                    // message appears instead.
                    ChipPanel.BringToFront();
                    if (maxcompensation <= 0)
                    {
                        // The bound is clamped to 0 only for the message text. The same message as
                        // above applies when the bound is exactly 0.
                        maxcompensation = 0;
                        MessageBox.Show("Pixel Value = " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000μm") + "\nThe maximum Compensation value must be less than 1 pixel from the Accumulated Chip Depth value.\nTherefore, Accumulated Chip Compensation Maximum Value is 0.\nPlease change the Accumulated Chip Compensation value.");
                    }
                    else
                    {
                        // With a bound of 2 this reads "between 0 and 2". ToString("0") prints the
                        // bound as a whole number.
                        MessageBox.Show("Accumulated Chip Compensation Value Must be SET between 0 and " + maxcompensation.ToString("0"));
                    }
                    return;
                }
            }

            // This starts a new if chain rather than continuing the else-if. The compensation
            // block above can fall through without returning when the compensation is 0, and the
            // crack threshold and the offset checks below must still run in that case.
            if (m_nSettingCrackThreshold < 1 || m_nSettingCrackThreshold > 254)
            {
                // This repeats the 1 to 254 rule of the other thresholds for the crack binarize
                // value parsed earlier in the chain.
                MessageBox.Show("Crack Threshold Value Must be SET between 1 and 254.");
                return;
            }
            else if (m_fSettingChipInCompensationLeft < 0f)
            {
                // Each Chip In compensation side passes at 0 or above, so an entry of 0 for every
                // side is accepted.
                MessageBox.Show("Chip In (Left) Compensation Must be SET more than 0.");
                return;
            }
            else if (m_fSettingChipInCompensationRight < 0f)
            {
                MessageBox.Show("Chip In (Right) Compensation Must be SET more than 0.");
                return;
            }
            else if (m_fSettingChipInCompensationTop < 0f)
            {
                MessageBox.Show("Chip In (Top) Compensation Must be SET more than 0.");
                return;
            }
            else if (m_fSettingChipInCompensationBtm < 0f)
            {
                MessageBox.Show("Chip In (Btm) Compensation Must be SET more than 0.");
                return;
            }
            else if (m_fSettingCrackCompensation < 0f)
            {
                // Crack ROI Compensation passing is the last condition. Reaching the else branch
                // means every parse and range check has succeeded.
                MessageBox.Show("Crack Compensation Must be SET more than 0.");
                return;
            }
            else
            {
                //// Logging
                if (ScoreChkBox.Checked != SMPRT.IsCheckScore) 
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckScore : Change From  " + SMPRT.IsCheckScore.ToString() + " To " + ScoreChkBox.Checked.ToString());
                // Each entry has the form "name : Change From old To new" and is written only when
                // the screen value differs from SMPRT. SMPRT is not updated until every entry has
                // been written, so the old value is always the stored one.
                if (chbSubROI.Checked != SMPRT.IsCheckSubROI)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSubROI : Change From  " + SMPRT.IsCheckSubROI.ToString() + " To " + chbSubROI.Checked.ToString());
                if (AngleChkBox.Checked != SMPRT.IsCheckAngle)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckAngle : Change From  " + SMPRT.IsCheckAngle.ToString() + " To " + AngleChkBox.Checked.ToString());
                if (CrackChkBox.Checked != SMPRT.IsCheckCrack)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckCrack : Change From  " + SMPRT.IsCheckCrack.ToString() + " To " + CrackChkBox.Checked.ToString());
                if (ContamChkBox.Checked != SMPRT.IsCheckContam)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContam : Change From  " + SMPRT.IsCheckContam.ToString() + " To " + ContamChkBox.Checked.ToString());
                if (ContamAreaChkBox.Checked != SMPRT.IsCheckContamArea)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamArea : Change From  " + SMPRT.IsCheckContamArea.ToString() + " To " + ContamAreaChkBox.Checked.ToString());
                if (ContamWidthChkBox.Checked != SMPRT.IsCheckContamWidth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamWidth : Change From  " + SMPRT.IsCheckContamWidth.ToString() + " To " + ContamWidthChkBox.Checked.ToString());
                if (ContamLengthChkBox.Checked != SMPRT.IsCheckContamLength)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamLength : Change From  " + SMPRT.IsCheckContamLength.ToString() + " To " + ContamLengthChkBox.Checked.ToString());
                if (Contam2ndChkBox.Checked != SMPRT.IsCheckContam2nd)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContam2nd : Change From  " + SMPRT.IsCheckContam2nd.ToString() + " To " + Contam2ndChkBox.Checked.ToString());
                if (ContamArea2ndChkBox.Checked != SMPRT.IsCheckContamArea2nd)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamArea2nd : Change From  " + SMPRT.IsCheckContamArea2nd.ToString() + " To " + ContamArea2ndChkBox.Checked.ToString());
                if (ContamWidth2ndChkBox.Checked != SMPRT.IsCheckContamWidth2nd)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamWidth2nd : Change From  " + SMPRT.IsCheckContamWidth2nd.ToString() + " To " + ContamWidth2ndChkBox.Checked.ToString());
                if (ContamLength2ndChkBox.Checked != SMPRT.IsCheckContamLength2nd)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckContamLength2nd : Change From  " + SMPRT.IsCheckContamLength2nd.ToString() + " To " + ContamLength2ndChkBox.Checked.ToString());
                if (DieSizeChkBox.Checked != SMPRT.IsCheckDieSize)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckDieSize : Change From  " + SMPRT.IsCheckDieSize.ToString() + " To " + DieSizeChkBox.Checked.ToString());
                if (RedZoneChipChkBox.Checked != SMPRT.IsCheckRedZoneChip)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckRedZoneChip : Change From  " + SMPRT.IsCheckRedZoneChip.ToString() + " To " + RedZoneChipChkBox.Checked.ToString());
                if (IsCheckChipDepthChkBox.Checked != SMPRT.IsCheckChipWidth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckChipWidth : Change From  " + SMPRT.IsCheckChipWidth.ToString() + " To " + IsCheckChipDepthChkBox.Checked.ToString());
                if (IsCheckChipLengthChkBox.Checked != SMPRT.IsCheckChipLength)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckChipLength : Change From  " + SMPRT.IsCheckChipLength.ToString() + " To " + IsCheckChipLengthChkBox.Checked.ToString());
                if (IsCheckChipAreaChkBox.Checked != SMPRT.IsCheckChipArea)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckChipArea : Change From  " + SMPRT.IsCheckChipArea.ToString() + " To " + IsCheckChipAreaChkBox.Checked.ToString());
                if (IsCheckChipAccumChkBox.Checked != SMPRT.IsCheckChipAccum)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckChipAccum : Change From  " + SMPRT.IsCheckChipAccum.ToString() + " To " + IsCheckChipAccumChkBox.Checked.ToString());
                if (YellowZoneChipChkBox.Checked != SMPRT.IsCheckYellowZoneChip)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckYellowZoneChip : Change From  " + SMPRT.IsCheckYellowZoneChip.ToString() + " To " + YellowZoneChipChkBox.Checked.ToString());

                // Check box entries compare bool to bool. The entry text is the two values'
                // ToString, True or False.
                if (chbBump.Checked != SMPRT.IsCheckBump)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckBump : Change From  " + SMPRT.IsCheckBump.ToString() + " To " + chbBump.Checked.ToString());
                if (SideWallCrackChkBox.Checked != SMPRT.IsCheckSideWallCrack)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSideWallCrack : Change From  " + SMPRT.IsCheckSideWallCrack.ToString() + " To " + SideWallCrackChkBox.Checked.ToString());
                if (SideWallChipChkBox.Checked != SMPRT.IsCheckSideWallChip)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSideWallChip : Change From  " + SMPRT.IsCheckSideWallChip.ToString() + " To " + SideWallChipChkBox.Checked.ToString());
                if (SWAccumChipChkBox.Checked != SMPRT.IsCheckSWChipAccum)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSWChipAccum : Change From  " + SMPRT.IsCheckSWChipAccum.ToString() + " To " + SWAccumChipChkBox.Checked.ToString());
                if (SWChipAreaChkBox.Checked != SMPRT.IsCheckSWChipArea)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSWChipArea : Change From  " + SMPRT.IsCheckSWChipArea.ToString() + " To " + SWChipAreaChkBox.Checked.ToString());
                if (SWChipWidthChkBox.Checked != SMPRT.IsCheckSWChipWidth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSWChipWidth : Change From  " + SMPRT.IsCheckSWChipWidth.ToString() + " To " + SWChipWidthChkBox.Checked.ToString());
                if (SWChipLengthChkBox.Checked != SMPRT.IsCheckSWChipLength)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckSWChipLength : Change From  " + SMPRT.IsCheckSWChipLength.ToString() + " To " + SWChipLengthChkBox.Checked.ToString());
                // The edge depth check runs on a float, so any difference in representation is
                // logged as a change.
                if (m_fSettingMaxEdgeDepth != SMPRT.fSettingMaxEdgeDepth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Corner Chip Max Edge Depth: Change From  " + SMPRT.fSettingMaxEdgeDepth.ToString() + " To " + m_fSettingMaxEdgeDepth.ToString());

                // The button shows the mode that will be saved. Text "OR" while SMPRT holds AND,
                // or "AND" while it holds OR, means the mode flips, and the log entry records the
                // flip.
                if (SMPRT.bIsChipAnd)
                {
                    // When SMPRT holds AND, only the button text "OR" counts as a change. When it
                    // holds OR, only "AND" does, and the logged new value is always the negation
                    // of the stored one.
                    if (BtnChipOrAnd.Text == "OR") ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "bIsChipAnd : Change From  " + SMPRT.bIsChipAnd.ToString() + " To " + (!SMPRT.bIsChipAnd).ToString());
                }
                if (!SMPRT.bIsChipAnd)
                {
                    if (BtnChipOrAnd.Text == "AND") ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "bIsChipAnd : Change From  " + SMPRT.bIsChipAnd.ToString() + " To " + (!SMPRT.bIsChipAnd).ToString());
                }
                // The template values compared here are those of the current template only, even
                // when IsSameSettings later copies the values to every template.
                if (m_SettingMinChipDepth != SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Depth Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue.ToString() + " To " + m_SettingMinChipDepth.ToString());
                if (m_SettingMinChipLength != SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue.ToString() + " To " + m_SettingMinChipLength.ToString());
                if (m_SettingMinChipArea != SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Area Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue.ToString() + " To " + m_SettingMinChipArea.ToString());
                if (m_SettingMinChipAccum != SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Accumulated Chip Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue.ToString() + " To " + m_SettingMinChipAccum.ToString());
                if (m_SettingMinChipAccumDepth != SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Accumulated Chip Depth Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue.ToString() + " To " + m_SettingMinChipAccumDepth.ToString());
                if (m_SettingMinChipAccumComp != SMPRT.Template[SMPRT.TemplateNo].MinChipAccumCompValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Accumulated Chip Compensation Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].MinChipAccumCompValue.ToString() + " To " + m_SettingMinChipAccumComp.ToString());

                //SideWall and BackSide Algorithm
                if (m_fSettingBumpSideCoverage != SMPRT.BumpSideCoverage * 100)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Coverage : Change From  " + (SMPRT.BumpSideCoverage * 100).ToString() + " To " + m_fSettingBumpSideCoverage.ToString());
                // The coverage working fields were read from SMPRT at the top, with the overall
                // coverages scaled by 100. These comparisons scale SMPRT the same way, so both
                // sides are in the same unit.
                if (m_fSettingBumpSideWidthCoverage != SMPRT.BumpSideWidthCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Width Coverage : Change From  " + SMPRT.BumpSideWidthCoverage.ToString() + " To " + m_fSettingBumpSideWidthCoverage.ToString());
                if (m_fSettingBumpSideLengthTopBtmCoverage != SMPRT.BumpSideLengthTopBtmCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Length (T/B) Coverage : Change From  " + SMPRT.BumpSideLengthTopBtmCoverage.ToString() + " To " + m_fSettingBumpSideLengthTopBtmCoverage.ToString());
                if (m_fSettingBumpSideLengthLeftRightCoverage != SMPRT.BumpSideLengthLeftRightCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Length (L/R) Coverage : Change From  " + SMPRT.BumpSideLengthLeftRightCoverage.ToString() + " To " + m_fSettingBumpSideLengthLeftRightCoverage.ToString());

                if (m_fSettingBackSideCoverage != SMPRT.BackSideCoverage * 100)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Coverage : Change From  " + (SMPRT.BackSideCoverage * 100).ToString() + " To " + m_fSettingBackSideCoverage.ToString());
                if (m_fSettingBackSideWidthCoverage != SMPRT.BackSideWidthCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Width Coverage : Change From  " + SMPRT.BackSideWidthCoverage.ToString() + " To " + m_fSettingBackSideWidthCoverage.ToString());
                if (m_fSettingBackSideLengthTopBtmCoverage != SMPRT.BackSideLengthTopBtmCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Length (T/B) Coverage : Change From  " + SMPRT.BackSideLengthTopBtmCoverage.ToString() + " To " + m_fSettingBackSideLengthTopBtmCoverage.ToString());
                if (m_fSettingBackSideLengthLeftRightCoverage != SMPRT.BackSideLengthLeftRightCoverage)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Length (L/R) Coverage : Change From  " + SMPRT.BackSideLengthLeftRightCoverage.ToString() + " To " + m_fSettingBackSideLengthLeftRightCoverage.ToString());
                // The Chip… fields pair with BumpSideTolerance and BackSideTolerance, and the
                // plain fields pair with the PX variants. Both log entries use the same label, so
                // the log alone does not show which one changed.
                if (m_fSettingChipBumpSideTolerance != SMPRT.BumpSideTolerance)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Tolerance : Change From  " + SMPRT.BumpSideTolerance.ToString() + " To " + m_fSettingChipBumpSideTolerance.ToString());
                if (m_fSettingBumpSideTolerance != SMPRT.BumpSideTolerancePX)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bump Side Tolerance : Change From  " + SMPRT.BumpSideTolerancePX.ToString() + " To " + m_fSettingBumpSideTolerance.ToString());
                if (m_fSettingChipBackSideTolerance != SMPRT.BackSideTolerance)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Tolerance : Change From  " + SMPRT.BackSideTolerance.ToString() + " To " + m_fSettingChipBackSideTolerance.ToString());
                if (m_fSettingBackSideTolerance != SMPRT.BackSideTolerancePX)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Back Side Tolerance : Change From  " + SMPRT.BackSideTolerancePX.ToString() + " To " + m_fSettingBackSideTolerance.ToString());

                if (chbUnithickness4Sides.Checked != SMPRT.IsCheckUnitThickness_4Sides)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "IsCheckUnitThickness_4Sides : Change From  " + SMPRT.IsCheckUnitThickness_4Sides.ToString() + " To " + chbUnithickness4Sides.Checked.ToString());

                // The stored fraction is scaled back to percent and rounded before comparing. A
                // stored 0.85 that scales to 84.99999 therefore matches an entered 85 and is not
                // logged as a change.
                m_fSettingTempEmpty = SMPRT.m_fEmptyScore * 100;
                if (m_fSettingEmpty != Math.Round(m_fSettingTempEmpty)) ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Empty : Change From  " + m_fSettingTempEmpty.ToString() + " To " + m_fSettingEmpty.ToString());
                m_fSettingTempScore = SMPRT.m_fPassScore * 100;
                if (m_fSettingScore != Math.Round(m_fSettingTempScore)) ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Score : Change From  " + m_fSettingTempScore.ToString() + " To " + m_fSettingScore.ToString());
                // Same rounding as Empty and Score, applied to the four-sides pass score.
                m_fSettingTempSWScore = SMPRT.m_fSWPassScore * 100;
                if (m_fSettingSWScore != Math.Round(m_fSettingTempSWScore)) ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "4 Sides Score : Change From  " + m_fSettingTempSWScore.ToString() + " To " + m_fSettingSWScore.ToString());
                // Angle and Angle Shift are stored in degrees as entered. They are compared
                // directly, without the percent rounding used for Empty and Score.
                if (m_fSettingAngle != SMPRT.m_fPassAngle)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Angle : Change From  " + SMPRT.m_fPassAngle.ToString() + " To " + m_fSettingAngle.ToString());
                if (m_fSettingAngleShift != SMPRT.m_fPassAngleShift)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Angle Shift: Change From  " + SMPRT.m_fPassAngleShift.ToString() + " To " + m_fSettingAngleShift.ToString());
                // Crack, side wall, contamination, threshold and intensity values are compared
                // with the current template, because the commit writes them there even when
                // IsSameSettings also copies them elsewhere.
                if (m_fSettingCrack != SMPRT.Template[SMPRT.TemplateNo].CrackValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Crack Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].CrackValue.ToString() + " To " + m_fSettingCrack.ToString());
                // Like the other side wall entries, this compares the working field with the same
                // template property it was loaded from at the start of the method.
                if (m_fSettingSideWallCrack != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue.ToString() + " To " + m_fSettingSideWallCrack.ToString());
                if (m_fSettingSideWallCrackLength != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue.ToString() + " To " + m_fSettingSideWallCrackLength.ToString());
                if (m_fSettingSideWallCrackBackSide != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackBackSideValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Value (Back Side) : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackBackSideValue.ToString() + " To " + m_fSettingSideWallCrackBackSide.ToString());
                if (m_fSettingSideWallCrackWidth != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue.ToString() + " To " + m_fSettingSideWallCrackWidth.ToString());
                if (m_fSettingSideWallCrackLengthTopBtm != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthTopBtmValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Length Top or Bottom Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthTopBtmValue.ToString() + " To " + m_fSettingSideWallCrackLengthTopBtm.ToString());
                if (m_fSettingSideWallCrackLengthLeftRight != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthLeftRightValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Length Left ot Right Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthLeftRightValue.ToString() + " To " + m_fSettingSideWallCrackLengthLeftRight.ToString());
                if (m_fSettingSideWallCrackLengthBackSideTopBtm != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideTopBtmValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Length Value Top or Bottom (Back Side) : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideTopBtmValue.ToString() + " To " + m_fSettingSideWallCrackLengthBackSideTopBtm.ToString());
                if (m_fSettingSideWallCrackLengthBackSideLeftRight != SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideLeftRightValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Crack Length Left or Right Value (Back Side) : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideLeftRightValue.ToString() + " To " + m_fSettingSideWallCrackLengthBackSideLeftRight.ToString());
                if (m_nSettingSideWallChipAccum != SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Accumulated Chip Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum.ToString() + " To " + m_nSettingSideWallChipAccum.ToString());
                if (m_fSettingSideWallChipArea != SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Area Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea.ToString() + " To " + m_fSettingSideWallChipArea.ToString());
                if (m_fSettingSideWallChipWidth != SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth.ToString() + " To " + m_fSettingSideWallChipWidth.ToString());
                if (m_fSettingSideWallChipLength != SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength.ToString() + " To " + m_fSettingSideWallChipLength.ToString());
                if (m_nSettingLeftRightSideWallChipAccum != SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAccum)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAccum.ToString() + " To " + m_nSettingLeftRightSideWallChipAccum.ToString());
                if (m_fSettingLeftRightSideWallChipArea != SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Area Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea.ToString() + " To " + m_fSettingLeftRightSideWallChipArea.ToString());
                if (m_fSettingLeftRightSideWallChipWidth != SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth.ToString() + " To " + m_fSettingLeftRightSideWallChipWidth.ToString());
                if (m_fSettingLeftRightSideWallChipLength != SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Side Wall Chip Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength.ToString() + " To " + m_fSettingLeftRightSideWallChipLength.ToString());
                // Contamination area, width and length are logged for each snap in the same order
                // they were parsed: first snap, then second snap.
                if (m_fSettingContam != SMPRT.Template[SMPRT.TemplateNo].ContamValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Contam Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ContamValue.ToString() + " To " + m_fSettingContam.ToString());
                if (m_fSettingContamWidth != SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Contam Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue.ToString() + " To " + m_fSettingContamWidth.ToString());
                if (m_fSettingContamLength != SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Contam Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue.ToString() + " To " + m_fSettingContamLength.ToString());
                if (m_fSettingContam2nd != SMPRT.Template[SMPRT.TemplateNo].Contam2ndValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "2nd Snap Contam Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].Contam2ndValue.ToString() + " To " + m_fSettingContam2nd.ToString());
                if (m_fSettingContamWidth2nd != SMPRT.Template[SMPRT.TemplateNo].ContamWidth2ndValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "2nd Snap Contam Width Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ContamWidth2ndValue.ToString() + " To " + m_fSettingContamWidth2nd.ToString());
                if (m_fSettingContamLength2nd != SMPRT.Template[SMPRT.TemplateNo].ContamLength2ndValue)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "2nd Snap Contam Length Value : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ContamLength2ndValue.ToString() + " To " + m_fSettingContamLength2nd.ToString());
                // Die size tolerances, chip compensations, constant offsets and thickness are
                // stored on SMPRT itself rather than on a template, so their comparisons do not
                // depend on TemplateNo.
                if (m_fSettingDieSizeTolerance != SMPRT.m_fMaxDieSizeTolerance)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Max. Die Size Tolerance : Change From  " + SMPRT.m_fMaxDieSizeTolerance.ToString() + " To " + m_fSettingDieSizeTolerance.ToString());
                if (m_fSettingMinDieSizeTolerance != SMPRT.m_fMinDieSizeTolerance)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Min. Die Size Tolerance : Change From  " + SMPRT.m_fMinDieSizeTolerance.ToString() + " To " + m_fSettingMinDieSizeTolerance.ToString());
                // The threshold entries compare ints, so an entry appears only when the whole
                // number actually changes.
                if (m_nSettingChipThreshold != SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold.ToString() + " To " + m_nSettingChipThreshold.ToString());
                if (m_nSettingCornerChipThreshold != SMPRT.Template[SMPRT.TemplateNo].CornerChipThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Corner Chip Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].CornerChipThreshold.ToString() + " To " + m_nSettingCornerChipThreshold.ToString());
                if (m_nSettingWhiteChipThreshold != SMPRT.Template[SMPRT.TemplateNo].WhiteChipInThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "White Chip In Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].WhiteChipInThreshold.ToString() + " To " + m_nSettingWhiteChipThreshold.ToString());
                if (m_nSettingSWTopChipThreshold != SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Top Side Wall Chip Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold.ToString() + " To " + m_nSettingSWTopChipThreshold.ToString());
                if (m_nSettingSWLeftChipThreshold != SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Left Side Wall Chip Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold.ToString() + " To " + m_nSettingSWLeftChipThreshold.ToString());
                if (m_nSettingSWRightChipThreshold != SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Right Side Wall Chip Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold.ToString() + " To " + m_nSettingSWRightChipThreshold.ToString());
                if (m_nSettingSWBottomChipThreshold != SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Bottom Side Wall Chip Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold.ToString() + " To " + m_nSettingSWBottomChipThreshold.ToString());
                if (m_nSettingChipOutThreshold != SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip Out Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold.ToString() + " To " + m_nSettingChipOutThreshold.ToString());
                if (m_nSettingCrackThreshold != SMPRT.Template[SMPRT.TemplateNo].CrackThreshold)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Crack Threshold : Change From  " + SMPRT.Template[SMPRT.TemplateNo].CrackThreshold.ToString() + " To " + m_nSettingCrackThreshold.ToString());
                // Pixel Sensitivity is compared as a float, so 1 and 1.0 are equal, while any
                // change in the entered digits is logged.
                if (m_fSettingPixelSensitivity != SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Pixel Sensitivity : Change From  " + SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity.ToString() + " To " + m_fSettingPixelSensitivity.ToString());
                if (m_nSettingIntensityDifferent != SMPRT.Template[SMPRT.TemplateNo].IntensityDifference)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Intensity Difference : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IntensityDifference.ToString() + " To " + m_nSettingIntensityDifferent.ToString());
                if (m_nSettingIntensityDifferent2nd != SMPRT.Template[SMPRT.TemplateNo].IntensityDifference2nd)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "2nd Snap Intensity Difference : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IntensityDifference2nd.ToString() + " To " + m_nSettingIntensityDifferent2nd.ToString());
                // Chip Out Compensation is logged under that name but compared with
                // SMPRT.YellowChipCompensation, the property the commit writes it to.
                if (m_fSettingChipOutCompensation != SMPRT.YellowChipCompensation)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip Out Compensation : Change From  " + SMPRT.YellowChipCompensation.ToString() + " To " + m_fSettingChipOutCompensation.ToString());
                if (m_fSettingChipInCompensationLeft != SMPRT.fChipInROICompensationLeft)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In ROI Compensation(Left) : Change From  " + SMPRT.fChipInROICompensationLeft.ToString() + " To " + m_fSettingChipInCompensationLeft.ToString());
                if (m_fSettingChipInCompensationRight != SMPRT.fChipInROICompensationRight)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In ROI Compensation(Right) : Change From  " + SMPRT.fChipInROICompensationRight.ToString() + " To " + m_fSettingChipInCompensationRight.ToString());
                if (m_fSettingChipInCompensationTop != SMPRT.fChipInROICompensationTop)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In ROI Compensation(Top) : Change From  " + SMPRT.fChipInROICompensationTop.ToString() + " To " + m_fSettingChipInCompensationTop.ToString());
                if (m_fSettingChipInCompensationBtm != SMPRT.fChipInROICompensationBtm)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Chip In ROI Compensation(Bottom) : Change From  " + SMPRT.fChipInROICompensationBtm.ToString() + " To " + m_fSettingChipInCompensationBtm.ToString());
                if (m_fSettingContamCompensation != SMPRT.ContamCompensation)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Contamination Compensation : Change From  " + SMPRT.ContamCompensation.ToString() + " To " + m_fSettingContamCompensation.ToString());
                // The constant offsets are ints on both sides, so these comparisons are exact.
                if (m_nSettingConstantOffsetX != SMPRT.nConstantOffsetX)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Constant Offset X : Change From  " + SMPRT.nConstantOffsetX.ToString() + " To " + m_nSettingConstantOffsetX.ToString());
                if (m_nSettingConstantOffsetY != SMPRT.nConstantOffsetY)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Constant Offset Y : Change From  " + SMPRT.nConstantOffsetY.ToString() + " To " + m_nSettingConstantOffsetY.ToString());
                if (m_nSettingMinThickness != SMPRT.MinThickness)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "MinThickness : Change From  " + SMPRT.MinThickness.ToString() + " To " + m_nSettingMinThickness.ToString());
                if (m_nSettingMaxThickness != SMPRT.MaxThickness)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "MaxThickness : Change From  " + SMPRT.MaxThickness.ToString() + " To " + m_nSettingMaxThickness.ToString());
                if (m_nSettingThicknessDiff != SMPRT.ThicknessDifference)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "ThicknessDifference : Change From  " + SMPRT.ThicknessDifference.ToString() + " To " + m_nSettingThicknessDiff.ToString());
                if (m_nSettingThicknessPartitionNo != SMPRT.nSideWallThicknessPartition)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "ThicknessPartition : Change From  " + SMPRT.nSideWallThicknessPartition.ToString() + " To " + m_nSettingThicknessPartitionNo.ToString());
                // m_nSettingMissingBumpThres is not parsed in this method. Both this comparison
                // and the commit use whatever that field holds when the save starts.
                if (m_nSettingMissingBumpThres != SMPRT.nMissingBumpThres)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Missing Bump Threshold : Change From  " + SMPRT.nMissingBumpThres.ToString() + " To " + m_nSettingMissingBumpThres.ToString());
                if (m_fSettingCrackCompensation != SMPRT.CrackROICompensation)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Crack ROI Compensation : Change From  " + SMPRT.CrackROICompensation.ToString() + " To " + m_fSettingCrackCompensation.ToString());
                if (OffsetChkBox.Checked != SMPRT.IsCheckOffset)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Offset Check : Change From  " + SMPRT.IsCheckOffset.ToString() + " To " + OffsetChkBox.Checked.ToString());
                // Each offset axis is logged on its own line, after the Offset Check flag, so a
                // change to X alone writes one entry.
                if (m_fOffsetX != SMPRT.m_fOffsetX)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "OffsetX : Change From  " + SMPRT.m_fOffsetX.ToString() + " To " + m_fOffsetX.ToString());
                if (m_fOffsetY != SMPRT.m_fOffsetY)
                    ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "OffsetY : Change From  " + SMPRT.m_fOffsetY.ToString() + " To " + m_fOffsetY.ToString());
                // This entry is written on every successful save, whether or not anything changed.
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Recipe " + SMMain.r_Recipe + " Saved.");

                // From here on the validated values replace those in SMPRT. This happens only
                // after every check above has passed.
                SMPRT.IsCheckOffset = OffsetChkBox.Checked;
                SMPRT.m_fOffsetX = m_fOffsetX;
                SMPRT.m_fOffsetY = m_fOffsetY;
                // The inner length check box is stored as IsCheckChipInnerLength. The compensation
                // value parsed from InnerLengthCompensation is stored further down.
                SMPRT.IsCheckChipInnerLength = InnerLengthChkBox.Checked;

                SMPRT.IsEnableSideWallBackSide = EnableBackSideChkBx.Checked;

                // Each flag is taken straight from its check box. At the end of the save, the
                // engine copies a subset of these flags from SMPRT rather than from the boxes.
                SMPRT.IsCheckAngle = AngleChkBox.Checked;
                SMPRT.IsCheckScore = ScoreChkBox.Checked;
                SMPRT.IsCheckSubROI = chbSubROI.Checked;
                SMPRT.IsCheckRedZoneChip = RedZoneChipChkBox.Checked;
                SMPRT.IsCheckChipLength = IsCheckChipLengthChkBox.Checked;
                SMPRT.IsCheckChipArea = IsCheckChipAreaChkBox.Checked;
                SMPRT.IsCheckChipAccum = IsCheckChipAccumChkBox.Checked;
                SMPRT.IsCheckChipWidth = IsCheckChipDepthChkBox.Checked;
                SMPRT.IsCheckYellowZoneChip = YellowZoneChipChkBox.Checked;
                SMPRT.IsCheckBump = chbBump.Checked;
                SMPRT.IsCheckCrack = CrackChkBox.Checked;
                SMPRT.IsCheckSideWallCrack = SideWallCrackChkBox.Checked;
                SMPRT.IsCheckContam = ContamChkBox.Checked;
                SMPRT.IsCheckContamArea = ContamAreaChkBox.Checked;
                SMPRT.IsCheckContamWidth = ContamWidthChkBox.Checked;
                SMPRT.IsCheckContamLength = ContamLengthChkBox.Checked;
                SMPRT.IsCheckContam2nd = Contam2ndChkBox.Checked;
                SMPRT.IsCheckContamArea2nd = ContamArea2ndChkBox.Checked;
                SMPRT.IsCheckContamWidth2nd = ContamWidth2ndChkBox.Checked;
                SMPRT.IsCheckContamLength2nd = ContamLength2ndChkBox.Checked;
                SMPRT.IsCheckDieSize = DieSizeChkBox.Checked;

                // Empty, Score and the four-sides score are entered as percent and stored as
                // fractions. An entry of 85 is stored as 0.85.
                SMPRT.m_fEmptyScore = m_fSettingEmpty / 100;
                // Angle and Angle Shift go into SMPRT as entered, while the scores on either side
                // of them are divided by 100.
                SMPRT.m_fPassAngle = m_fSettingAngle;
                SMPRT.m_fPassAngleShift = m_fSettingAngleShift;
                SMPRT.m_fPassScore = m_fSettingScore / 100;
                SMPRT.m_fSWPassScore = m_fSettingSWScore / 100;

                SMPRT.m_fMaxDieSizeTolerance = m_fSettingDieSizeTolerance;
                SMPRT.m_fMinDieSizeTolerance = m_fSettingMinDieSizeTolerance;

                // Chip Out Compensation is kept under the SMPRT name YellowChipCompensation, and
                // Contamination Compensation under ContamCompensation. Both are single recipe-wide
                // floats.
                SMPRT.YellowChipCompensation = m_fSettingChipOutCompensation;
                SMPRT.ContamCompensation = m_fSettingContamCompensation;

                // The crack compensation and the four Chip In ROI compensations are stored as
                // parsed. Each one was already required to be zero or more.
                SMPRT.CrackROICompensation = m_fSettingCrackCompensation;
                SMPRT.fChipInROICompensationLeft = m_fSettingChipInCompensationLeft;
                SMPRT.fChipInROICompensationRight = m_fSettingChipInCompensationRight;
                SMPRT.fChipInROICompensationTop = m_fSettingChipInCompensationTop;
                SMPRT.fChipInROICompensationBtm = m_fSettingChipInCompensationBtm;

                SMPRT.nConstantOffsetX = m_nSettingConstantOffsetX;
                SMPRT.nConstantOffsetY = m_nSettingConstantOffsetY;
                // The thickness values and the side wall thickness partition were loaded from
                // SMPRT at the top and are not parsed here, so these assignments put back the
                // loaded values.
                SMPRT.MinThickness = m_nSettingMinThickness;
                SMPRT.MaxThickness = m_nSettingMaxThickness;
                SMPRT.ThicknessDifference = m_nSettingThicknessDiff;
                SMPRT.nSideWallThicknessPartition = m_nSettingThicknessPartitionNo;
                SMPRT.nMissingBumpThres = m_nSettingMissingBumpThres;
                // Unit, bump side and back side coverage are divided by 100. The width and length
                // coverages are stored as entered.
                SMPRT.UnitCoverage = m_fSettingUnitCoverage / 100;
                // The width and length coverages are written back in the same unit they were
                // loaded in, with no scaling.
                SMPRT.BumpSideWidthCoverage = m_fSettingBumpSideWidthCoverage;
                SMPRT.BumpSideLengthTopBtmCoverage = m_fSettingBumpSideLengthTopBtmCoverage;
                SMPRT.BumpSideLengthLeftRightCoverage = m_fSettingBumpSideLengthLeftRightCoverage;
                SMPRT.BackSideWidthCoverage = m_fSettingBackSideWidthCoverage;
                SMPRT.BackSideLengthTopBtmCoverage = m_fSettingBackSideLengthTopBtmCoverage;
                SMPRT.BackSideLengthLeftRightCoverage = m_fSettingBackSideLengthLeftRightCoverage;
                SMPRT.BumpSideCoverage = m_fSettingBumpSideCoverage / 100;
                SMPRT.BackSideCoverage = m_fSettingBackSideCoverage / 100;
                // The PX tolerances and the plain tolerances are written back to the same SMPRT
                // properties they were loaded from at the start.
                SMPRT.BumpSideTolerancePX = m_fSettingBumpSideTolerance;
                SMPRT.BackSideTolerancePX = m_fSettingBackSideTolerance;
                SMPRT.BumpSideTolerance = m_fSettingChipBumpSideTolerance;
                SMPRT.BackSideTolerance = m_fSettingChipBackSideTolerance;

                // The max edge depth is a single recipe-wide float. It is not per template, so
                // IsSameSettings does not affect it.
                SMPRT.fSettingMaxEdgeDepth = m_fSettingMaxEdgeDepth;

                // The inner length compensation comes from the int parsed from
                // InnerLengthCompensation. m_inner_length_depth is not parsed in this method and
                // is stored as the field already holds it.
                SMPRT.m_inner_length_compensation = m_inner_length;
                SMPRT.m_inner_length_depth = m_inner_length_depth;

                // Index 0 means black chips and index 1 means white chips. Index 2 sets only
                // IsBlackWhiteChip, so IsBlackChip keeps whatever value it had before. Any other
                // index leaves both flags unchanged.
                if (ChipColorComboBox.SelectedIndex == 0)
                {
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackChip = true;
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackWhiteChip = false;
                }
                else if (ChipColorComboBox.SelectedIndex == 1)
                {
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackChip = false;
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackWhiteChip = false;
                }
                else if (ChipColorComboBox.SelectedIndex == 2)
                {
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackWhiteChip = true;
                }

                // Only indexes 0 and 1 change IsBlackChipOut. Any other selection keeps the
                // previous value.
                if (ChipOutCombo.SelectedIndex == 0)
                {
                    // Chip Out colour is stored on the current template first. When IsSameSettings
                    // is on, the loop below then copies it to every template.
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackChipOut = true;
                }
                else if (ChipOutCombo.SelectedIndex == 1)
                {
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackChipOut = false;
                }

                // Every index other than 0, including no selection (-1), stores a white side wall
                // chip.
                if (SWChipColorCB.SelectedIndex == 0)
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip = true;
                else
                    SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip = false;


                // save to same setting
                if (SMMain.IsSameSettings)
                {
                    // j runs from 0 to TemplateCount - 1, and every template is overwritten with
                    // the working values, the current one included. A TemplateCount of 0 writes
                    // nothing. IsBlackWhiteChip is not copied, so each template keeps its own
                    // setting for it.
                    for (int j = 0; j < SMPRT.TemplateCount; j++)
                    {
                        SMPRT.Template[j].CrackValue = m_fSettingCrack;
                        SMPRT.Template[j].SideWallCrackValue = m_fSettingSideWallCrack;
                        SMPRT.Template[j].SideWallCrackBackSideValue = m_fSettingSideWallCrackBackSide;
                        SMPRT.Template[j].SideWallCrackWidthValue = m_fSettingSideWallCrackWidth;
                        SMPRT.Template[j].SideWallCrackLengthValue = m_fSettingSideWallCrackLength;
                        SMPRT.Template[j].SideWallCrackLengthTopBtmValue = m_fSettingSideWallCrackLengthTopBtm;
                        SMPRT.Template[j].SideWallCrackLengthLeftRightValue = m_fSettingSideWallCrackLengthLeftRight;
                        SMPRT.Template[j].SideWallCrackLengthBackSideTopBtmValue = m_fSettingSideWallCrackLengthBackSideTopBtm;
                        SMPRT.Template[j].SideWallCrackLengthBackSideLeftRightValue = m_fSettingSideWallCrackLengthBackSideLeftRight;
                        SMPRT.Template[j].SideWallChipAccum = m_nSettingSideWallChipAccum;
                        SMPRT.Template[j].SideWallChipArea = m_fSettingSideWallChipArea;
                        SMPRT.Template[j].SideWallChipWidth = m_fSettingSideWallChipWidth;
                        SMPRT.Template[j].SideWallChipLength = m_fSettingSideWallChipLength;
                        SMPRT.Template[j].SideWallAdvanceChipAccum = m_nSettingLeftRightSideWallChipAccum;
                        SMPRT.Template[j].SideWallAdvanceChipArea = m_fSettingLeftRightSideWallChipArea;
                        SMPRT.Template[j].SideWallAdvanceChipWidth = m_fSettingLeftRightSideWallChipWidth;
                        SMPRT.Template[j].SideWallAdvanceChipLength = m_fSettingLeftRightSideWallChipLength;
                        SMPRT.Template[j].ContamValue = m_fSettingContam;
                        SMPRT.Template[j].ContamWidthValue = m_fSettingContamWidth;
                        SMPRT.Template[j].ContamLengthValue = m_fSettingContamLength;
                        SMPRT.Template[j].Contam2ndValue = m_fSettingContam2nd;
                        SMPRT.Template[j].ContamWidth2ndValue = m_fSettingContamWidth2nd;
                        SMPRT.Template[j].ContamLength2ndValue = m_fSettingContamLength2nd;
                        SMPRT.Template[j].CornerChipThreshold = m_nSettingCornerChipThreshold;
                        SMPRT.Template[j].ChipInThreshold = m_nSettingChipThreshold;
                        SMPRT.Template[j].WhiteChipInThreshold = m_nSettingWhiteChipThreshold;
                        SMPRT.Template[j].SWTopChipThreshold = m_nSettingSWTopChipThreshold;
                        SMPRT.Template[j].SWLeftChipThreshold = m_nSettingSWLeftChipThreshold;
                        SMPRT.Template[j].SWRightChipThreshold = m_nSettingSWRightChipThreshold;
                        SMPRT.Template[j].SWBottomChipThreshold = m_nSettingSWBottomChipThreshold;
                        SMPRT.Template[j].ChipOutThreshold = m_nSettingChipOutThreshold;
                        SMPRT.Template[j].CrackThreshold = m_nSettingCrackThreshold;
                        SMPRT.Template[j].IntensityDifference = m_nSettingIntensityDifferent;
                        SMPRT.Template[j].IntensityDifference2nd = m_nSettingIntensityDifferent2nd;
                        SMPRT.Template[j].PixelSensitivity = m_fSettingPixelSensitivity;
                        SMPRT.Template[j].MinChipAreaValue = m_SettingMinChipArea;
                        SMPRT.Template[j].MinChipWidthValue = m_SettingMinChipDepth;
                        SMPRT.Template[j].MinChipLengthValue = m_SettingMinChipLength;
                        SMPRT.Template[j].MinChipAccumValue = m_SettingMinChipAccum;
                        SMPRT.Template[j].MinChipAccumDepthValue = m_SettingMinChipAccumDepth;
                        SMPRT.Template[j].MinChipAccumCompValue = m_SettingMinChipAccumComp;
                        // The three colour flags were set on the current template just above. When
                        // j reaches TemplateNo, that template is rewritten with its own values, so
                        // every template receives the same flags.
                        SMPRT.Template[j].IsBlackChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackChip;
                        SMPRT.Template[j].IsBlackSWChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;
                        SMPRT.Template[j].IsBlackChipOut = SMPRT.Template[SMPRT.TemplateNo].IsBlackChipOut;
                    }
                }
                else
                {
                    // Without IsSameSettings, only the current template changes. Its colour flags
                    // were already set above, so this branch copies just the numeric limits and
                    // thresholds.
                    SMPRT.Template[SMPRT.TemplateNo].CrackValue = m_fSettingCrack;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue = m_fSettingSideWallCrack;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackBackSideValue = m_fSettingSideWallCrackBackSide;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue = m_fSettingSideWallCrackWidth;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue = m_fSettingSideWallCrackLength;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthTopBtmValue = m_fSettingSideWallCrackLengthTopBtm;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthLeftRightValue = m_fSettingSideWallCrackLengthLeftRight;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideTopBtmValue = m_fSettingSideWallCrackLengthBackSideTopBtm;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthBackSideLeftRightValue = m_fSettingSideWallCrackLengthBackSideLeftRight;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum = m_nSettingSideWallChipAccum;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea = m_fSettingSideWallChipArea;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth = m_fSettingSideWallChipWidth;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength = m_fSettingSideWallChipLength;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAccum = m_nSettingLeftRightSideWallChipAccum;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea = m_fSettingLeftRightSideWallChipArea;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth = m_fSettingLeftRightSideWallChipWidth;
                    SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength = m_fSettingLeftRightSideWallChipLength;
                    SMPRT.Template[SMPRT.TemplateNo].ContamValue = m_fSettingContam;
                    SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue = m_fSettingContamWidth;
                    SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue = m_fSettingContamLength;
                    SMPRT.Template[SMPRT.TemplateNo].Contam2ndValue = m_fSettingContam2nd;
                    SMPRT.Template[SMPRT.TemplateNo].ContamWidth2ndValue = m_fSettingContamWidth2nd;
                    SMPRT.Template[SMPRT.TemplateNo].ContamLength2ndValue = m_fSettingContamLength2nd;
                    SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold = m_nSettingChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].CornerChipThreshold = m_nSettingCornerChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].WhiteChipInThreshold = m_nSettingWhiteChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold = m_nSettingSWTopChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold = m_nSettingSWLeftChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold = m_nSettingSWRightChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold = m_nSettingSWBottomChipThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold = m_nSettingChipOutThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].CrackThreshold = m_nSettingCrackThreshold;
                    SMPRT.Template[SMPRT.TemplateNo].IntensityDifference = m_nSettingIntensityDifferent;
                    SMPRT.Template[SMPRT.TemplateNo].IntensityDifference2nd = m_nSettingIntensityDifferent2nd;
                    SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity = m_fSettingPixelSensitivity;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue = m_SettingMinChipArea;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue = m_SettingMinChipDepth;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue = m_SettingMinChipLength;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue = m_SettingMinChipAccum;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue = m_SettingMinChipAccumDepth;
                    SMPRT.Template[SMPRT.TemplateNo].MinChipAccumCompValue = m_SettingMinChipAccumComp;

                }
                // The button text is the only source of the AND/OR mode. Any text other than "AND"
                // stores OR.
                if (BtnChipOrAnd.Text == "AND") SMPRT.bIsChipAnd = true;
                else SMPRT.bIsChipAnd = false;

                // Only one side wall form is saved, chosen by the auto-threshold mode. Either form
                // may not have been created yet, and then it is skipped.
                if (!SMMain.IsInspectChipWithAutoThreshold)
                {
                  // The side wall form saves before the recipe files are written. Whatever it
                  // changes is in place when WriteVisionRecipeXML and WriteTemplateRecipeXML run.
                  if (m_side_wall_setting != null) 
                      m_side_wall_setting.SaveSetting();
                }
                else
                {
                  if (m_side_wall_auto_setting != null) 
                      m_side_wall_auto_setting.SaveSetting();
                }

                // The recipe files are written only after SMPRT and the templates hold the new
                // values, so the files reflect this save.
                RecipeFile.WriteVisionRecipeXML();
                // Both recipe files are written on every successful save, even when no value
                // changed and no change entry was logged.
                RecipeFile.WriteTemplateRecipeXML(VisionCode.PRT);

                // The recipe is sent to the server only when SECS/GEM is on, and only after the
                // local files have been written.
                if (SMMain.r_IsSECSGEMON)
                    RecipeFile.WriteToServer();

                // The engine receives its values from SMPRT and the current template, not from the
                // screen fields. This keeps it in step with what was just stored.
                m_VPPRT.IsChipAnd = SMPRT.bIsChipAnd;
                // IsCheckElongation is forwarded from SMPRT even though this save does not set it
                // from the screen, so the engine receives the recipe's existing value.
                m_VPPRT.IsCheckCrack = SMPRT.IsCheckCrack;
                m_VPPRT.IsCheckSideWallCrack = SMPRT.IsCheckSideWallCrack;
                m_VPPRT.IsCheckElongation = SMPRT.IsCheckElongation;
                m_VPPRT.IsCheckSideWallChip = SMPRT.IsCheckSideWallChip;
                m_VPPRT.IsCheckContam = SMPRT.IsCheckContam;
                m_VPPRT.IsCheckContam2nd = SMPRT.IsCheckContam2nd;
                m_VPPRT.IsCheckRedZoneChip = SMPRT.IsCheckRedZoneChip;
                m_VPPRT.IsCheckChipLength = SMPRT.IsCheckChipLength;
                m_VPPRT.IsCheckChipArea = SMPRT.IsCheckChipArea;
                m_VPPRT.IsCheckChipAccum = SMPRT.IsCheckChipAccum;
                m_VPPRT.IsCheckChipWidth = SMPRT.IsCheckChipWidth;
                m_VPPRT.IsCheckYellowZoneChip = SMPRT.IsCheckYellowZoneChip;
                m_VPPRT.IsCheckSubROI = SMPRT.IsCheckSubROI;
                // The per-template engine values come from the current template. With
                // IsSameSettings on, every template holds the same copied values, so TemplateNo
                // only matters for values the loop does not copy.
                m_VPPRT.ChipThreshold = SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold;
                m_VPPRT.WhiteChipThreshold = SMPRT.Template[SMPRT.TemplateNo].WhiteChipInThreshold;
                // IsBlackWhiteChip is set only on the current template, by the chip colour combo,
                // and the engine reads it from there.
                m_VPPRT.IsBlackWhiteChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackWhiteChip;
                m_VPPRT.SWTopChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold;
                m_VPPRT.SWLeftChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold;
                m_VPPRT.SWRightChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold;
                m_VPPRT.SWBottomChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold;
                m_VPPRT.CrackThreshold = SMPRT.Template[SMPRT.TemplateNo].CrackThreshold;
                m_VPPRT.IsBlackChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackChip;
                m_VPPRT.IsBlackSWChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;
                m_VPPRT.IntensityDifference = SMPRT.Template[SMPRT.TemplateNo].IntensityDifference;
                m_VPPRT.IntensityDifference2nd = SMPRT.Template[SMPRT.TemplateNo].IntensityDifference2nd;
                m_VPPRT.IsBlackChipOut = SMPRT.Template[SMPRT.TemplateNo].IsBlackChipOut;
                // SWFilterSize and SWFilterSensitivity are not edited in this method. They are
                // forwarded from the current template as stored.
                m_VPPRT.SWFilterSize = SMPRT.Template[SMPRT.TemplateNo].SWFilterSize;
                m_VPPRT.SWFilterSensitivity = SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity;
                // The MinReal… values carry the limits as entered, in µm and µm². The MinChip…
                // values below carry the pixel-converted counts the engine uses alongside them.
                m_VPPRT.MinRealChipArea = SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue;
                m_VPPRT.MinRealChipWidth = SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue;
                m_VPPRT.MinRealChipLength = SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue;

                // The area limit is converted from µm² to pixels using both pixel dimensions and
                // truncated. For example, 100 µm² with 2 × 2.5 µm pixels gives 20 pixels.
                m_VPPRT.MinChipArea = (int)(SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue / (m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um));
                // The depth limits are converted to pixels along the pixel width only and
                // truncated. For example, 10 µm with 3 µm pixels gives 3.
                m_VPPRT.MinChipDepth = (int)(SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue / m_VPPRT.Calibration.PixelWidth_um);
                // Length, accumulation and compensation are passed to the engine as entered,
                // without pixel conversion.
                m_VPPRT.MinChipLength = (int)SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue;
                m_VPPRT.MinChipAccum = (int)SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue;
                // Unlike the accumulated count above, the accumulated depth is divided by the
                // pixel width and truncated, the same conversion used for MinChipDepth. For
                // example, 9 µm over 2.5 µm pixels gives 3.
                m_VPPRT.MinChipAccumDepth = (int)(SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue / m_VPPRT.Calibration.PixelWidth_um);
                // The compensation was bounded earlier against the pixel count of the accumulated
                // depth minus one. It is passed without conversion and stays below
                // MinChipAccumDepth, for example at most 2 when the depth is 3.
                m_VPPRT.MinChipAccumComp = SMPRT.Template[SMPRT.TemplateNo].MinChipAccumCompValue;

                m_VPPRT.IsChipAnd = SMPRT.bIsChipAnd;

                // The sub-ROI buttons follow the saved flag, so they appear or disappear as soon
                // as the save completes.
                if (SMPRT.IsCheckSubROI == true)
                {
                    btnSubROIs.Visible = true;
                    btnSettingSubROIs.Visible = true;
                }
                else
                {
                    btnSubROIs.Visible = false;
                    btnSettingSubROIs.Visible = false;
                }

                // The bump setting and BGA result buttons follow the saved bump flag.
                if (SMPRT.IsCheckBump == true)
                {
                    btnBumpSetting.Visible = true;
                    btnBGAResult.Visible = true;
                }
                else
                {
                    btnBumpSetting.Visible = false;
                    btnBGAResult.Visible = false;
                }

                // While ACSAS is on, bump inspection is forced back on. The forced flag is set in
                // SMPRT only, after the recipe files were written with the operator's choice. This
                // path returns without calling UpdateParameter or SetOfflineMode, and the bump
                // buttons keep the visibility set just above.
                if (SMPRT.IsReceiveACSASON && !SMPRT.IsCheckBump)
                {
                    MessageBox.Show("ACSAS is ON. Bump Inspection need to be ON.");
                    SMPRT.IsCheckBump = true;
                    return;
                }
                else
                {
                    // UpdateParameter and SetOfflineMode run only on a save that completes without
                    // the ACSAS override.
                    UpdateParameter();
                    SetOfflineMode();
                }
            }
        }
    }
}
