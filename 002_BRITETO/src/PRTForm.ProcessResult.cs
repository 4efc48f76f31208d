/*
 * Turns the side-inspection and pick-up head results already held by m_VPPRT, together with the
 * SMPRT settings, into a per-die verdict and a fixed-layout reply string that starts with "03".
 * ProcessResultNew first clears the status buffer, the per-side results and the offset fields,
 * then takes one of three paths: the pick-up head offset check, a dry-run shortcut that always
 * passes, or the bump and side wall evaluation. That evaluation applies score, thickness, crack
 * and chip checks to the sides in that order. The first failure recorded fixes the one-letter
 * status code and, in most cases, CurrentDieResult; later checks only mark individual sides in
 * FSResult. Status and debug text go out through SMMain as each check runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VisionCommon;
using VisionCommon.Interface;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        #region For Production Mode
        /// <summary>
        /// Returns "03", one status letter, an X direction and five-digit X magnitude, a Y
        /// direction and five-digit Y magnitude, then "Y", which is 16 characters when the
        /// magnitudes fit. It also writes SMPRT's die result, FSResult and counters, so that state
        /// describes the current die only after this returns.
        /// </summary>
        public string ProcessResultNew()
        {
            // Every call starts from a clean slate: the four accumulated side-fail flags are
            // cleared so nothing from the previous die carries over.
            SMPRT.bIsFailTopAccum = false;
            SMPRT.bIsFailLeftAccum = false;
            SMPRT.bIsFailRightAccum = false;
            SMPRT.bIsFailDownAccum = false;

            // m_sbStatus never holds more than one letter per call. Each append below either goes
            // into a just-cleared buffer or is guarded by a length check, so the first code
            // recorded wins.
            m_sbStatus.Length = 0;
            m_strStatus = "";

            // Results start at the enum's default value. Sides that no enabled check touches keep
            // it, and this matters because the thickness and crack checks only act on sides
            // currently marked Pass.
            SMPRT.CurrentDieResult = default(VisionCategory);

            for (int i = 0; i < SMPRT.FSResult.Length; i++)
            {
                SMPRT.FSResult[i] = default(VisionCategory);
            }

            // Default reply offsets are a positive direction with zero magnitude. Only the pick-up
            // head path writes its own offset fields, so the die path below sends these values
            // unchanged.
            m_strDirX = "P";
            m_strX = "00000";
            m_strDirY = "P";
            m_strY = "00000";

            // Pick-up head offset mode takes precedence over the dry-run and die-inspection paths,
            // and it returns on its own.
            if (SMPRT.IsCheckPUHOffset)
            {
                m_strEmptyOffsetDirX = "P";
                m_strEmptyOffsetX = "00000";
                m_strEmptyOffsetDirY = "P";
                m_strEmptyOffsetY = "00000";

                // CheckEmpty2 decides pass or fail. On a pass, its EmptyOffsetX and EmptyOffsetY
                // are compared with the crosshair to give the head's offset in micrometres.
                if (m_VPPRT.CheckEmpty2() == true)
                {
                    m_sbStatus.Append("P");
                    // The magnitude is the pixel distance times the calibrated pixel width,
                    // rounded by Convert.ToInt32 (ties go to even) and padded to five digits.
                    // Example: EmptyOffsetX 510, crosshair X 500 and 2.0 µm per pixel give 20,
                    // which is sent as "00020". PadLeft does not truncate, so a value of 100000 or
                    // more makes this field six digits and the reply longer.
                    m_strEmptyOffsetX = Convert.ToInt32(Math.Abs((m_VPPRT.EmptyOffsetX - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um * 1f)).ToString().PadLeft(5, '0');
                    // The X sign is crosshair minus offset. In the example above, 500 - 510 is
                    // negative, so the direction is "N"; a difference of exactly zero counts as
                    // "P".
                    if ((m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX) >= 0)
                    {
                        m_strEmptyOffsetDirX = "P";
                    }
                    else
                    {
                        m_strEmptyOffsetDirX = "N";
                    }
                    m_strEmptyOffsetY = Convert.ToInt32(Math.Abs((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um * 1f)).ToString().PadLeft(5, '0');
                    // The Y sign is taken the other way round, offset minus crosshair, so an
                    // offset at a larger image row than the crosshair reports "P".
                    if ((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) >= 0)
                    {
                        m_strEmptyOffsetDirY = "P";
                    }
                    else
                    {
                        m_strEmptyOffsetDirY = "N";
                    }
                    // Show crosshair
                    SMPRT.IsDrawPUHOffset = true;
                    // The logged values keep their sign and two decimals, following the same sign
                    // conventions as the reply fields, whereas the handler is sent rounded
                    // absolute values.
                    SMMain.SendStatusMsg("Pick-up Head X Center = " +
                        ((m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00") +
                        " μm, Pick-up Head Y Center = " +
                        ((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00") + " μm");
                    // Processed points are cleared on both outcomes, so the next inspection starts
                    // without this one's points.
                    m_VPPRT.ClearProcessedPoints();
                }
                else
                {
                    m_sbStatus.Append("F");
                    SMMain.SendStatusMsg("Pick-up Head Offset Inspection Fail.");
                    m_VPPRT.ClearProcessedPoints();
                }

                m_strStatus = m_sbStatus.ToString();
                m_sbProductionMsg.Length = 0;
                m_sbProductionMsg.Append("03");
                // Only the first status letter is used. Passing with the example numbers and a
                // zero Y offset gives "03PN00020P00000Y".
                m_sbProductionMsg.Append(m_strStatus.Substring(0, 1));
                m_sbProductionMsg.Append(m_strEmptyOffsetDirX);
                m_sbProductionMsg.Append(m_strEmptyOffsetX);
                m_sbProductionMsg.Append(m_strEmptyOffsetDirY);
                m_sbProductionMsg.Append(m_strEmptyOffsetY);
                m_sbProductionMsg.Append("Y");
                return m_sbProductionMsg.ToString();
            }
            else if ((SMMain.IsDryRun || SMPRT.IsDryRun) && SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {
                // A dry run during handler production skips all inspection. The die counts as a
                // pass, the pass counter and previous-unit result are updated, and the fixed pass
                // reply is returned.
                SMPRT.CurrentDieResult = VisionCategory.Pass;
                SMPRT.PassCounter++;
                SMPRT.PreviousUnitResult = SMPRT.CurrentDieResult;
                return "03PP00000P00000Y";
            }
            else
            {
                // m_strStatus was cleared at the top of the call, so in this path the test depends
                // only on IsCheckScore.
                if (SMPRT.IsCheckScore && !m_strStatus.Contains("F"))
                {
                    // Side scores are checked only when the five-side feature and handler
                    // go-center are both on. Otherwise FSResult[1] to FSResult[4] keep their
                    // default value.
                    if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                    {
                        // Index 1 is logged as the left side; indices 2, 3 and 4 below are up,
                        // right and down. A score below the threshold fails, and an equal score
                        // passes.
                        if (m_VPPRT.FSDieInfo[1].Score < SMPRT.m_fSWPassScore)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                            }
                            // Percentages are rounded to a whole number before formatting, so a
                            // score of 0.756 prints as "76.0". The template number is shown
                            // one-based.
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Left Score Fail. Template {0}. " +
                                    "Current Die Score : {1}%, Setting 4 Sides Score : {2}%", SMPRT.TemplateNo + 1,
                                    Convert.ToInt32(m_VPPRT.FSDieInfo[1].Score * 100).ToString("0.0"),
                                    Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                            // A score failure always sets Reject, even when an earlier side
                            // already recorded the status letter.
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                            // The side is marked Reject unless the status begins with 'E'. At this
                            // point the buffer holds at least the letter ensured just above.
                            if (m_sbStatus.Length > 0 && Convert.ToChar(m_sbStatus[0]) != 'E')
                                SMPRT.FSResult[1] = VisionCategory.Reject;
                        }
                        else
                        {
                            SMPRT.FSResult[1] = VisionCategory.Pass;
                        }
                        if (m_VPPRT.FSDieInfo[2].Score < SMPRT.m_fSWPassScore)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                            }
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Up Score Fail. Template {0}. " +
                                    "Current Die Score : {1}%, Setting 4 Sides Score : {2}%", SMPRT.TemplateNo + 1,
                                    Convert.ToInt32(m_VPPRT.FSDieInfo[2].Score * 100).ToString("0.0"),
                                    Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                            if (m_sbStatus.Length > 0 && Convert.ToChar(m_sbStatus[0]) != 'E')
                                SMPRT.FSResult[2] = VisionCategory.Reject;
                        }
                        else
                        {
                            SMPRT.FSResult[2] = VisionCategory.Pass;
                        }
                        if (m_VPPRT.FSDieInfo[3].Score < SMPRT.m_fSWPassScore)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                            }
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Right Score Fail. Template {0}. " +
                                    "Current Die Score : {1}%, Setting 4 Sides Score : {2}%", SMPRT.TemplateNo + 1,
                                    Convert.ToInt32(m_VPPRT.FSDieInfo[3].Score * 100).ToString("0.0"),
                                    Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                            if (m_sbStatus.Length > 0 && Convert.ToChar(m_sbStatus[0]) != 'E')
                                SMPRT.FSResult[3] = VisionCategory.Reject;
                        }
                        else
                        {
                            SMPRT.FSResult[3] = VisionCategory.Pass;
                        }
                        if (m_VPPRT.FSDieInfo[4].Score < SMPRT.m_fSWPassScore)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                m_sbStatus.Append("F");
                            }
                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Down Score Fail. Template {0}. " +
                                "Current Die Score : {1}%, Setting 4 Sides Score : {2}%", SMPRT.TemplateNo + 1,
                                Convert.ToInt32(m_VPPRT.FSDieInfo[4].Score * 100).ToString("0.0"),
                                Convert.ToInt32(SMPRT.m_fSWPassScore * 100)));
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                            if (m_sbStatus.Length > 0 && Convert.ToChar(m_sbStatus[0]) != 'E')
                                SMPRT.FSResult[4] = VisionCategory.Reject;
                        }
                        else
                        {
                            SMPRT.FSResult[4] = VisionCategory.Pass;
                        }
                    }
                }
                else
                {
                    // With score checking off, every side starts as Pass so that the thickness,
                    // crack and chip checks below can still mark them.
                    if (!SMPRT.IsCheckScore)
                    {
                        SMPRT.FSResult[1] = VisionCategory.Pass;
                        SMPRT.FSResult[2] = VisionCategory.Pass;
                        SMPRT.FSResult[3] = VisionCategory.Pass;
                        SMPRT.FSResult[4] = VisionCategory.Pass;
                    }
                }

                // The thickness check converts each side's measured size to micrometres: left and
                // right use width times pixel width, while up and down use height times pixel
                // height.
                if (SMMain.r_IsWith5SFeature && SMPRT.IsCheckUnitThickness_4Sides && SMPRT.IsHandlerGoCenter)
                {
                    // The left side fails when it lies outside MinThickness to MaxThickness
                    // (values equal to either bound pass) or when thickness-difference flag 0 is
                    // set; flags 0 to 3 map to sides 1 to 4. Example: a width of 40 px at 2.5 µm
                    // is 100 µm, which passes for limits 80 and 120.
                    if (m_VPPRT.FSDieInfo[1].Size.Width * m_VPPRT.Calibration.PixelWidth_um < SMPRT.MinThickness ||
                        m_VPPRT.FSDieInfo[1].Size.Width * m_VPPRT.Calibration.PixelWidth_um > SMPRT.MaxThickness ||
                        SMPRT.IsFailThicknessDiff[0])
                    {
                        // Unlike the score check, this changes CurrentDieResult only if no earlier
                        // check has recorded a status letter.
                        if (m_sbStatus.Length == 0)
                        {
                            m_sbStatus.Append("F");
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                        }
                        // Only a side still marked Pass is rejected and reported, so a side
                        // already failed by its score gets no second message.
                        if (SMPRT.FSResult[1] == VisionCategory.Pass)
                        {
                            SMPRT.FSResult[1] = VisionCategory.Reject;
                            if (SMPRT.IsFailThicknessDiff[0])
                            {
                                // Reports the difference value scaled by pixel width. The µm text
                                // inside the format string is copied literally, so 3 px at 2.5 µm
                                // prints "7.50μm".
                                SMMain.SendStatusMsg("Bump and Side Wall : Left Unit Thickness difference is " + (SMPRT.fLeftThickness * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00μm"));
                            }
                            else
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Left Unit Thickness Fail.");
                            }
                        }
                    }
                    // The up side follows the same rule using height, PixelHeight_um and
                    // difference flag 1.
                    if (m_VPPRT.FSDieInfo[2].Size.Height * m_VPPRT.Calibration.PixelHeight_um < SMPRT.MinThickness ||
                        m_VPPRT.FSDieInfo[2].Size.Height * m_VPPRT.Calibration.PixelHeight_um > SMPRT.MaxThickness ||
                        SMPRT.IsFailThicknessDiff[1])
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            m_sbStatus.Append("F");
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                        }
                        if (SMPRT.FSResult[2] == VisionCategory.Pass)
                        {
                            SMPRT.FSResult[2] = VisionCategory.Reject;
                            if (SMPRT.IsFailThicknessDiff[1])
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Up Unit Thickness difference is " + (SMPRT.fUpThickness * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00μm"));
                            }
                            else
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Up Unit Thickness Fail.");
                            }
                        }
                    }
                    // The right side uses width, PixelWidth_um and difference flag 2.
                    if (m_VPPRT.FSDieInfo[3].Size.Width * m_VPPRT.Calibration.PixelWidth_um < SMPRT.MinThickness ||
                        m_VPPRT.FSDieInfo[3].Size.Width * m_VPPRT.Calibration.PixelWidth_um > SMPRT.MaxThickness ||
                        SMPRT.IsFailThicknessDiff[2])
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            m_sbStatus.Append("F");
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                        }
                        if (SMPRT.FSResult[3] == VisionCategory.Pass)
                        {
                            SMPRT.FSResult[3] = VisionCategory.Reject;
                            if (SMPRT.IsFailThicknessDiff[2])
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Right Unit Thickness difference is " + (SMPRT.fRightThickness * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00μm"));
                            }
                            else
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Right Unit Thickness Fail.");
                            }
                        }
                    }
                    // The down side uses height, PixelHeight_um and difference flag 3.
                    if (m_VPPRT.FSDieInfo[4].Size.Height * m_VPPRT.Calibration.PixelHeight_um < SMPRT.MinThickness ||
                        m_VPPRT.FSDieInfo[4].Size.Height * m_VPPRT.Calibration.PixelHeight_um > SMPRT.MaxThickness ||
                        SMPRT.IsFailThicknessDiff[3])
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            m_sbStatus.Append("F");
                            SMPRT.CurrentDieResult = VisionCategory.Reject;
                        }
                        if (SMPRT.FSResult[4] == VisionCategory.Pass)
                        {
                            SMPRT.FSResult[4] = VisionCategory.Reject;
                            if (SMPRT.IsFailThicknessDiff[3])
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Down Unit Thickness difference is " + (SMPRT.fDownThickness * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00μm"));
                            }
                            else
                            {
                                SMMain.SendStatusMsg("Bump and Side Wall : Down Unit Thickness Fail.");
                            }
                        }
                    }
                }

                if (SMMain.r_IsWith5SFeature && SMPRT.IsHandlerGoCenter)
                {
                    // Loops over side indices from 1 up to one less than the integer value of
                    // SMPRT.ProductionMode; a value of 5 covers indices 1 to 4. Crack and then
                    // chip are evaluated for each side in turn, so a chip on side 1 claims the
                    // status before a crack on side 2.
                    for (int i = 1; i < (int)SMPRT.ProductionMode; i++)
                    {
                        if (SMPRT.IsCheckSideWallCrack)
                        {
                            // A set flag from any of the five methods marks a crack on this side.
                            if (SMPRT.IsMethod1Fail[i] || SMPRT.IsMethod2Fail[i] || SMPRT.IsMethod3Fail[i] || SMPRT.IsMethod4Fail[i] || SMPRT.IsMethod5Fail[i])
                            {
                                // A side that is already rejected, or was never set to Pass, is
                                // not reported or counted again, but its crack depth below is
                                // still recorded.
                                if (SMPRT.FSResult[i] == VisionCategory.Pass)
                                {
                                    SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Side Wall Crack Fail. Please refer MISC for details."));
                                    // A crack gives status 'K' and Misc only when it is the die's
                                    // first failure.
                                    if (m_sbStatus.Length == 0)
                                    {
                                        m_sbStatus.Append("K");
                                        SMPRT.CurrentDieResult = VisionCategory.Misc;
                                    }
                                    // The else-if chain counts only the lowest-numbered method
                                    // that flagged this side. In production mode it increments
                                    // that method's counter; otherwise it names the method in a
                                    // status message.
                                    if (SMPRT.IsMethod1Fail[i])
                                    {
                                        if (SMMain.IsProductionMode)
                                        {
                                            SMPRT.S5M1Counter++;
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg("Detected using 1st method");
                                        }
                                    }
                                    else if (SMPRT.IsMethod2Fail[i])
                                    {
                                        if (SMMain.IsProductionMode)
                                        {
                                            SMPRT.S5M2Counter++;
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg("Detected using 2nd method");
                                        }
                                    }
                                    else if (SMPRT.IsMethod3Fail[i])
                                    {
                                        if (SMMain.IsProductionMode)
                                        {
                                            SMPRT.S5M3Counter++;
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg("Detected using 3rd method");
                                        }
                                    }
                                    else if (SMPRT.IsMethod4Fail[i])
                                    {
                                        if (SMMain.IsProductionMode)
                                        {
                                            SMPRT.S5M4Counter++;
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg("Detected using 4th method");
                                        }
                                    }
                                    else if (SMPRT.IsMethod5Fail[i])
                                    {
                                        if (SMMain.IsProductionMode)
                                        {
                                            SMPRT.S5M5Counter++;
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg("Detected using 5th method");
                                        }
                                    }
                                    // The side becomes Misc whichever method found the crack.
                                    SMPRT.FSResult[i] = VisionCategory.Misc;
                                }
                                // The depth in pixels is scaled by PixelWidth_um for every side.
                                // The field is overwritten on each flagged side, so it ends up
                                // holding the last flagged side's depth.
                                fCrackValue = m_VPPRT.FSDieInfo[i].CrackDepth * m_VPPRT.Calibration.PixelWidth_um;
                            }
                        }

                        // Chip checking runs for every side in the loop, whatever the crack
                        // result, and ProcessResultChip decides the outcome for each side index.
                        bool IsChip = false;
                        if (SMPRT.IsCheckSideWallChip)
                        {
                            IsChip = ProcessResultChip(i);
                            if (IsChip)
                            {
                                // A chip sets Chip and status 'H' only when it is the die's first
                                // failure.
                                if (m_sbStatus.Length == 0)
                                {
                                    SMPRT.CurrentDieResult = VisionCategory.Chip;
                                    m_sbStatus.Append("H");
                                }
                            }
                        }
                    }
                }
                

                // An empty status means no enabled check failed; only then are the die and
                // FSResult[0] set to Pass.
                if (m_sbStatus.Length == 0)
                {
                    SMMain.SendDebugMsg("BSW: Status PASS");

                    SMPRT.CurrentDieResult = VisionCategory.Pass;
                    SMPRT.FSResult[0] = VisionCategory.Pass;
                    m_sbStatus.Append("P");
                }

                m_strStatus = m_sbStatus.ToString();
                // The production message buffer is reused across calls, so it is cleared before
                // the reject reply is built.
                m_sbProductionMsg.Length = 0;

                // A passing die always gets the fixed pass reply with zero offsets.
                if (SMPRT.CurrentDieResult == VisionCategory.Pass)
                {
                    SMMain.SendDebugMsg("BSW: Send unit Pass result| m_strStatus: '" + m_strStatus + "'");
                    return "03PP00000P00000Y";
                }
                else
                {
                    m_strStatus = m_sbStatus.ToString();
                    // The loop reads the first character on every pass. Since status holds a
                    // single non-space letter, it breaks on the first pass and c is that letter,
                    // for example "F" when a score failed before any crack was found.
                    string c = " ";
                    int i = 0;
                    while (i != m_strStatus.Length)
                    {
                        c = m_strStatus.Substring(0, 1);
                        if (!c.Contains(" "))
                        {
                            break;
                        }
                        if (i == m_strStatus.Length)
                        {
                            c = "P";
                        }
                        i++;
                    }
                    // The reject reply reuses the default offsets set at the top, giving for
                    // example "03FP00000P00000Y" for a score or thickness failure.
                    m_sbProductionMsg.Append("03");
                    m_sbProductionMsg.Append(c);
                    m_sbProductionMsg.Append(m_strDirX);
                    m_sbProductionMsg.Append(m_strX);
                    m_sbProductionMsg.Append(m_strDirY);
                    m_sbProductionMsg.Append(m_strY);
                    m_sbProductionMsg.Append("Y");
                    return m_sbProductionMsg.ToString();
                }
            }
        }
        #endregion
    }
}
