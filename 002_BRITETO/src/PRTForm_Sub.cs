/*
 * Turns the results of one vision inspection of a die into a 16-character reply packet for the
 * handler, and updates the shared result state in SMPRT. ProcessResult takes one of three paths: a
 * pick-up-head empty-pocket check that returns early, a top-side sorting inspection that runs its
 * checks in a fixed order, and side-wall checks on the views indexed 1 to 4 when the handler
 * centres the die. A failing check appends a letter to m_sbStatus, but most checks log and set
 * CurrentDieResult only while the builder is still empty, so the first failure decides the result
 * letter. The packet is "03", the result letter, an X sign and five digits, a Y sign and five
 * digits, then "Y". Any exception yields "Null" instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VisionCommon;
using BGA = VisionCommon.BGA;

namespace BRITETO
{
    public partial class PRTForm : VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Builds the reply from state the inspection run has already left behind: die info and
        /// points in m_VPPRT, bump results in m_BGA, and flags and settings in SMPRT and SMMain. It
        /// must run after that inspection for the same die, because it only reads those results. It
        /// writes CurrentDieResult, FSResult, the accumulation flags, fCrackValue and the m_str*
        /// packet fields, and any later reader of SMPRT sees these values.
        /// </summary>
        public string ProcessResult()
        {
            // Every path returns from inside this try. An exception anywhere, such as an index
            // past FSDieInfo or a Sub-ROI cell that cannot be parsed, is logged and turned into
            // the string "Null" instead of a packet.
            try
            {
                // csStatus holds the single result letter placed after "03". It starts as a space
                // and is overwritten before any packet that uses it is built.
                string csStatus = " ";
                // _fAccumula is reused by every side of the chip accumulation check. It holds a
                // calibrated length for the limit test and then a capped ratio for the message.
                float _fAccumula = 0.0f;
                // These flags record which contamination measures went over their limits. They are
                // all set first and acted on afterwards, so every exceeded measure can be reported
                // under one failure.
                bool bIsFailCheckContamArea = false, bIsFailCheckContamWidth = false;
                bool bIsFailCheckContamLength = false, bIsFailCheckContamArea2nd = false;
                bool bIsFailCheckContamWidth2nd = false, bIsFailCheckContamLength2nd = false;

                // The per-side accumulation flags live in SMPRT, so they are cleared here to keep
                // the previous die's chip result from carrying into this one.
                SMPRT.bIsFailTopAccum = false;
                SMPRT.bIsFailLeftAccum = false;
                SMPRT.bIsFailRightAccum = false;
                SMPRT.bIsFailDownAccum = false;

                // m_sbStatus collects one letter per failing check, in the order the checks run.
                // An empty builder means no check has failed yet, and most checks below test for
                // that before they report.
                m_sbStatus.Clear();
                m_strStatus = "";

                // Resetting CurrentDieResult and every FSResult slot to NONE matters later. The
                // side checks only overwrite slots that are still NONE or PASS, and the
                // relative-score block runs only when slot 0 became PASS during this call.
                SMPRT.CurrentDieResult = VisionCategory.NONE;

                for (int i = 0; i < SMPRT.FSResult.Length; i++)
                    SMPRT.FSResult[i] = VisionCategory.NONE;

                // The offsets default to positive zero, so a packet built without measuring the
                // die still has complete fields such as "P00000".
                m_strDirX = "P";
                m_strX = "00000";

                m_strDirY = "P";
                m_strY = "00000";

                //Empty Pocket Detection is enabled
                if (SMPRT.IsCheckPUHOffset)
                {
                    // The empty-pocket fields default to positive zero, so a failed check still
                    // yields a complete packet such as "03FP00000P00000Y".
                    m_strEmptyOffsetDirX = "P";
                    m_strEmptyOffsetX = "00000";

                    m_strEmptyOffsetDirY = "P";
                    m_strEmptyOffsetY = "00000";

                    // CheckEmpty2 decides the result letter. True gives "P" with a measured
                    // offset; false gives "F" with the zero defaults.
                    if (m_VPPRT.CheckEmpty2())
                    {
                        m_sbStatus.Append("P");

                        // The offset is the pixel distance from the crosshair converted to
                        // micrometres, rounded by Convert.ToInt32 and zero-padded. For example,
                        // EmptyOffsetX 488, crosshair X 500 and PixelWidth_um 2.5 give |−12| × 2.5
                        // = 30, written "00030". PadLeft never truncates, so a distance of 100000
                        // µm or more would give six digits.
                        m_strEmptyOffsetX = (Convert.ToInt32(Math.Abs(m_VPPRT.EmptyOffsetX - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um * 1.0f)).ToString().PadLeft(5, '0');
                        // The X sign is crosshair minus measured point. In the example above, 500
                        // − 488 = 12 gives "P"; a point with a larger X than the crosshair gives
                        // "N".
                        if ((m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX) >= 0)
                            m_strEmptyOffsetDirX = "P";
                        else
                            m_strEmptyOffsetDirX = "N";

                        m_strEmptyOffsetY = (Convert.ToInt32(Math.Abs(m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um * 1.0f)).ToString().PadLeft(5, '0');
                        // Y uses the opposite subtraction to X (measured point minus crosshair),
                        // so a point with a larger Y than the crosshair gives "P".
                        if ((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) >= 0)
                            m_strEmptyOffsetDirY = "P";
                        else
                            m_strEmptyOffsetDirY = "N";

                        // IsDrawPUHOffset is set only when the empty-pocket check succeeds.
                        SMPRT.IsDrawPUHOffset = true;

                        // The status message shows signed values with two decimals, using the same
                        // sign conventions as the packet, so a packet sign of "N" appears here as
                        // a negative number.
                        SMMain.SendStatusMsg("Pick-up Head X Center = " + ((m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00") + " μm, Pick-up Head Y Center = " + ((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00") + " μm");

                        // ClearProcessedPoints is called on both outcomes before the packet is
                        // built.
                        m_VPPRT.ClearProcessedPoints();
                    }
                    else
                    {
                        m_sbStatus.Append("F");
                        SMMain.SendStatusMsg("Pick-up Head Offset Inspection Fail.");
                        m_VPPRT.ClearProcessedPoints();
                    }

                    // In this branch the builder holds exactly one letter, so Substring(0, 1) is
                    // that letter.
                    m_strStatus = m_sbStatus.ToString();

                    // Setting Length to 0 empties the shared builder so it can be reused before
                    // the packet is assembled.
                    m_sbProductionMsg.Length = 0;

                    //Start of Packet
                    m_sbProductionMsg.Append("03");

                    //Result
                    m_sbProductionMsg.Append(m_strStatus.Substring(0, 1));

                    //X Sign
                    m_sbProductionMsg.Append(m_strEmptyOffsetDirX);

                    //X Offset
                    m_sbProductionMsg.Append(m_strEmptyOffsetX);

                    //Y Sign
                    m_sbProductionMsg.Append(m_strEmptyOffsetDirY);

                    //Y Offset
                    m_sbProductionMsg.Append(m_strEmptyOffsetY);

                    //End of Packet
                    m_sbProductionMsg.Append("Y");

                    // Empty-pocket mode returns here, so none of the die checks below run when
                    // IsCheckPUHOffset is set.
                    return m_sbProductionMsg.ToString();
                }

                //Sorting inspection only
                if (SMMain.r_IsWith5SSurfaceInspection)
                {
                    // A dry run during handler production skips inspection entirely and reports a
                    // pass with zero offsets. The pass counter and PreviousUnitResult are updated
                    // here because this return bypasses the update at the end of the method.
                    if ((SMMain.IsDryRun || SMPRT.IsDryRun) && SMMain.IsHandlerProduction && SMMain.IsProductionMode)
                    {
                        SMPRT.CurrentDieResult = VisionCategory.PASS;
                        ++SMPRT.PassCounter;

                        SMPRT.PreviousUnitResult = SMPRT.CurrentDieResult;

                        // This fixed reply has the same 16-character layout as the built packets:
                        // "03", "P", "P00000", "P00000", "Y".
                        return "03PP00000P00000Y";
                    }

                    // m_hptDetail is started and stopped around the die score check only.
                    m_hptDetail.Start();

                    //Check die score
                    if (m_VPPRT.FSDieInfo[0].Score < SMPRT.m_fPassScore)
                    {
                        // A score below m_fPassScore means either an empty pocket or a poor match,
                        // and m_die_info.IsEmpty chooses between them.
                        if (m_die_info.IsEmpty)
                        {
                            // An empty result appends "E", which the later side-score checks look
                            // for at the start of the status when deciding whether to mark their
                            // slots.
                            m_sbStatus.Append("E");
                            SMPRT.CurrentDieResult = VisionCategory.EMPTY;
                            // The loop marks slot 0 and every slot up to ProductionMode − 1 as
                            // EMPTY. This is the same index range the side checks use.
                            for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                                SMPRT.FSResult[i] = VisionCategory.EMPTY;
                            SMMain.SendStatusMsg("Bump and Side Wall : Empty Fail.");
                            this.RefreshEmptyPocket();

                            m_VPPRT.ClearProcessedPoints();
                        }
                        else
                        {
                            // The score is scaled to a percentage and rounded to an integer before
                            // formatting, so a score of 0.8734 prints as "87.0". The template
                            // number is shown one-based.
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Score Fail. Template {0}. Current Die Score : {1}%, Setting Score : {2}%",
                                                    SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.CurrentDieInfo.Score * 100).ToString("0.0"),
                                                    SMPRT.m_fPassScore * 100));
                            SMPRT.CurrentDieResult = VisionCategory.SCORE;
                            SMPRT.FSResult[0] = VisionCategory.SCORE;

                            // Nothing is appended when the score passes, which leaves the builder
                            // empty for the next check.
                            m_sbStatus.Append("F");
                        }
                    }

                    m_hptDetail.Stop();

                    //Check angle shift
                    if (SMPRT.IsCheckAngle)
                    {
                        // The angle passes when it lies within m_fPassAngle of m_fPassAngleShift.
                        // With a shift of 0 and a limit of 2, an angle of 2.5 fails and −1.8
                        // passes. The message shows this window as shift − limit to shift + limit.
                        if (Math.Abs(m_VPPRT.FSDieInfo[0].Angle - SMPRT.m_fPassAngleShift) > SMPRT.m_fPassAngle)
                        {
                            // Only the first failure reports. If the score has already failed, an
                            // angle failure is neither logged nor recorded.
                            if (m_sbStatus.Length == 0)
                            {
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Angle Fail. Template {0}. Current Die Angle : {1:0.00˚}, Setting Angle : {2:0.00˚} to {3:0.00˚}",
                                                        SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].Angle,
                                                        SMPRT.m_fPassAngleShift - SMPRT.m_fPassAngle, SMPRT.m_fPassAngleShift + SMPRT.m_fPassAngle));

                                SMPRT.CurrentDieResult = VisionCategory.ANGLE;
                                SMPRT.FSResult[0] = VisionCategory.ANGLE;

                                m_sbStatus.Append("T");
                            }
                        }
                    }

                    //X Offset of Die with Constant Offset
                    if (SMPRT.IsFlip90)
                        m_strX = (Convert.ToInt32(Math.Abs(Math.Abs((m_VPPRT.FSDieInfo[0].Center.X - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um * 1.0f) + SMPRT.nConstantOffsetX))).ToString().PadLeft(5, '0');
                    else
                        m_strX = (Convert.ToInt32(Math.Abs((m_VPPRT.FSDieInfo[0].Center.X - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um * 1.0f))).ToString().PadLeft(5, '0');

                    // The X magnitude above is computed for every die, including one that has
                    // already failed, because the packet carries offsets whatever the result. With
                    // IsFlip90, nConstantOffsetX is added to the micrometre distance before
                    // rounding: a centre 12 px from the crosshair at 2.5 µm/px with a constant of
                    // 20 gives 30 + 20 = 50, written "00050". The sign uses crosshair minus
                    // centre, as in the empty-pocket branch, and ignores the constant.
                    if ((m_VPPRT.CrosshairPoint.X - m_VPPRT.FSDieInfo[0].Center.X) >= 0)
                        m_strDirX = "P";
                    else
                        m_strDirX = "N";

                    //Y Offset of Die with Constant Offset
                    if (SMPRT.IsFlip90)
                        m_strY = (Convert.ToInt32(Math.Abs(Math.Abs((m_VPPRT.FSDieInfo[0].Center.Y - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um * 1.0f) + SMPRT.nConstantOffsetY))).ToString().PadLeft(5, '0');
                    else
                        m_strY = (Convert.ToInt32(Math.Abs((m_VPPRT.FSDieInfo[0].Center.Y - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um * 1.0f))).ToString().PadLeft(5, '0');

                    // As in the empty-pocket branch, Y uses centre minus crosshair, the opposite
                    // order to X. With IsFlip90, nConstantOffsetY is added to the magnitude only.
                    if ((m_VPPRT.FSDieInfo[0].Center.Y - m_VPPRT.CrosshairPoint.Y) >= 0)
                        m_strDirY = "P";
                    else
                        m_strDirY = "N";

                    //Subroi
                    if (SMPRT.IsCheckSubROI && !m_VPPRT.FSDieInfo[0].IsSubROIPass && SMPRT.IsCheckScore && !m_strStatus.Contains("F"))
                    {
                        // Sub-ROI results are a table. Column 6 holds the pass flag as text,
                        // column 0 the name, and columns 4 and 5 the score and the setting.
                        // bool.Parse throws on text other than True or False, and the outer catch
                        // turns that into "Null".
                        if (m_sbStatus.Length == 0)
                        {
                            // Each failing row sends its own message and sets SUBROI. One "F" is
                            // appended after the loop, however many rows failed.
                            for (int i = 0; i < m_VPPRT.FSDieInfo[0].SubROIResult.Rows.Count; i++)
                            {
                                if (!bool.Parse(m_VPPRT.FSDieInfo[0].SubROIResult.Rows[i].ItemArray[6].ToString()))
                                {
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Sub-ROI Fail. Template {0}. Name : {1}. Score : {2}%, Setting Score : {3}%",
                                                            SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].SubROIResult.Rows[i].ItemArray[0].ToString(),
                                                            m_VPPRT.FSDieInfo[0].SubROIResult.Rows[i].ItemArray[4].ToString(),
                                                            m_VPPRT.FSDieInfo[0].SubROIResult.Rows[i].ItemArray[5].ToString()));

                                    SMPRT.CurrentDieResult = VisionCategory.SUBROI;
                                    SMPRT.FSResult[0] = VisionCategory.SUBROI;
                                }
                            }
                            m_sbStatus.Append("F");
                        }
                    }

                    //Check die size
                    m_dWidth = m_VPPRT.FSDieInfo[0].Size.Width * m_VPPRT.Calibration.PixelWidth_um - SMMain.fDieWidth;
                    // Width and height are the measured size in micrometres minus the nominal
                    // SMMain size, so a positive value means oversize. For example, 400 px × 2.5
                    // µm/px = 1000 µm against a nominal 990 gives +10, which fails a maximum
                    // tolerance of 8. A value of −10 fails a minimum tolerance of 8.
                    m_dHeight = m_VPPRT.FSDieInfo[0].Size.Height * m_VPPRT.Calibration.PixelHeight_um - SMMain.fDieHeight;

                    // One maximum and one minimum tolerance apply to both width and height. The
                    // minimum is stored as a positive number and negated in the comparison.
                    if ((m_dWidth > SMPRT.m_fMaxDieSizeTolerance || m_dWidth < -SMPRT.m_fMinDieSizeTolerance ||
                        m_dHeight > SMPRT.m_fMaxDieSizeTolerance || m_dHeight < -SMPRT.m_fMinDieSizeTolerance) && SMPRT.IsCheckDieSize && !m_strStatus.Contains("F"))
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            // Width and height are reported separately, so a die that fails both
                            // sends two messages but appends only one "F".
                            if (m_dWidth > SMPRT.m_fMaxDieSizeTolerance)
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Max. Tolerance = {3:F2}μm",
                                                        SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].Size.Width * m_VPPRT.Calibration.PixelWidth_um, SMMain.fDieWidth, SMPRT.m_fMaxDieSizeTolerance));
                            else if (m_dWidth < -SMPRT.m_fMinDieSizeTolerance)
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Min. Tolerance = {3:F2}μm",
                                                        SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].Size.Width * m_VPPRT.Calibration.PixelWidth_um, SMMain.fDieWidth, SMPRT.m_fMinDieSizeTolerance));

                            //Length
                            if (m_dHeight > SMPRT.m_fMaxDieSizeTolerance)
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Max. Tolerance = {3:F2}μm",
                                                        SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].Size.Height * m_VPPRT.Calibration.PixelHeight_um, SMMain.fDieHeight, SMPRT.m_fMaxDieSizeTolerance));
                            else if (m_dHeight < -SMPRT.m_fMinDieSizeTolerance)
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Min. Tolerance = {3:F2}μm",
                                                        SMPRT.TemplateNo + 1, m_VPPRT.FSDieInfo[0].Size.Height * m_VPPRT.Calibration.PixelHeight_um, SMMain.fDieHeight, SMPRT.m_fMinDieSizeTolerance));

                            SMPRT.CurrentDieResult = VisionCategory.SIZE;
                            SMPRT.FSResult[0] = VisionCategory.SIZE;

                            m_sbStatus.Append("F");
                        }
                    }

                    //Double unit
                    if (m_VPPRT.MatcherFinderInfo.Count > 1 && CheckDoubleUnit() && !m_strStatus.Contains("F"))
                    {
                        // CheckDoubleUnit is called only when the matcher found more than one
                        // candidate, because && short-circuits.
                        if (m_sbStatus.Length == 0)
                        {
                            // Double unit has no letter of its own and appends "F".
                            SMMain.SendStatusMsg("Bump and Side Wall : Double Unit Fail. Template " + (SMPRT.TemplateNo + 1).ToString());
                            SMPRT.CurrentDieResult = VisionCategory.DOUBLE_UNIT;
                            SMPRT.FSResult[0] = VisionCategory.DOUBLE_UNIT;

                            m_sbStatus.Append("F");
                        }
                    }

                    //Offset
                    if (Convert.ToInt32(m_strX) > m_sfCurrSize.Width || Convert.ToInt32(m_strY) > m_sfCurrSize.Height)
                    {
                        // The limit test parses the rounded, padded micrometre strings back to
                        // integers and compares them with m_sfCurrSize. With IsFlip90, the
                        // constant offset therefore counts toward the limit. Either axis over its
                        // limit is enough to fail.
                        if (m_sbStatus.Length == 0)
                        {
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Offset Fail1. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset : X : {3}μm, Y : {4}μm", SMPRT.TemplateNo + 1, Convert.ToInt32(m_strX), Convert.ToInt32(m_strY), (int)m_sfCurrSize.Width, (int)m_sfCurrSize.Height));
                            SMPRT.CurrentDieResult = VisionCategory.OFFSET;
                            SMPRT.FSResult[0] = VisionCategory.OFFSET;

                            // With IsSeperateBSWResult, the offset failure is sent as "T" (the
                            // same letter the angle check uses) instead of "F".
                            if (SMPRT.IsSeperateBSWResult)
                                m_sbStatus.Append("T");
                            else
                                m_sbStatus.Append("F");
                        }
                    }

                    // This second offset check uses SMPRT.fCurrentDieOffsetX and
                    // fCurrentDieOffsetY, not the m_strX and m_strY values computed above.
                    if(SMPRT.Is5SDualMove && SMMain.r_IsWith5SFeature)
                    {
                        if(SMPRT.IsHandlerGoCenter)
                        {
                            // When the handler centres the die, the limit is a fixed 100 µm on
                            // each axis. Otherwise it is the configured m_fOffsetX and m_fOffsetY.
                            if(Math.Abs(SMPRT.fCurrentDieOffsetX) > 100 || Math.Abs(SMPRT.fCurrentDieOffsetY) > 100)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset for 5S Movable Prism : X : 100μm, Y : 100μm",
                                                            SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY));
                                    SMPRT.CurrentDieResult = VisionCategory.OFFSET;
                                    SMPRT.FSResult[0] = VisionCategory.OFFSET;

                                    if (SMPRT.IsSeperateBSWResult)
                                        m_sbStatus.Append("T");
                                    else
                                        m_sbStatus.Append("F");
                                }
                            }
                        }

                        else
                        {
                            if(Math.Abs(SMPRT.fCurrentDieOffsetX) > SMPRT.m_fOffsetX || Math.Abs(SMPRT.fCurrentDieOffsetY) > SMPRT.m_fOffsetY)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm > Setting OffsetX : {3}um, Current Offset Y : {2}μm > Setting OffsetY : {4}um.",
                                                            SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY, SMPRT.m_fOffsetX, SMPRT.m_fOffsetY));
                                    SMPRT.CurrentDieResult = VisionCategory.OFFSET;
                                    SMPRT.FSResult[0] = VisionCategory.OFFSET;
                                }
                                if (SMPRT.IsSeperateBSWResult)
                                    m_sbStatus.Append("T");
                                else
                                    m_sbStatus.Append("F");
                            }
                        }
                    }

                    //Check Chipping
                    if (SMPRT.IsCheckRedZoneChip && m_VPPRT.FSDieInfo[0].IsChipInFail && !m_strStatus.Contains("H") && !m_strStatus.Contains("C"))
                    {
                        // Corner flags 0 to 3 are reported as top left, top right, bottom left and
                        // bottom right. Each set flag sends its own message before the general
                        // red-zone message.
                        if (m_sbStatus.Length == 0)
                        {
                            if (m_VPPRT.IsFailCornerChip[0]) { SMMain.SendStatusMsg("Bump and Side Wall : Top Left Corner Chip Fail. Template " + (SMPRT.TemplateNo + 1).ToString()); }
                            if (m_VPPRT.IsFailCornerChip[1]) { SMMain.SendStatusMsg("Bump and Side Wall : Top Right Corner Chip Fail. Template " + (SMPRT.TemplateNo + 1).ToString()); }
                            if (m_VPPRT.IsFailCornerChip[2]) { SMMain.SendStatusMsg("Bump and Side Wall : Bottom Left Corner Chip Fail. Template " + (SMPRT.TemplateNo + 1).ToString()); }
                            if (m_VPPRT.IsFailCornerChip[3]) { SMMain.SendStatusMsg("Bump and Side Wall : Bottom Right Corner Chip Fail. Template " + (SMPRT.TemplateNo + 1).ToString()); }

                            SMMain.SendStatusMsg("Bump and Side Wall : Red Zone Chip Fail. Template" + (SMPRT.TemplateNo + 1).ToString());
                            // Per-side accumulation is evaluated only when a chipping algorithm
                            // exists and chips are not inspected with the unit edge.
                            // GetAccumulateChipResult gives one accumulated length per side.
                            if (SMPRT.IsCheckChipAccum && m_chipping_algorithm != null && !SMMain.IsInspectChipWithUnitEdge)
                            {
                                foreach (KeyValuePair<MIEALGO.ChipInOutAlgorithm.EDieSide, float> accumula in m_chipping_algorithm.GetAccumulateChipResult())
                                {
                                    switch (accumula.Key)
                                    {
                                        case MIEALGO.ChipInOutAlgorithm.EDieSide.TOP:
                                            // The side length times bwCalibration.Width is taken
                                            // as a percentage of the die width for top and down,
                                            // and of the die height for left and right, then
                                            // compared with the template's MinChipAccumValue. For
                                            // example, 40 × 1.0 over a width of 200 is 20%, which
                                            // fails a MinChipAccumValue of 15.
                                            _fAccumula = accumula.Value * m_VPPRT.bwCalibration.Width;
                                            if (_fAccumula / m_VPPRT.FSDieInfo[0].Size.Width * 100 > SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue)
                                            {
                                                SMPRT.bIsFailTopAccum = true;
                                                // The message percentage divides the raw length by
                                                // the die size without the calibration factor and
                                                // caps it at 1. The example above therefore shows
                                                // "20.00%", and any chip longer than the side shows
                                                // "100.00%".
                                                _fAccumula = accumula.Value / m_VPPRT.FSDieInfo[0].Size.Width;
                                                if (_fAccumula > 1) { _fAccumula = 1; }
                                                SMMain.SendStatusMsg("Bump and Side Wall : Top Side Chip Fail. Chip Length Percentage = " + _fAccumula.ToString("0.00%"));
                                            }
                                            break;
                                        case MIEALGO.ChipInOutAlgorithm.EDieSide.RIGHT:
                                            _fAccumula = accumula.Value * m_VPPRT.bwCalibration.Width;
                                            // The right side uses the same test, measured against
                                            // the die height.
                                            if (_fAccumula / m_VPPRT.FSDieInfo[0].Size.Height * 100 > SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue)
                                            {
                                                SMPRT.bIsFailRightAccum = true;
                                                _fAccumula = accumula.Value / m_VPPRT.FSDieInfo[0].Size.Height;
                                                if (_fAccumula > 1) { _fAccumula = 1; }
                                                SMMain.SendStatusMsg("Bump and Side Wall : Right Side Chip Fail. Chip Length Percentage = " + _fAccumula.ToString("0.00%"));
                                            }
                                            break;
                                        case MIEALGO.ChipInOutAlgorithm.EDieSide.DOWN:
                                            _fAccumula = accumula.Value * m_VPPRT.bwCalibration.Width;
                                            if (_fAccumula / m_VPPRT.FSDieInfo[0].Size.Width * 100 > SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue)
                                            {
                                                SMPRT.bIsFailDownAccum = true;

                                                _fAccumula = accumula.Value / m_VPPRT.FSDieInfo[0].Size.Width;
                                                if (_fAccumula > 1) { _fAccumula = 1; }

                                                SMMain.SendStatusMsg("Bump and Side Wall : Down Side Chip Fail. Chip Length Percentage = " + _fAccumula.ToString("0.00%"));
                                            }
                                            break;
                                        case MIEALGO.ChipInOutAlgorithm.EDieSide.LEFT:
                                            _fAccumula = accumula.Value * m_VPPRT.bwCalibration.Width;
                                            if (_fAccumula / m_VPPRT.FSDieInfo[0].Size.Height * 100 > SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue)
                                            {
                                                SMPRT.bIsFailLeftAccum = true;
                                                _fAccumula = accumula.Value / m_VPPRT.FSDieInfo[0].Size.Height;
                                                if (_fAccumula > 1) { _fAccumula = 1; }
                                                SMMain.SendStatusMsg("Bump and Side Wall : Left Side Chip Fail. Chip Length Percentage = " + _fAccumula.ToString("0.00%"));
                                            }
                                            break;
                                    }
                                }
                            }
                            // Any red-zone failure sets CHIP, whether or not an accumulation flag
                            // was raised.
                            SMPRT.CurrentDieResult = VisionCategory.CHIP;
                            SMPRT.FSResult[0] = VisionCategory.CHIP;


                            // The letter separates an edge-only failure, "H", from a failure with
                            // at least one corner chip, "C".
                            if (!m_VPPRT.IsFailCornerChip[0] && !m_VPPRT.IsFailCornerChip[1] && !m_VPPRT.IsFailCornerChip[2] && !m_VPPRT.IsFailCornerChip[3])
                                m_sbStatus.Append("H");
                            else
                                m_sbStatus.Append("C");
                        }
                    }

                    //Check Yellow Zone Chipping
                    if (SMPRT.IsCheckYellowZoneChip && m_VPPRT.FSDieInfo[0].IsChipOutFail && !m_strStatus.Contains("H"))
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            // A yellow-zone failure shares the letter "H" with a red-zone edge
                            // chip but sets CHIP_OUT.
                            SMMain.SendStatusMsg("Bump and Side Wall : Yellow Zone Chip Fail. Template " + (SMPRT.TemplateNo + 1).ToString());
                            SMPRT.CurrentDieResult = VisionCategory.CHIP_OUT;
                            SMPRT.FSResult[0] = VisionCategory.CHIP_OUT;

                            m_sbStatus.Append("H");
                        }
                    }

                   //BSW add on -Contaminate Check split of 3 parts and individually 
                    if (SMPRT.IsCheckContamArea)
                    {
                        // The contamination area in pixels is converted with both pixel sizes and
                        // the square of PixelSensitivity. For example, 50 px × 2 × 2 µm² × 1 × 1 =
                        // 200 µm², which fails a ContamValue of 150.
                        if (m_VPPRT.CurrentDieInfo.Contam * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].ContamValue)
                        {
                            bIsFailCheckContamArea = true;
                        }
                    }

                    if (SMPRT.IsCheckContamWidth)
                    {
                        // Width uses the pixel width and length uses the pixel height, each scaled
                        // once by PixelSensitivity.
                        if (m_VPPRT.CurrentDieInfo.ContamWidth * m_VPPRT.Calibration.PixelWidth_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue)
                        {
                            bIsFailCheckContamWidth = true;
                        }
                    }

                    if (SMPRT.IsCheckContamLength)
                    {
                        if (m_VPPRT.CurrentDieInfo.ContamLength * m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue)
                        {
                            bIsFailCheckContamLength = true;
                        }
                    }


                    // Each of the three measures above is computed whenever its own switch is on,
                    // but only IsCheckContam turns an exceeded measure into a failure.
                    if (SMPRT.IsCheckContam)
                    {
                        if (bIsFailCheckContamArea || bIsFailCheckContamWidth || bIsFailCheckContamLength)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                // Each exceeded measure sends its own message, and then a single
                                // "N" is appended.
                                if (SMPRT.IsCheckContamArea)
                                {
                                    if (bIsFailCheckContamArea)
                                    {
                                        SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Contamination Fail. Template {0}. Current Die Contamination : {1}um², Setting Contamination : {2}um²",
                                                                SMPRT.TemplateNo + 1, (int)(m_VPPRT.FSDieInfo[0].Contam * m_VPPRT.Calibration.PixelWidth_um *
                                                                                m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                SMPRT.Template[SMPRT.TemplateNo].ContamValue));
                                    }
                                }

                                if (SMPRT.IsCheckContamWidth)
                                {
                                    if (bIsFailCheckContamWidth)
                                    {
                                        SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Contamination Fail. Current Die Contamination Width: {0}um, Setting Contamination Width: {1}um",
                                                                (int)(m_VPPRT.CurrentDieInfo.ContamWidth * m_VPPRT.Calibration.PixelWidth_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue.ToString()));
                                    }
                                }

                                if (SMPRT.IsCheckContamLength)
                                {
                                    if (bIsFailCheckContamLength)
                                    {
                                        SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Contamination Fail. Current Die Contamination Length: {0}um, Setting Contamination Length: {1}um",
                                                                (int)(m_VPPRT.CurrentDieInfo.ContamLength * m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue.ToString()));
                                    }
                                }

                                SMPRT.CurrentDieResult = VisionCategory.CONTAMINATION;
                                SMPRT.FSResult[0] = VisionCategory.CONTAMINATION;

                                m_sbStatus.Append("N");
                            }
                        }
                    }

                    //Check EMRS Contamination
                    if (SMPRT.IsDoubleSnap && SMPRT.IsCheckContam2nd)
                    {
                        // The second-snap checks repeat the first-snap ones using the 2nd values
                        // and the 2nd limits. They run only with both IsDoubleSnap and
                        // IsCheckContam2nd, and they also report "N" and CONTAMINATION.
                        if (SMPRT.IsCheckContamArea2nd)
                        {
                            if (m_VPPRT.CurrentDieInfo.Contam2nd * m_VPPRT.Calibration.PixelWidth_um * m_VPPRT.Calibration.PixelHeight_um *
                                SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].Contam2ndValue)
                            {
                                bIsFailCheckContamArea2nd = true;
                            }
                        }

                        if (SMPRT.IsCheckContamWidth2nd)
                        {
                            if (m_VPPRT.CurrentDieInfo.ContamWidth2nd * m_VPPRT.Calibration.PixelWidth_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].ContamWidth2ndValue)
                            {
                                bIsFailCheckContamWidth2nd = true;
                            }
                        }

                        if (SMPRT.IsCheckContamLength2nd)
                        {
                            if (m_VPPRT.CurrentDieInfo.ContamLength2nd * m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity > SMPRT.Template[SMPRT.TemplateNo].ContamLength2ndValue)
                            {
                                bIsFailCheckContamLength2nd = true;
                            }
                        }


                        if (SMPRT.IsCheckContam2nd)
                        {
                            if (bIsFailCheckContamArea2nd || bIsFailCheckContamWidth2nd || bIsFailCheckContamLength2nd)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    if (SMPRT.IsCheckContamArea2nd)
                                    {
                                        if (bIsFailCheckContamArea2nd)
                                        {
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : 2nd Snap Contamination Fail. Template {0}. Current Die Contamination : {1}um², Setting Contamination : {2}um²",
                                                                    SMPRT.TemplateNo + 1, (int)(m_VPPRT.FSDieInfo[0].Contam2nd * m_VPPRT.Calibration.PixelWidth_um *
                                                                                    m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                    SMPRT.Template[SMPRT.TemplateNo].Contam2ndValue.ToString()));
                                        }
                                    }

                                    if (SMPRT.IsCheckContamWidth2nd)
                                    {
                                        if (bIsFailCheckContamWidth2nd)
                                        {
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : 2nd Snap Contamination Fail. Current Die Contamination Width: {0}um, Setting Contamination Width: {1}um",
                                                                    (int)(m_VPPRT.CurrentDieInfo.ContamWidth2nd * m_VPPRT.Calibration.PixelWidth_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                    SMPRT.Template[SMPRT.TemplateNo].ContamWidth2ndValue.ToString()));
                                        }
                                    }

                                    if (SMPRT.IsCheckContamLength2nd)
                                    {
                                        if (bIsFailCheckContamLength2nd)
                                        {
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : 2nd Snap Contamination Fail. Current Die Contamination Length: {0}um, Setting Contamination Length: {1}um",
                                                                    (int)(m_VPPRT.CurrentDieInfo.ContamLength2nd * m_VPPRT.Calibration.PixelHeight_um * SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity),
                                                                    SMPRT.Template[SMPRT.TemplateNo].ContamLength2ndValue.ToString()));
                                        }
                                    }

                                    SMPRT.CurrentDieResult = VisionCategory.CONTAMINATION;
                                    SMPRT.FSResult[0] = VisionCategory.CONTAMINATION;

                                    m_sbStatus.Append("N");
                                }
                            }
                        }
                    }

                    //Check Crack
                    fCrackValue = 0;
                    // fCrackValue is cleared first, so it stays 0 unless this die fails the crack
                    // check here or a side-wall crack check below.
                    if (SMPRT.IsCheckCrack)
                    {
                        // Crack length in pixels is converted with the pixel width only. For
                        // example, 12 px × 2.5 = 30 µm fails a CrackValue of 25.
                        if (m_VPPRT.FSDieInfo[0].Crack * m_VPPRT.Calibration.PixelWidth_um > SMPRT.Template[SMPRT.TemplateNo].CrackValue)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Crack Fail. Template {0}. Current Die Crack : {1}um, Setting Crack : {2}um",
                                                        SMPRT.TemplateNo + 1, (m_VPPRT.FSDieInfo[0].Crack * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00"), SMPRT.Template[SMPRT.TemplateNo].CrackValue));
                                SMPRT.CurrentDieResult = VisionCategory.CRACK;
                                SMPRT.FSResult[0] = VisionCategory.CRACK;
                                // fCrackValue is set only when this check reports, that is, when
                                // the builder was still empty.
                                fCrackValue = m_VPPRT.FSDieInfo[0].Crack * m_VPPRT.Calibration.PixelWidth_um;
                                m_sbStatus.Append("K");
                            }
                        }
                    }

                    //Check Bump
                    if (SMPRT.IsCheckBump && SMMain.dieType == DieType.BGA)
                    {
                        // The bump result is tested as bit flags. When it equals 32768, no bump
                        // category is derived.
                        if ((int)m_BGA.Result != 32768)
                        {
                            // The bits are tested in a fixed order. The first bit that is set and
                            // whose check is enabled in the built template decides the category
                            // and the message; a set bit whose check is disabled is passed over.
                            // If no test matches, strBGAStringResult stays empty and no bump
                            // failure is reported.
                            m_BGAResult = m_BGA.Result;
                            strBGAStringResult = "";

                            if (((int)m_BGAResult & 1) == 1 && m_BGA.TempleteBuilt.IsCheckExtraBump)
                            {
                                m_BGAResult = BGA.InspectResult.EXTRABUMP;
                                strBGAStringResult = "Extra Bump Fail";
                            }
                            else if (((int)m_BGAResult & 2) == 2 && m_BGA.TempleteBuilt.IsCheckMissingBump)
                            {
                                m_BGAResult = BGA.InspectResult.MISSINGBUMP;
                                strBGAStringResult = "Bump Missing Fail";
                            }
                            else if (((int)m_BGAResult & 4) == 4 && m_BGA.TempleteBuilt.IsCheckArea)
                            {
                                m_BGAResult = BGA.InspectResult.AREA;
                                strBGAStringResult = "Bump Area Fail";
                            }
                            else if (((int)m_BGAResult & 8) == 8 && m_BGA.TempleteBuilt.IsCheckRoundness)
                            {
                                m_BGAResult = BGA.InspectResult.ROUND;
                                strBGAStringResult = "Bump Roundness Fail";
                            }
                            else if (((int)m_BGAResult & 32) == 32 && m_BGA.TempleteBuilt.IsCheckOffset)
                            {
                                m_BGAResult = BGA.InspectResult.OFFSET;
                                strBGAStringResult = "Bump Offset Fail";
                            }
                            else if (((int)m_BGAResult & 128) == 128 && m_BGA.TempleteBuilt.IsCheckLength)
                            {
                                m_BGAResult = BGA.InspectResult.LENGTH;
                                strBGAStringResult = "Bump Length Fail";
                            }
                            else if (((int)m_BGAResult & 256) == 256 && m_BGA.TempleteBuilt.IsCheckWidth)
                            {
                                m_BGAResult = BGA.InspectResult.WIDTH;
                                strBGAStringResult = "Bump Width Fail";
                            }
                            else if (((int)m_BGAResult & 4096) == 4096 && m_BGA.TempleteBuilt.IsCheckDiameter && m_BGA.TempleteBuilt.PadShape == BGA.PadShape.Circle)
                            {
                                m_BGAResult = BGA.InspectResult.DIAMETER;
                                strBGAStringResult = "Bump Diameter Fail";
                            }
                            else if (((int)m_BGAResult & 512) == 512 && (m_BGA.TempleteBuilt.IsCheckPitchX || m_BGA.TempleteBuilt.IsCheckPitchY))
                            {
                                // Bit 512 is reported as PITCH when either pitch check is enabled.
                                // Bits 1024 and 2048 are tested only after it, each needing its
                                // own axis check.
                                m_BGAResult = BGA.InspectResult.PITCH;
                                strBGAStringResult = "Bump Pitch Fail";
                            }
                            else if (((int)m_BGAResult & 1024) == 1024 && m_BGA.TempleteBuilt.IsCheckPitchX)
                            {
                                m_BGAResult = BGA.InspectResult.PITCHX;
                                strBGAStringResult = "Bump Pitch Fail";
                            }

                            else if (((int)m_BGAResult & 2048) == 2048 && m_BGA.TempleteBuilt.IsCheckPitchY)
                            {
                                m_BGAResult = BGA.InspectResult.PITCHY;
                                strBGAStringResult = "Bump Pitch Fail";
                            }

                            else if (((int)m_BGAResult & 65536) == 65536 && m_BGA.TempleteBuilt.IsCheckCoplanarity && m_BGA.TempleteBuilt.PadShape == BGA.PadShape.Circle && m_BGA.Blob.WhiteClass == 1)
                            {
                                // All three height categories require a circular pad shape and
                                // Blob.WhiteClass equal to 1.
                                m_BGAResult = BGA.InspectResult.COPLANARITY;
                                strBGAStringResult = "Bump Height Fail";
                            }
                            else if (((int)m_BGAResult & 131072) == 131072 && m_BGA.TempleteBuilt.IsCheckCoplanarity && m_BGA.TempleteBuilt.PadShape == BGA.PadShape.Circle && m_BGA.Blob.WhiteClass == 1)
                            {
                                m_BGAResult = BGA.InspectResult.COPLANARITY_LOW;
                                strBGAStringResult = "Bump Height Fail";
                            }

                            else if (((int)m_BGAResult & 196608) == 196608 && m_BGA.TempleteBuilt.IsCheckCoplanarity && m_BGA.TempleteBuilt.PadShape == BGA.PadShape.Circle && m_BGA.Blob.WhiteClass == 1)
                            {
                                // 196608 is 65536 + 131072, so this test needs both height bits
                                // set.
                                m_BGAResult = BGA.InspectResult.COPLANARITY_BOTH;
                                strBGAStringResult = "Bump Height Fail";
                            }

                            // Bump reporting follows the first-failure rule, and "B" is appended
                            // only when a category was chosen.
                            if (m_sbStatus.Length == 0 && strBGAStringResult.Length != 0)
                            {
                                SMMain.SendStatusMsg(  "Bump and Side Wall : Bump Fail : " + strBGAStringResult + ". Template " + (SMPRT.TemplateNo + 1).ToString());
                                // This is the last top-side check that can set CurrentDieResult
                                // before the pass decision below.
                                SMPRT.CurrentDieResult = VisionCategory.BUMP;
                                SMPRT.FSResult[0] = VisionCategory.BUMP;

                                m_sbStatus.Append("B");
                            }
                        }
                    }

                    //Check result for actual value of top side
                    if (m_sbStatus.Length == 0)
                    {
                        // If every top-side check passed, slot 0 and CurrentDieResult become PASS
                        // but the builder stays empty, so the side checks below can still record a
                        // failure. That PASS in slot 0 is also what lets the relative-score block
                        // run.
                        if (m_sbStatus.Length == 0)
                        {
                            SMPRT.CurrentDieResult = VisionCategory.PASS;
                            SMPRT.FSResult[0] = VisionCategory.PASS;
                        }
                    }

                    //Check LRUD Sepeartly
                    if (SMPRT.IsSeperateBSWResult && !SMPRT.IsHandlerGoCenter)
                    {
                        // With separate BSW results and no centring, the reply is sent now and all
                        // side checks are skipped. An empty builder becomes "P".
                        if (m_sbStatus.Length == 0)
                            m_sbStatus.Append("P");

                        m_strStatus = m_sbStatus.ToString();

                        // Only the first letter is sent, which is the first failing check. For
                        // example, an offset failure with IsSeperateBSWResult could give
                        // "03TN00030P00012Y".
                        csStatus = m_strStatus.Substring(0, 1);

                        m_sbProductionMsg.Length = 0;

                        //Start of Packet
                        m_sbProductionMsg.Append("03");

                        //Result
                        m_sbProductionMsg.Append(csStatus);

                        //X Sign
                        m_sbProductionMsg.Append(m_strDirX);

                        //X Offset
                        m_sbProductionMsg.Append(m_strX);

                        //Y Sign
                        m_sbProductionMsg.Append(m_strDirY);

                        //Y Offset
                        m_sbProductionMsg.Append(m_strY);

                        //End of Packet
                        m_sbProductionMsg.Append("Y");

                        return m_sbProductionMsg.ToString();
                    }
                }

                //Check Relative Score
                if (SMPRT.FSResult[0] == VisionCategory.PASS)
                {
                    // The relative-score block runs only when slot 0 became PASS in this call.
                    // With surface inspection off, slot 0 is still NONE from the reset, so the die
                    // falls through to the final pass.
                    if (SMPRT.IsCheckScore && !m_strStatus.Contains("F"))
                    {
                        // When the handler centres the die, FSDieInfo indices 1 to 4 hold the
                        // left, up, right and down views. Each is compared with m_fSWPassScore.
                        if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                        {
                            //1 = Left, 2 = Up, 3 = Right, 4 = Down
                            if (m_VPPRT.FSDieInfo[1].Score < SMPRT.m_fSWPassScore)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    // Only the first failing side appends "F", logs a message and
                                    // sets CurrentDieResult, but every failing side marks its own
                                    // slot.
                                    m_sbStatus.Append("F");
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Score Fail. Template {0}. Current Die Score : {1}%, Setting 4 Sides Score : {2}%",
                                                            SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[1].Score * 100).ToString("0.0"),
                                                            Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                                    SMPRT.CurrentDieResult = VisionCategory.SCORE;
                                }

                                // The side slot is marked SCORE unless the status starts with "E".
                                // The builder is never empty at this point, so only an
                                // empty-pocket result leaves the slot alone.
                                if (m_sbStatus.Length > 0 && !m_sbStatus[0].ToString().Contains("E"))
                                {
                                    SMPRT.FSResult[1] = VisionCategory.SCORE;
                                }
                            }

                            if (m_VPPRT.FSDieInfo[2].Score < SMPRT.m_fSWPassScore)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    m_sbStatus.Append("F");
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Score Fail. Template {0}. Current Die Score : {1}%, Setting 4 Sides Score : {2}%",
                                                            SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[2].Score * 100).ToString("0.0"),
                                                            Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                                    SMPRT.CurrentDieResult = VisionCategory.SCORE;
                                }

                                if (m_sbStatus.Length > 0 && !m_sbStatus[0].ToString().Contains("E"))
                                {
                                    SMPRT.FSResult[2] = VisionCategory.SCORE;
                                }
                            }

                            if (m_VPPRT.FSDieInfo[3].Score < SMPRT.m_fSWPassScore)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    m_sbStatus.Append("F");
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Score Fail. Template {0}. Current Die Score : {1}%, Setting 4 Sides Score : {2}%",
                                                            SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[3].Score * 100).ToString("0.0"),
                                                            Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                                    SMPRT.CurrentDieResult = VisionCategory.SCORE;
                                }

                                if (m_sbStatus.Length > 0 && !m_sbStatus[0].ToString().Contains("E"))
                                {
                                    SMPRT.FSResult[3] = VisionCategory.SCORE;
                                }
                            }

                            if (m_VPPRT.FSDieInfo[4].Score < SMPRT.m_fSWPassScore)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    m_sbStatus.Append("F");
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Down Score Fail. Template {0}. Current Die Score : {1}%, Setting 4 Sides Score : {2}%",
                                                            SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[4].Score * 100).ToString("0.0"),
                                                            Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                                    SMPRT.CurrentDieResult = VisionCategory.SCORE;
                                }

                                if (m_sbStatus.Length > 0 && !m_sbStatus[0].ToString().Contains("E"))
                                {
                                    SMPRT.FSResult[4] = VisionCategory.SCORE;
                                }
                            }
                        }

                        if (SMMain.r_IsWith5SSurfaceInspection)
                        {
                            // The middle view is checked again against m_fPassScore. The message
                            // names it "Middle" when the four side views are in use.
                            if (m_VPPRT.FSDieInfo[0].Score < SMPRT.m_fPassScore)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    m_sbStatus.Append("F");

                                    if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                                    {
                                        SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Middle Score Fail. Template {0}. Current Die Score : {1}%, Setting Score : {2}%",
                                                                SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[0].Score * 100).ToString("0.0"),
                                                                Convert.ToInt32(SMPRT.m_fPassScore * 100)));
                                    }

                                    else
                                    {
                                        SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Score Fail. Template {0}. Current Die Score : {1}%, Setting Score : {2}%",
                                                                SMPRT.TemplateNo + 1, Convert.ToInt32(m_VPPRT.FSDieInfo[0].Score * 100).ToString("0.0"),
                                                                Convert.ToInt32(SMPRT.m_fPassScore * 100)));
                                    }

                                    SMPRT.CurrentDieResult = VisionCategory.SCORE;
                                }

                                if (m_sbStatus.Length > 0 && !m_sbStatus[0].ToString().Contains("E"))
                                {
                                    SMPRT.FSResult[0] = VisionCategory.SCORE;
                                }
                            }
                        }
                        else
                        {
                            // Without surface inspection, slot 0 is set to PASS. This path is
                            // reached only when slot 0 is already PASS.
                            SMPRT.FSResult[0] = VisionCategory.PASS;
                        }
                    }

                    else
                    {
                        // When IsCheckScore is false, the four side slots are set to PASS here.
                        // Otherwise this else leaves them unchanged.
                        if (!SMPRT.IsCheckScore)
                        {
                            SMPRT.FSResult[1] = VisionCategory.PASS;
                            SMPRT.FSResult[2] = VisionCategory.PASS;
                            SMPRT.FSResult[3] = VisionCategory.PASS;
                            SMPRT.FSResult[4] = VisionCategory.PASS;
                        }
                    }

                    //Unit Thickness Check
                    if (SMMain.r_IsWith5SFeature && SMPRT.IsCheckUnitThickness_4Sides && SMPRT.IsHandlerGoCenter)
                    {
                        //1 = Left, 2 = Up, 3 = Right, 4 = Down
                        if (m_VPPRT.FSDieInfo[1].Size.Width * m_VPPRT.Calibration.PixelWidth_um >= SMPRT.MinThickness &&
                            m_VPPRT.FSDieInfo[1].Size.Width * m_VPPRT.Calibration.PixelWidth_um <= SMPRT.MaxThickness &&
                            !SMPRT.IsFailThicknessDiff[0])
                        {
                        }

                        else
                        {
                            // The left view's width in micrometres must lie between MinThickness
                            // and MaxThickness, with no thickness-difference flag set. For
                            // example, 120 px × 2.5 = 300 µm passes a range of 280 to 320. The if
                            // body is empty, so all the work happens in this else.
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                                SMPRT.CurrentDieResult = VisionCategory.SCORE;
                            }

                            // A side already marked by the score check keeps its category and
                            // sends no thickness message, so each side reports at most one failure
                            // here.
                            if (SMPRT.FSResult[1] == VisionCategory.NONE || SMPRT.FSResult[1] == VisionCategory.PASS)
                            {
                                SMPRT.FSResult[1] = VisionCategory.SCORE;

                                // A thickness-difference failure reports the stored difference in
                                // micrometres. A range failure reports only that the thickness
                                // failed.
                                if (SMPRT.IsFailThicknessDiff[0]) { SMMain.SendStatusMsg("Bump and Side Wall : Left Unit Thickness difference is " + (SMPRT.fLeftThickness * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00μm")); }
                                else { SMMain.SendStatusMsg("Bump and Side Wall : Left Unit Thickness Fail."); }
                            }
                        }

                        //2 = Up
                        if (m_VPPRT.FSDieInfo[2].Size.Height * m_VPPRT.Calibration.PixelHeight_um >= SMPRT.MinThickness &&
                            m_VPPRT.FSDieInfo[2].Size.Height * m_VPPRT.Calibration.PixelHeight_um <= SMPRT.MaxThickness &&
                            !SMPRT.IsFailThicknessDiff[1])
                        {
                        }

                        else
                        {
                            // The up and down views use height and the pixel height, while left
                            // and right use width and the pixel width.
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                                SMPRT.CurrentDieResult = VisionCategory.SCORE;
                            }

                            if (SMPRT.FSResult[2] == VisionCategory.NONE || SMPRT.FSResult[2] == VisionCategory.PASS)
                            {
                                SMPRT.FSResult[2] = VisionCategory.SCORE;

                                if (SMPRT.IsFailThicknessDiff[1]) { SMMain.SendStatusMsg("Bump and Side Wall : Up Unit Thickness difference is " + (SMPRT.fUpThickness * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00μm")); }
                                else { SMMain.SendStatusMsg("Bump and Side Wall : Up Unit Thickness Fail."); }
                            }
                        }

                        //3 = Right
                        if (m_VPPRT.FSDieInfo[3].Size.Width * m_VPPRT.Calibration.PixelWidth_um >= SMPRT.MinThickness &&
                            m_VPPRT.FSDieInfo[3].Size.Width * m_VPPRT.Calibration.PixelWidth_um <= SMPRT.MaxThickness &&
                            !SMPRT.IsFailThicknessDiff[2])
                        {
                        }

                        else
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                                SMPRT.CurrentDieResult = VisionCategory.SCORE;
                            }

                            if (SMPRT.FSResult[3] == VisionCategory.NONE || SMPRT.FSResult[3] == VisionCategory.PASS)
                            {
                                SMPRT.FSResult[3] = VisionCategory.SCORE;

                                if (SMPRT.IsFailThicknessDiff[2]) { SMMain.SendStatusMsg("Bump and Side Wall : Right Unit Thickness difference is " + (SMPRT.fRightThickness * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00μm")); }
                                else { SMMain.SendStatusMsg("Bump and Side Wall : Right Unit Thickness Fail."); }
                            }
                        }

                        //4 = Down
                        if (m_VPPRT.FSDieInfo[4].Size.Height * m_VPPRT.Calibration.PixelHeight_um >= SMPRT.MinThickness &&
                            m_VPPRT.FSDieInfo[4].Size.Height * m_VPPRT.Calibration.PixelHeight_um <= SMPRT.MaxThickness &&
                            !SMPRT.IsFailThicknessDiff[3])
                        {
                        }

                        else
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                                SMPRT.CurrentDieResult = VisionCategory.SCORE;
                            }

                            if (SMPRT.FSResult[4] == VisionCategory.NONE || SMPRT.FSResult[4] == VisionCategory.PASS)
                            {
                                SMPRT.FSResult[4] = VisionCategory.SCORE;

                                if (SMPRT.IsFailThicknessDiff[3]) { SMMain.SendStatusMsg("Bump and Side Wall : Down Unit Thickness difference is " + (SMPRT.fDownThickness * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00μm")); }
                                else { SMMain.SendStatusMsg("Bump and Side Wall : Down Unit Thickness Fail."); }
                            }
                        }
                    }
                    

                    //Checking results for 5 sides 
                    if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                    {
                        if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                        {
                            // With IsSkip5SMovement, the side slots keep the values set above, and
                            // the crack and chip checks do not run.
                            if (!SMPRT.IsSkip5SMovement)
                            {
                                // Side indices run from 1 to ProductionMode − 1, so a
                                // ProductionMode value of 5 checks sides 1 to 4.
                                for (int i = 1; i < (int)SMPRT.ProductionMode; i++)
                                {
                                    //Check Side Wall Crack
                                    if (SMPRT.IsCheckSideWallCrack)
                                    {
                                        // A side fails the crack check when any of the five method
                                        // flags is set. The builder gets "Z" only if it is still
                                        // empty.
                                        if (SMPRT.IsMethod1Fail[i] ||
                                            SMPRT.IsMethod2Fail[i] ||
                                            SMPRT.IsMethod3Fail[i] ||
                                            SMPRT.IsMethod4Fail[i] ||
                                            SMPRT.IsMethod5Fail[i])
                                        {
                                            if (m_sbStatus.Length == 0)
                                            {
                                                SMPRT.CurrentDieResult = VisionCategory.CRACK;
                                                m_sbStatus.Append("Z");
                                            }

                                            // Only a side not already failed gets the message, the
                                            // CRACK slot and a new fCrackValue from its crack
                                            // depth. fCrackValue therefore ends up as the depth of
                                            // the last side that newly failed.
                                            if (SMPRT.FSResult[i] == VisionCategory.NONE || SMPRT.FSResult[i] == VisionCategory.PASS)
                                            {
                                                SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Side Wall Crack Fail. Please refer MISC for details."));
                                                SMPRT.FSResult[i] = VisionCategory.CRACK;
                                                fCrackValue = m_VPPRT.FSDieInfo[i].CrackDepth * m_VPPRT.Calibration.PixelWidth_um;

                                                // Only the first set method, in order 1 to 5, is
                                                // counted or named. In production mode its counter
                                                // is incremented; otherwise a message names it.
                                                if (SMPRT.IsMethod1Fail[i])
                                                {
                                                    if (SMMain.IsProductionMode) { ++SMPRT.S5M1Counter; }
                                                    else { SMMain.SendStatusMsg("Detected using 1st method"); }
                                                }

                                                else if (SMPRT.IsMethod2Fail[i])
                                                {
                                                    if (SMMain.IsProductionMode) { ++SMPRT.S5M2Counter; }
                                                    else { SMMain.SendStatusMsg("Detected using 2nd method"); }
                                                }

                                                else if (SMPRT.IsMethod3Fail[i])
                                                {
                                                    if (SMMain.IsProductionMode) { ++SMPRT.S5M3Counter; }
                                                    else { SMMain.SendStatusMsg("Detected using 3rd method"); }
                                                }

                                                else if (SMPRT.IsMethod4Fail[i])
                                                {
                                                    if (SMMain.IsProductionMode) { ++SMPRT.S5M4Counter; }
                                                    else { SMMain.SendStatusMsg("Detected using 4th method"); }
                                                }

                                                else if (SMPRT.IsMethod5Fail[i])
                                                {
                                                    if (SMMain.IsProductionMode) { ++SMPRT.S5M5Counter; }
                                                    else { SMMain.SendStatusMsg("Detected using 5th method"); }
                                                }
                                            }
                                        }
                                    }

                                    //Check Side Wall Chipping
                                    bool bResult = false;
                                    if (SMPRT.IsCheckSideWallChip)
                                    {
                                        // ProcessResultChip gives the chip result for side i. A
                                        // true result sets CHIP and appends "H" only if the
                                        // builder is still empty.
                                        bResult = ProcessResultChip(i);

                                        if (bResult)
                                        {
                                            if (m_sbStatus.Length == 0)
                                            {
                                                SMPRT.CurrentDieResult = VisionCategory.CHIP;
                                                m_sbStatus.Append("H");
                                            }
                                        }
                                    }

                                    // Any side that no check marked is set to PASS, so after the
                                    // loop every checked slot holds a category.
                                    if (SMPRT.FSResult[i] == VisionCategory.NONE)
                                        SMPRT.FSResult[i] = VisionCategory.PASS;
                                }
                            }
                        }
                    }
                }

                //if no fail - pass
                if (m_sbStatus.Length == 0)
                {
                    // Every path that did not return early reaches this point, including the one
                    // where surface inspection is off. An empty builder here means a pass.
                    m_sbStatus.Append("P");
                    SMPRT.CurrentDieResult = VisionCategory.PASS;

                    SMPRT.FSResult[0] = VisionCategory.PASS;
                }

                // m_strStatus is refreshed from the builder here. The builder is never empty at
                // this point.
                m_strStatus = m_sbStatus.ToString();
                int i1;

                // bsw result analysis
                csStatus = " ";

                //whichever is first instead of last
                for (i1 = 0; i1 < m_strStatus.Length; i1++)
                {
                    // The result letter is the first character of the status, that is, the first
                    // failing check's letter. Every appended letter is a non-space character, so
                    // the loop stops on its first pass.
                    csStatus = m_strStatus.Substring(0, 1);

                    if (!csStatus.Contains(" "))
                    {
                        break;
                    }
                    if (i1 == m_strStatus.Length)
                    {
                        csStatus = "P";
                    }
                }

                // The packet has the same layout as the other returns. It carries the die offsets
                // computed in the sorting branch, or the "P00000" defaults when surface inspection
                // is off.
                m_sbProductionMsg.Length = 0;

                //Start of Packet
                m_sbProductionMsg.Append("03");

                //Result
                m_sbProductionMsg.Append(csStatus);

                //X Sign
                m_sbProductionMsg.Append(m_strDirX);

                //X Offset
                m_sbProductionMsg.Append(m_strX);

                //Y Sign
                m_sbProductionMsg.Append(m_strDirY);

                //Y Offset
                m_sbProductionMsg.Append(m_strY);

                //End of Packet
                m_sbProductionMsg.Append("Y");

                // PreviousUnitResult is updated only during handler production.
                if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
                    SMPRT.PreviousUnitResult = SMPRT.CurrentDieResult;

                return m_sbProductionMsg.ToString();
            }

            catch (Exception err)
            {
                // The full exception text goes to the debug channel, and the caller gets "Null", a
                // string outside the packet format.
                SMMain.SendDebugMsg(err.ToString());
                return "Null";
            }
        }

       
    }
}
