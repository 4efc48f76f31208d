/*
 * Turns the outcome of one unit's inspection into the short result string that goes back to the
 * handler, and judges whether two dies were found too far apart to be the same unit.
 * ProcessResultNew1 takes one of three paths: a fixed pass reply in production dry-run, a pick-up
 * head offset check that reports the measured X/Y offset in micrometres, or a bump and side wall
 * check that maps each reported defect onto the shared FSResult slots. Every reply is "03", a
 * one-letter P/F status, a direction letter and five digits for X and again for Y, then "Y". Both
 * methods read the vision state held in m_VPPRT; ProcessResultNew1 also writes the shared per-die
 * results in VisionCommon.SMPRT.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Common;
using Euresys;
using SideWallComponent;
using SideWallComponent.Component;

namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {

        #region "Handlers"
            #region "RCNew"

                /// <summary>
                /// Returns the reply string and updates VisionCommon.SMPRT as a side effect. This
                /// includes CurrentDieResult, FSResult and, in dry-run only, PassCounter and
                /// PreviousUnitResult.
                /// </summary>
                public string ProcessResultNew1()
                {
                    // Dry-run skips all inspection only when the handler is also in production
                    // mode. The unit is counted as a pass, and the fixed string reports status P
                    // with zero offsets on both axes.
                    if ((VisionCommon.SMMain.IsDryRun || VisionCommon.SMPRT.IsDryRun) && VisionCommon.SMMain.IsHandlerProduction && VisionCommon.SMMain.IsProductionMode)
                    {
                        VisionCommon.SMPRT.CurrentDieResult = VisionCommon.VisionCategory.PASS;
                        VisionCommon.SMPRT.PassCounter++;
                        VisionCommon.SMPRT.PreviousUnitResult = VisionCommon.SMPRT.CurrentDieResult;

                        string strDummy = "03PP00000P00000Y";
                        return strDummy;
                    }

                    StringBuilder sbStatus = new StringBuilder();
                    // The die result starts as NONE, so nothing is left over from the previous
                    // unit before this call decides PASS or FAIL.
                    VisionCommon.SMPRT.CurrentDieResult = VisionCommon.VisionCategory.NONE;

                    // These zero offsets are the X/Y fields sent by the side wall path. That path
                    // never measures a position, so a failed unit still reports P00000 on both
                    // axes.
                    m_strDirX = "P";
                    m_strX = "00000";
                    m_strDirY = "P";
                    m_strY = "00000";

                    // In pick-up head offset mode, the reply carries the measured position of the
                    // empty head instead of a die result.
                    if (VisionCommon.SMPRT.IsCheckPUHOffset)
                    {
                        m_strEmptyOffsetDirX = "P";
                        m_strEmptyOffsetX = "00000";
                        m_strEmptyOffsetDirY = "P";
                        m_strEmptyOffsetY = "00000";

                        if (m_VPPRT.CheckEmpty2())
                        {
                            // m_sbStatus is a field that this method appends to without clearing
                            // it. Only its first character is copied into the reply.
                            m_sbStatus.Append("P");
                            // The pixel distance is scaled to micrometres, rounded to an integer
                            // and zero-padded. For example, EmptyOffsetX 510, crosshair X 500 and
                            // PixelWidth_um 2.5 give 10 × 2.5 = 25, which becomes "00025". PadLeft
                            // does not shorten values longer than five digits.
                            m_strEmptyOffsetX = Convert.ToInt32(Math.Abs((m_VPPRT.EmptyOffsetX - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um * 1.0f)).ToString().PadLeft(5, '0');

                            // X is positive when the crosshair lies at or right of the found
                            // position. In the example above, 500 − 510 = −10, so the direction is
                            // "N".
                            if (m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX >= 0)
                                m_strEmptyOffsetDirX = "P";
                            else
                                m_strEmptyOffsetDirX = "N";

                            m_strEmptyOffsetY = Convert.ToInt32(Math.Abs((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um * 1.0f)).ToString().PadLeft(5, '0');

                            // The subtraction order for Y is the reverse of X: positive when the
                            // found position is at or below the crosshair in image rows. Each
                            // letter matches the signed value shown in the status message.
                            if (m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y >= 0)
                                m_strEmptyOffsetDirY = "P";
                            else
                                m_strEmptyOffsetDirY = "N";

                            VisionCommon.SMPRT.IsDrawPUHOffset = true;

                            // The operator message shows the same two offsets with their signs and
                            // two decimals, before the reply rounds them.
                            VisionCommon.SMMain.SendStatusMsg("Pick-up Head X Center = " + ((m_VPPRT.CrosshairPoint.X - m_VPPRT.EmptyOffsetX) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00") + " μm" + ", Pick-up Head Y Center = " + ((m_VPPRT.EmptyOffsetY - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00") + " μm");
                            // Processed points are cleared on both outcomes, so the next
                            // inspection starts without them.
                            m_VPPRT.ClearProcessedPoints();
                        }
                        else
                        {
                            m_sbStatus.Append("F");

                            VisionCommon.SMMain.SendStatusMsg(("Pick-up Head Offset Inspection Fail."));

                            m_VPPRT.ClearProcessedPoints();
                        }

                        m_strStatus = m_sbStatus.ToString();

                        // Communication Protocol
                        m_sbProductionMsg.Length = 0;

                        // Reply layout: "03", status letter, X direction, five X digits, Y
                        // direction, five Y digits, and a closing "Y".
                        m_sbProductionMsg.Append("03");
                        m_sbProductionMsg.Append(m_strStatus.Substring(0, 1));
                        m_sbProductionMsg.Append(m_strEmptyOffsetDirX);
                        m_sbProductionMsg.Append(m_strEmptyOffsetX);
                        m_sbProductionMsg.Append(m_strEmptyOffsetDirY);
                        m_sbProductionMsg.Append(m_strEmptyOffsetY);
                        m_sbProductionMsg.Append("Y");

                        return m_sbProductionMsg.ToString();
                    }
                    else
                    {
                        // Slots 1 to 4 start as PASS, and each defect reported below can only
                        // lower one slot to FAIL. If m_sw_component is null or reports no results,
                        // the unit passes.
                        VisionCommon.SMPRT.FSResult[1] = VisionCommon.VisionCategory.PASS;
                        VisionCommon.SMPRT.FSResult[2] = VisionCommon.VisionCategory.PASS;
                        VisionCommon.SMPRT.FSResult[3] = VisionCommon.VisionCategory.PASS;
                        VisionCommon.SMPRT.FSResult[4] = VisionCommon.VisionCategory.PASS;
                        if (m_sw_component != null)
                        {
                            var res = m_sw_component.GetResult();
                            if (res.Count != 0)
                            {
                                foreach (var item in res)
                                {
                                    // Several defect kinds share a slot. Top chipping and narrow
                                    // width go to slot 1. Bottom chipping and shortened height go
                                    // to slot 2. Left chipping and narrow top go to slot 3. Right
                                    // chipping, narrow bottom and missing encapsulation go to slot
                                    // 4. Any other key changes nothing and does not fail the unit.
                                    switch (item.Key)
                                    {
                                        case ESWResult.BSW_INSP_SW_TOP_CHIPING_EXCEED_LIMIT:
                                            // "F" is appended only for the first defect, so the
                                            // status stays one letter however many defects are
                                            // listed.
                                            if(sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[1] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :"+ item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_SW_BTM_CHIPING_EXCEED_LIMIT:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[2] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_SW_LEFT_CHIPING_EXCEED_LIMIT:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[3] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_SW_RIGHT_CHIPING_EXCEED_LIMIT:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[4] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_SW_WIDTH_NARROW:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[1] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_SW_HEIGHT_SHORTEN:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[2] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_WIDTH_TOP_NARROW:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[3] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_WIDTH_BTM_NARROW:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[4] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                        case ESWResult.BSW_INSP_ENCAPSULATION_MISSING:
                                            if (sbStatus.Length == 0) sbStatus.Append("F");
                                            VisionCommon.SMPRT.FSResult[4] = VisionCommon.VisionCategory.FAIL;
                                            VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall :" + item.Value);
                                            break;
                                    }
                                }
                            }
                        }

                        // An empty status means no listed defect was found. All five slots are
                        // then set to PASS, with slot 0 holding the overall unit result.
                        if (sbStatus.Length == 0)
                        {
                            VisionCommon.SMMain.SendDebugMsg($"BSW: Status PASS");
                            VisionCommon.SMPRT.CurrentDieResult = VisionCommon.VisionCategory.PASS;
                            VisionCommon.SMPRT.FSResult[0] = VisionCommon.VisionCategory.PASS;
                            VisionCommon.SMPRT.FSResult[1] = VisionCommon.VisionCategory.PASS;
                            VisionCommon.SMPRT.FSResult[2] = VisionCommon.VisionCategory.PASS;
                            VisionCommon.SMPRT.FSResult[3] = VisionCommon.VisionCategory.PASS;
                            VisionCommon.SMPRT.FSResult[4] = VisionCommon.VisionCategory.PASS;
                            sbStatus.Append("P");
                        }
                        else
                        {

                            // On failure only slot 0 is set here; slots 1 to 4 keep whatever the
                            // defect switch assigned.
                            VisionCommon.SMPRT.CurrentDieResult = VisionCommon.VisionCategory.FAIL;
                            VisionCommon.SMPRT.FSResult[0] = VisionCommon.VisionCategory.FAIL;

                        }

                        m_strStatus = sbStatus.ToString();

                        // Communication Protocol
                        m_sbProductionMsg.Length = 0;

                        // A passing unit returns the same fixed string as dry-run, without using
                        // m_sbProductionMsg.
                        if (VisionCommon.SMPRT.CurrentDieResult == VisionCommon.VisionCategory.PASS)
                        {
                            VisionCommon.SMMain.SendDebugMsg($"BSW: Send unit Pass result| m_strStatus: '{m_strStatus}'");
                            return "03PP00000P00000Y";
                        }
                        else
                        {
                            m_strStatus = sbStatus.ToString();
                            string strStatus = " ";
                            // The status here is always "F", so the first pass takes "F" and
                            // breaks. The reply becomes "03FP00000P00000Y".
                            for (int i = 0; i != m_strStatus.Length; i++)
                            {
                                strStatus = m_strStatus.Substring(0, 1);

                                if (!strStatus.Contains(" ")) break;
                                if (i == m_strStatus.Length) strStatus = "P";
                            }
                            m_sbProductionMsg.Append("03");
                            m_sbProductionMsg.Append(strStatus);
                            m_sbProductionMsg.Append(m_strDirX);
                            m_sbProductionMsg.Append(m_strX);
                            m_sbProductionMsg.Append(m_strDirY);
                            m_sbProductionMsg.Append(m_strY);
                            m_sbProductionMsg.Append("Y");

                            return m_sbProductionMsg.ToString();
                        }

                    }
                }

                /// <summary>
                /// Returns true only when the matcher found at least two dies and the next die's
                /// center is too far from the first die's center to be the same unit.
                /// </summary>
                private bool CheckDoubleUnit()
                {
                    if (m_VPPRT.MatcherFinderInfo.Count >= 2)
                    {
                        // A center with IsEmpty true, or one equal to the first die's center,
                        // counts as no second unit.
                        if (!m_VPPRT.NextDieInfo.Center.IsEmpty && m_VPPRT.NextDieInfo.Center != m_VPPRT.FSDieInfo[0].Center)
                        {
                            // The limit is 90% of the first die's size on either axis. With width
                            // 100, centers 95 pixels apart in X exceed 90 and return true, while
                            // 85 apart do not, unless Y also exceeds its own limit.
                            if (Math.Abs(m_VPPRT.NextDieInfo.Center.X - m_VPPRT.FSDieInfo[0].Center.X) > 0.9f * m_VPPRT.FSDieInfo[0].Size.Width ||
                              Math.Abs(m_VPPRT.NextDieInfo.Center.Y - m_VPPRT.FSDieInfo[0].Center.Y) > 0.9f * m_VPPRT.FSDieInfo[0].Size.Height)
                            {
                                return true;
                            }
                        }
                    }

                    // Fewer than two matches, no usable next center, or both gaps within limits
                    // all end here as false.
                    return false;
                }

                #endregion
        #endregion

    }
}
