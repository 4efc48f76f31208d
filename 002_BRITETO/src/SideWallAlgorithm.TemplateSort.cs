/*
 * Locates the die on each side-wall view and chooses which template's pattern tools the partial
 * SideWallAlgorithm class uses. Pri_SortTemplate either scores every selected template with its
 * matcher 1 and keeps the winner's matchers 1–4, or, with 5S surface inspection, takes matchers
 * and finders 1–4 from template SMPRT.TemplateNo. DieSortSideWall reads the per-side match lists
 * in m_FSMatcherFinderInfo and places a rectangle gauge at each match. It writes the gauge's
 * corners, mid-edges, center, size, score and angle into m_FSDieInfo, m_99CornerPoint and four
 * per-side point lists. Its gauges always come from template SMPRT.TemplateNo, which need not be
 * the template Pri_SortTemplate picked by score.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Euresys.Open_eVision_2_8;
using VisionCommon;
using MIEALGO;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        #region Public_Function
        /// <summary>
        /// For each side index and each match found for that side, fits a rectangle gauge at the
        /// match position and records the measured geometry; only the 15D/5D snap modes with
        /// Is5SDualMove set actually run a measurement.
        /// </summary>
        public void DieSortSideWall()
        {            
            // Copies the five gauges of the current template into m_FSRectGauge, so the settings
            // changed below are made on the working gauges.
            for (int t = 0; t < 5; t++)
                SMPRT.Template[SMPRT.TemplateNo].FSRectGauge[t].CopyTo(m_FSRectGauge[t], false);

            // Side 0 is never processed; e.g. a ProductionMode whose int value is 5 gives t = 1,
            // 2, 3, 4.
            for (int t = 1; t < (int)SMPRT.ProductionMode; t++)
            {
                //Sort
                for (int i = 0; i < m_FSMatcherFinderInfo[t].Count; i++)
                {
                    // 3840 = 256 + 512 + 1024 + 2048, the four single values set after the first
                    // measurement, so this first pass enables all of them together.
                    m_FSRectGauge[t].ActiveEdges = 3840;
                    m_FSRectGauge[t].MinAmplitude = 10;
                    m_FSRectGauge[t].Thickness = 1;
                    m_FSRectGauge[t].NumFilteringPasses = 10;
                    m_FSRectGauge[t].SetZoom(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                    // The gauge is centred and rotated onto match i before measuring.
                    m_FSRectGauge[t].SetCenterXY(m_FSMatcherFinderInfo[t][i].CenterPoint.X, m_FSMatcherFinderInfo[t][i].CenterPoint.Y);                                       
                    m_FSRectGauge[t].Angle = m_FSMatcherFinderInfo[t][i].Angle;
                    if (t != 0)
                    {
                        // Sides 1 and 4 are measured on the BL image and sides 2 and 3 on the TR
                        // image; in every other mode no Measure runs, and MeasuredRectangle keeps
                        // whatever the gauge already held.
                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.SnapMode_15S:
                            case SnapMode.SnapMode_5S:

                                break;

                            case SnapMode.SnapMode_15D:
                            case SnapMode.SnapMode_5D:
                                if (SMPRT.Is5SDualMove == false)
                                {

                                }
                                else
                                {
                                    if (t == 1) m_FSRectGauge[t].Measure(m_bwBLImage_image);
                                    else if (t == 2) m_FSRectGauge[t].Measure(m_bwTRImage_image);
                                    else if (t == 3) m_FSRectGauge[t].Measure(m_bwTRImage_image);
                                    else if (t == 4) m_FSRectGauge[t].Measure(m_bwBLImage_image);
                                }
                                break;
                        }
                    }

                    // Fills the shared m_ep4Corner and m_ep4Side buffers from the all-edges fit.
                    m_FSRectGauge[t].MeasuredRectangle.GetCorners(m_ep4Corner[0], m_ep4Corner[1], m_ep4Corner[2], m_ep4Corner[3]);
                    m_FSRectGauge[t].MeasuredRectangle.GetMidEdges(m_ep4Side[0], m_ep4Side[1], m_ep4Side[2], m_ep4Side[3]);

                    // m_FSDieInfo[t] is overwritten for every match, so after the loop it
                    // describes only the last match of side t; IsEdgeFail is reset to false each
                    // time.
                    m_FSDieInfo[t].Score = m_FSMatcherFinderInfo[t][i].Score;
                    m_FSDieInfo[t].IsEdgeFail = false;
                    m_FSDieInfo[t].Center = m_FSRectGauge[t].MeasuredRectangle.Center.PointF_fromEuresysPoint();
                    m_FSDieInfo[t].Size   = new SizeF(m_FSRectGauge[t].MeasuredRectangle.SizeX, m_FSRectGauge[t].MeasuredRectangle.SizeY);

                    // Layout of row t in m_99CornerPoint: slots 0–3 corners, 4 center, 5–8
                    // mid-edges. Like m_FSDieInfo, the row is overwritten by each match.
                    for (int j = 0; j < 4; j++)
                    {
                    m_99CornerPoint[t, j]       = m_FSDieInfo[t].Corners[j] = m_ep4Corner[j].PointF_fromEuresysPoint();
                    m_99CornerPoint[t, j + 5]   = m_ep4Side[j].PointF_fromEuresysPoint();
                    }
                    m_99CornerPoint[t, 4] = m_FSRectGauge[t].MeasuredRectangle.Center.PointF_fromEuresysPoint();
                    // The corners and mid-edges are read again into fresh points so they can be
                    // appended to the per-side list in a different order.
                    EPoint TL_Point = new EPoint();
                    EPoint TR_Point = new EPoint();
                    EPoint BL_Point = new EPoint();
                    EPoint BR_Point = new EPoint();
                    m_FSRectGauge[t].MeasuredRectangle.GetCorners(TL_Point,TR_Point,BL_Point,BR_Point);
                    EPoint L_Point = new EPoint();
                    EPoint T_Point = new EPoint();
                    EPoint R_Point = new EPoint();
                    EPoint B_Point = new EPoint();
                    m_FSRectGauge[t].MeasuredRectangle.GetMidEdges(L_Point, T_Point, R_Point, B_Point);
                    // Each match appends eight points in the order TL, TR, BR, BL, then L, T, R,
                    // B; the corners go in clockwise rather than in GetCorners order. The lists
                    // are not cleared here, so point k of match i lands at index 8·i + k.
                    if (t == 1)
                    {
                        m_sw_left_point_list.Add  (TL_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add  (TR_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add   (BR_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add  (BL_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add   (L_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add   (T_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add   (R_Point.PointF_fromEuresysPoint());
                        m_sw_left_point_list.Add   (B_Point.PointF_fromEuresysPoint());
                    }
                    else if (t == 2)
                    {
                        m_sw_top_point_list.Add(TL_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(TR_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(BR_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(BL_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(L_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(T_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(R_Point.PointF_fromEuresysPoint());
                        m_sw_top_point_list.Add(B_Point.PointF_fromEuresysPoint());
                    }
                    else if (t == 3)
                    {
                        m_sw_right_point_list.Add(TL_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(TR_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(BR_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(BL_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(L_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(T_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(R_Point.PointF_fromEuresysPoint());
                        m_sw_right_point_list.Add(B_Point.PointF_fromEuresysPoint());
                    }
                    else if (t == 4)
                    {
                        m_sw_bottom_point_list.Add(TL_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(TR_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(BR_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(BL_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(L_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(T_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(R_Point.PointF_fromEuresysPoint());
                        m_sw_bottom_point_list.Add(B_Point.PointF_fromEuresysPoint());

                    }

                    // Narrows each side's gauge to a single active edge value before the second
                    // measurement.
                    if (t == 1) m_FSRectGauge[1].ActiveEdges = 512;
                    else if (t == 2) m_FSRectGauge[2].ActiveEdges = 1024;
                    else if (t == 3) m_FSRectGauge[3].ActiveEdges = 256;
                    else if (t == 4) m_FSRectGauge[4].ActiveEdges = 2048;
                    // Same image routing as the first measurement: BL image for sides 1 and 4, TR
                    // image for sides 2 and 3.
                    if (t != 0)
                    {
                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.SnapMode_15S:
                            case SnapMode.SnapMode_5S:

                                break;

                            case SnapMode.SnapMode_15D:
                            case SnapMode.SnapMode_5D:
                                if (SMPRT.Is5SDualMove == false)
                                {

                                }
                                else
                                {
                                    if (t == 1) m_FSRectGauge[t].Measure(m_bwBLImage_image);
                                    else if (t == 2) m_FSRectGauge[t].Measure(m_bwTRImage_image);
                                    else if (t == 3) m_FSRectGauge[t].Measure(m_bwTRImage_image);
                                    else if (t == 4) m_FSRectGauge[t].Measure(m_bwBLImage_image);
                                }
                                break;
                        }
                    }

                    // The angle comes from this second, single-edge fit, while center, size,
                    // corners and mid-edges came from the all-edges fit.
                    m_FSDieInfo[t].Angle = m_FSRectGauge[t].MeasuredRectangle.Angle;
                }
            }
        }
        #endregion

        #region Private_Function
        /// <summary>
        /// Returns true unless an exception is thrown; the exception is logged and false is
        /// returned.
        /// </summary>
        public bool Pri_SortTemplate()
        {
            try
            {
                // Stays 0 when no template produces a match, so template 0's matchers are used by
                // default.
                int TID = 0;

                if (SMMain.r_IsWith5SSurfaceInspection == false)
                {
                    // Starts at float.MinValue so the first template with any match always takes
                    // the lead.
                    float fMaxScore = float.MinValue;
                    for (int t = 0; t != SMPRT.TemplateCount; t++)
                    {
                        // Templates without a matcher 1, and those not selected, are skipped and
                        // can never be chosen.
                        if (SMPRT.Template[t].FSPatternMatcher[1] == null)
                        {
                        }
                        else
                        {
                            if (SMPRT.Template[t].IsTemplateSelect == false) continue;

                            // These settings are written onto the template's own matcher 1: up to
                            // two positions within ±10 degrees, with MinScore 0 so low scores are
                            // still returned.
                            SMPRT.Template[t].FSPatternMatcher[1].InitialMinScore = -1;
                            SMPRT.Template[t].FSPatternMatcher[1].MaxPositions = 2;
                            SMPRT.Template[t].FSPatternMatcher[1].MinAngle = -10;
                            SMPRT.Template[t].FSPatternMatcher[1].MaxAngle = 10;
                            SMPRT.Template[t].FSPatternMatcher[1].MinScore = 0;

                            // Every candidate template is searched in the same region,
                            // m_search_roi[0], so their scores are comparable.
                            SMPRT.Template[t].FSPatternMatcher[1].Match(m_search_roi[0]);

                            if (SMPRT.Template[t].FSPatternMatcher[1].NumPositions != 0)
                            {
                                // Uses the score of the first returned position. The strict
                                // comparison keeps the earlier template on a tie: scores 0.8, 0.9,
                                // 0.9 for templates 0, 1, 2 give TID = 1.
                                if (SMPRT.Template[t].FSPatternMatcher[1].GetPosition(0).Score > fMaxScore)
                                {
                                    fMaxScore = SMPRT.Template[t].FSPatternMatcher[1].GetPosition(0).Score;
                                    TID = t;
                                }
                            }
                        }
                    }

                    // Only matcher 1 is scored; matchers 2–4 are taken from the same winning
                    // template.
                    m_FSPatternMatcher[1] = SMPRT.Template[TID].FSPatternMatcher[1];
                    m_FSPatternMatcher[2] = SMPRT.Template[TID].FSPatternMatcher[2];
                    m_FSPatternMatcher[3] = SMPRT.Template[TID].FSPatternMatcher[3];
                    m_FSPatternMatcher[4] = SMPRT.Template[TID].FSPatternMatcher[4];
                }
                else
                {
                    // When the finder array is not length 5, nothing is assigned: the earlier
                    // finder and matcher references stay and the method still returns true.
                    if (SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder.Length == 5) // Array of FSPatternFinder is only from 0 to 4
                    {
                        m_FSPatternFinder[1] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[1];
                        m_FSPatternFinder[2] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[2];
                        m_FSPatternFinder[3] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[3];
                        m_FSPatternFinder[4] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[4];

                        m_FSPatternMatcher[1] = SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[1];
                        m_FSPatternMatcher[2] = SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[2];
                        m_FSPatternMatcher[3] = SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[3];
                        m_FSPatternMatcher[4] = SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[4];
                    }
                }

                return true;
            }

            catch (Exception er)
            {
                // Logs the full exception text through SMMain with the "Bump: " prefix.
                SMMain.SendDebugMsg("Bump: " + er.ToString());
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the m_template_chip_info list object itself, so changes a caller makes to it are
        /// seen by this class.
        /// </summary>
        public  List<SideWallAlgorithm> GetTemplateChipInfo()
        {
            return m_template_chip_info;
        }
    }
}
