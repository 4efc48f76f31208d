/*
 * Draws failing inner-length gauges onto four side-wall views and finds a learnt pattern in four
 * side search ROIs using Open eVision. DrawInnerLength checks the bump and back fail dictionaries
 * for each side, rescales the point gauges stored under that side to fit its view, and paints
 * them. FSPatternMatching runs EasyMatch, or EasyFind in its else branch, for rows 1 to 4 against
 * m_search_roi[Row - 1]. Each hit becomes a MatcherFinderInfo in image coordinates, and
 * lower-scoring hits that overlap another hit are dropped. The four getters return the side-wall
 * point lists that the class holds.
 */
using System;
using System.Collections.Generic;
using Euresys.Open_eVision_2_8;
using VisionCommon;
using System.Drawing;
using System.Windows.Forms;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        #region  Inner Length

        /// <summary>
        /// Paints the inner-length gauges of any side that is listed as failed onto that side's
        /// Graphics. The bump checks are drawn first and the back checks second, each only when its
        /// SMPRT flag is set. A side with no key in the matching fail list is not drawn.
        /// </summary>
        public void DrawInnerLength(Graphics i_Left_graphic, Graphics i_top_graphic, Graphics i_right_graphic, Graphics i_bottom_graphic)
        {
            // Both scales are read only after a side's branch has assigned them, so these starting
            // values never reach SetZoom.
            float scaleX = float.MinValue;
            float scaleY = float.MinValue;
            // Only the pen's colour is used: its R, G and B values are copied into an ERGBColor
            // for every gauge Draw call.
            Pen PenColor = new Pen(Color.Pink, 1);
            if (SMPRT.IsCheckSWBumpChipInnerLength)
            {
                if (m_innerlength_bump_fail_list.ContainsKey(ESideWall.ELEFT))
                {
                    // The left view is 60 units wide and 530 tall, so the ROI is stretched to that
                    // box. For example, an ROI of 120 x 1060 gives scaleX 0.5 and scaleY 0.5.
                    scaleX = 60f / (float)m_bw8ROIRotatedSides[0].Width;
                    scaleY = 530f / (float)m_bw8ROIRotatedSides[0].Height;

                    // Every entry is enumerated and filtered by key, so each gauge stored under
                    // ELEFT is drawn.
                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_bump_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ELEFT)
                        {
                            // SetZoom must come before Draw so that gauge coordinates in ROI
                            // pixels map onto the scaled view.
                            pair.Value.SetZoom(scaleX, scaleY);
                            // The nominal gauge placement is drawn first and the measured (actual)
                            // result second, both in the same colour.
                            pair.Value.Draw(i_Left_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_Left_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);


                        }

                    }
                }

                if (m_innerlength_bump_fail_list.ContainsKey(ESideWall.ETOP))
                {
                    // Top and bottom views are 530 wide and 60 tall, so the axes are the reverse
                    // of the left and right sides. For example, an ROI width of 1060 gives scaleX
                    // 0.5.
                    scaleX = 530f / (float)m_bw8ROIRotatedSides[1].Width;
                    scaleY = 60f / (float)m_bw8ROIRotatedSides[1].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_bump_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ETOP)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_top_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_top_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);

                        }

                    }
                }

                if (m_innerlength_bump_fail_list.ContainsKey(ESideWall.ERIGHT))
                {
                    // The right side uses the same 60 x 530 view box as the left, with ROI index
                    // 2.
                    scaleX = 60f / (float)m_bw8ROIRotatedSides[2].Width;
                    scaleY = 530f / (float)m_bw8ROIRotatedSides[2].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_bump_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ERIGHT)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_right_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_right_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);

                        }

                    }
                }

                if (m_innerlength_bump_fail_list.ContainsKey(ESideWall.EBOTTOM))
                {
                    // The bottom side uses the 530 x 60 box with ROI index 3.
                    scaleX = 530f / (float)m_bw8ROIRotatedSides[3].Width;
                    scaleY = 60f / (float)m_bw8ROIRotatedSides[3].Height;

                    foreach (KeyValuePair<ESideWall,
                        EPointGauge> pair in m_innerlength_bump_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.EBOTTOM)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_bottom_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_bottom_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);


                        }

                    }
                }
            }

            // The back-chip gauges are drawn after the bump gauges on the same Graphics. When both
            // fail on one side, the two sets overlap in the same view.
            if (SMPRT.IsCheckSWBackChipInnerLength)
            {
                if (m_innerlength_back_fail_list.ContainsKey(ESideWall.ELEFT))
                {
                    // The scales are recomputed here, so the back block does not depend on whether
                    // the bump block ran.
                    scaleX = 60f / (float)m_bw8ROIRotatedSides[0].Width;
                    scaleY = 530f / (float)m_bw8ROIRotatedSides[0].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_back_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ELEFT)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_Left_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_Left_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);


                        }

                    }
                }

                if (m_innerlength_back_fail_list.ContainsKey(ESideWall.ETOP))
                {
                    scaleX = 530f / (float)m_bw8ROIRotatedSides[1].Width;
                    scaleY = 60f / (float)m_bw8ROIRotatedSides[1].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_back_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ETOP)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_top_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_top_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);

                        }

                    }
                }

                if (m_innerlength_back_fail_list.ContainsKey(ESideWall.ERIGHT))
                {
                    scaleX = 60f / (float)m_bw8ROIRotatedSides[2].Width;
                    scaleY = 530f / (float)m_bw8ROIRotatedSides[2].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_back_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.ERIGHT)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_right_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_right_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);

                        }

                    }
                }


                if (m_innerlength_back_fail_list.ContainsKey(ESideWall.EBOTTOM))
                {
                    scaleX = 530f / (float)m_bw8ROIRotatedSides[3].Width;
                    scaleY = 60f / (float)m_bw8ROIRotatedSides[3].Height;

                    foreach (KeyValuePair<
                        ESideWall, EPointGauge> pair in m_innerlength_back_point_gauge_list)
                    {

                        if (pair.Key == ESideWall.EBOTTOM)
                        {
                            pair.Value.SetZoom(scaleX, scaleY);
                            pair.Value.Draw(i_bottom_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Nominal);
                            pair.Value.Draw(i_bottom_graphic, new ERGBColor(PenColor.Color.R, PenColor.Color.G, PenColor.Color.B), EDrawingMode.Actual);


                        }

                    }
                }

            }
        }

        #endregion

        /// <summary>
        /// Matches the learnt pattern of each row 1 to 4 inside its search ROI and fills
        /// m_FSMatcherFinderInfo[Row] with the hits that survive overlap removal. MaxOcurance sets
        /// how many candidates are kept; MinScore and the angle limits bound what counts as a hit.
        /// MatchPoint, m_RectanglePitch and m_iFound are shared fields that end up holding the
        /// values of the last row processed.
        /// </summary>
        public void FSPatternMatching(int MaxOcurance, float MinAngle, float MaxAngle,
          float MinScore, bool IsMatchWholeImage, bool IsSurface, bool IsSideWall)
        {
            int Row, i;
            uint u;
            try
            {
                // Temp is a shared field that is reassigned for every hit. Clearing it here resets
                // whatever the previous call left behind.
                if (Temp != null)
                    Temp.Clear();
                // All five result slots are cleared, including slot 0, which this method does not
                // refill. Rows 1 to 4 are filled below.
                for (Row = 0; Row < 5; Row++)
                {
                    m_FSMatcherFinderInfo[Row].Clear();
                }
                m_bIsEasyMatch = SMPRT.IsEasyMatch;
                // The orientation timer is cleared and restarted around each Match call. This
                // final Stop only ends whatever is still running.
                VisionCommon.SMMain.hptOrientation.Start();


                // Row numbers run from 1 to 4, while the search ROIs are indexed from 0, so row 1
                // uses m_search_roi[0].
                for (Row = 1; Row < 5; Row++)
                {
                    m_bIsEasyMatch = true;
                    if (m_bIsEasyMatch || !SMMain.IsLicenseContainEasyFind)
                    {
                        // EasyMatch keeps MaxOcurance + 2 candidates in its initial stage, for
                        // example 3 gives 5. It reports at most one final position. The initial
                        // score threshold comes from SMMain, not from the caller.
                        m_FSPatternMatcher[Row].MaxPositions = 1;
                        m_FSPatternMatcher[Row].MaxInitialPositions = (uint)(MaxOcurance + 2);
                        m_FSPatternMatcher[Row].InitialMinScore = SMMain.r_InitiateScore;
                        m_FSPatternMatcher[Row].MinScore = MinScore;
                        m_FSPatternMatcher[Row].MinAngle = MinAngle;
                        m_FSPatternMatcher[Row].MaxAngle = MaxAngle;
                        // If no pattern has been learnt for this row, the row is skipped and its
                        // result list stays empty.
                        if (m_FSPatternMatcher[Row].PatternLearnt)
                        {
                            m_PatternMatcher.FinalReduction = 2;
                            VisionCommon.SMMain.hptOrientation.Clear();
                            VisionCommon.SMMain.hptOrientation.Start();

                            // A null or void ROI is skipped, so its row keeps an empty list and
                            // MatchPoint is left as it was.
                            if (m_search_roi[Row - 1] != null && !(m_search_roi[Row - 1].IsVoid))
                            {
                                m_FSPatternMatcher[Row].Match(m_search_roi[Row - 1]);
                                VisionCommon.SMMain.hptOrientation.Stop();
                                m_iFound = (int)m_FSPatternMatcher[Row].NumPositions;

                                if (m_iFound > 0)
                                {
                                    // The arrays are reused from earlier runs, so they are zeroed
                                    // before this row's hits are written.
                                    Array.Clear(OriX, 0, OriX.Length);
                                    Array.Clear(OriY, 0, OriY.Length);
                                    Array.Clear(m_RectanglePitch, 0, m_RectanglePitch.Length);
                                    if (MatchPoint != null)
                                        Array.Clear(MatchPoint, 0, MatchPoint.Length);
                                    else
                                        MatchPoint = new PointF[m_iFound];
                                    // Match positions are relative to the ROI. Adding OrgX and
                                    // OrgY converts them to image coordinates: CenterX 50 in an
                                    // ROI at OrgX 200 becomes 250.
                                    for (u = 0; u < m_iFound; u++)
                                    {
                                        Temp = new MatcherFinderInfo();
                                        Temp.CenterPoint = new PointF((float)m_FSPatternMatcher[Row].GetPosition(u).CenterX +
                                                                        m_search_roi[Row - 1].OrgX,
                                                                        (float)m_FSPatternMatcher[Row].GetPosition(u).CenterY +
                                                                        m_search_roi[Row - 1].OrgY);
                                        Temp.Width = m_FSPatternMatcher[Row].PatternWidth;
                                        Temp.Height = m_FSPatternMatcher[Row].PatternHeight;
                                        Temp.Angle = (float)m_FSPatternMatcher[Row].GetPosition(u).Angle;
                                        Temp.Score = (float)(m_FSPatternMatcher[Row].GetPosition(u).Score);
                                        m_FSMatcherFinderInfo[Row].Add(Temp);
                                        MatchPoint[u].X = (float)m_FSPatternMatcher[Row].GetPosition(u).CenterX + m_search_roi[Row - 1].OrgX;
                                        MatchPoint[u].Y = (float)m_FSPatternMatcher[Row].GetPosition(u).CenterY + m_search_roi[Row - 1].OrgY;
                                        // OriX and OriY are the top-left corner in ROI
                                        // coordinates, not image coordinates. For example, CenterX
                                        // 50 with PatternWidth 40 gives 30. All rectangles of one
                                        // row share the same ROI, so the overlap tests below
                                        // compare like with like.
                                        OriX[u] = (int)(m_FSPatternMatcher[Row].GetPosition(u).CenterX - (m_FSPatternMatcher[Row].PatternWidth / 2));
                                        OriY[u] = (int)(m_FSPatternMatcher[Row].GetPosition(u).CenterY - (m_FSPatternMatcher[Row].PatternHeight / 2));
                                        m_RectanglePitch[u].X = OriX[u];
                                        m_RectanglePitch[u].Y = OriY[u];
                                        m_RectanglePitch[u].Width = m_FSPatternMatcher[Row].PatternWidth;
                                        m_RectanglePitch[u].Height = m_FSPatternMatcher[Row].PatternHeight;
                                    }

                                    // Two hits count as duplicates when the overlap value is more
                                    // than 20% of the pattern area. For example, a 40 x 30 pattern
                                    // gives MinArea 240.
                                    MinArea = (m_FSPatternMatcher[Row].PatternWidth * m_FSPatternMatcher[Row].PatternHeight) * 0.2f;


                                    // Hits are visited from the last index down. Removing index i
                                    // from the list therefore never shifts the entries below it,
                                    // and list positions stay aligned with MatchPoint and
                                    // m_RectanglePitch indices.
                                    for (i = m_iFound - 1; i >= 0; i--)
                                    {
                                        for (int iNext = m_iFound - 1; iNext >= 0; iNext--)
                                        {
                                            if (i != iNext)
                                            {

                                                #region Handle Overlap
                                                // A hit also enters the score test when its
                                                // MatchPoint is already PointF.Empty, meaning it was
                                                // dropped or its centre is exactly (0,0).
                                                if (Geometry.IsOverlap(
                                                       m_RectanglePitch[i],
                                                       m_RectanglePitch[iNext]) > MinArea ||
                                                       MatchPoint[i] == PointF.Empty)
                                                {

                                                    // Hit i is removed only when the compared score is
                                                    // lower. The break stops further comparisons for a
                                                    // hit that is already gone.
                                                    if (m_FSPatternMatcher[iNext].GetPosition((uint)i).Score < m_FSPatternMatcher[Row].GetPosition((uint)iNext).Score)
                                                    {
                                                        m_FSMatcherFinderInfo[Row].RemoveAt(i);
                                                        MatchPoint[i] = PointF.Empty;
                                                        break;
                                                    }
                                                }
                                                #endregion
                                            }
                                            else if (MatchPoint[i] == PointF.Empty)
                                            {
                                                // When the inner loop reaches i itself and its point
                                                // is PointF.Empty, the entry is removed without
                                                // comparing scores.
                                                m_FSMatcherFinderInfo[Row].RemoveAt(i);
                                                MatchPoint[i] = PointF.Empty;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no hits, MatchPoint is zeroed so that a caller does not
                                    // read points left over from an earlier row or call.
                                    if (MatchPoint != null)
                                        Array.Clear(MatchPoint, 0, MatchPoint.Length);
                                }
                            }
                        }
                    }
                    else
                    {
                        // EasyFind searches for consistent edges in normal contrast. With
                        // AngleBias 0, MaxAngle acts as a tolerance on both sides of zero.
                        m_FSPatternFinder[Row].PatternType = EPatternType.ConsistentEdges;
                        m_FSPatternFinder[Row].MinScore = MinScore;
                        m_FSPatternFinder[Row].MaxInstances = (uint)MaxOcurance;
                        m_FSPatternFinder[Row].ContrastMode = EFindContrastMode.Normal;
                        m_FSPatternFinder[Row].AngleBias = 0;
                        m_FSPatternFinder[Row].AngleTolerance = MaxAngle;
                        // Find runs only after learning has finished. Otherwise this row's list
                        // stays empty.
                        if (m_FSPatternFinder[Row].LearningDone)
                        {
                            try
                            {
                                // A failing Find is logged with its row number and does not stop
                                // the loop. m_FoundPattern then still holds whatever it held
                                // before.
                                m_FoundPattern = m_FSPatternFinder[Row].Find(m_search_roi[Row - 1]);
                            }
                            catch (System.Exception ex)
                            {
                                SMMain.SendDebugMsg("Array No = " + Row.ToString() + "\n" + ex.ToString());
                            }
                            m_iFound = m_FoundPattern.Length;
                            if (m_iFound > 0)
                            {
                                // In this branch the arrays are reallocated at exactly the hit
                                // count, unlike the EasyMatch branch, which reuses them.
                                OriX = new int[m_iFound];
                                OriY = new int[m_iFound];
                                m_RectanglePitch = new Rectangle[m_iFound];
                                MatchPoint = new PointF[m_iFound];
                                for (u = 0; u < m_iFound; u++)
                                {
                                    // The width is corner 1 X minus corner 0 X, and the height is
                                    // corner 3 Y minus corner 1 Y, taken from the found
                                    // quadrangle. Convert.ToInt32 rounds to the nearest integer,
                                    // with halves going to the even value.
                                    FinderWidth = Convert.ToInt32(m_FoundPattern[u].Quadrangle.GetPoint(1).X - m_FoundPattern[u].Quadrangle.GetPoint(0).X);
                                    FinderHeight = Convert.ToInt32(m_FoundPattern[u].Quadrangle.GetPoint(3).Y - m_FoundPattern[u].Quadrangle.GetPoint(1).Y);
                                    Temp = new MatcherFinderInfo();
                                    Temp.CenterPoint = new PointF((float)m_FoundPattern[u].Center.X + m_search_roi[Row - 1].OrgX,
                                                                    (float)m_FoundPattern[u].Center.Y + m_search_roi[Row - 1].OrgY);
                                    Temp.Width = FinderWidth;
                                    Temp.Height = FinderHeight;
                                    Temp.Angle = (float)m_FoundPattern[u].Angle;
                                    Temp.Score = (float)m_FoundPattern[u].Score;
                                    m_FSMatcherFinderInfo[Row].Add(Temp);
                                    MatchPoint[u].X = (float)m_FoundPattern[u].Center.X + m_search_roi[Row - 1].OrgX;
                                    MatchPoint[u].Y = (float)m_FoundPattern[u].Center.Y + m_search_roi[Row - 1].OrgY;
                                    // FinderWidth / 2 is integer division, so a width of 41 gives
                                    // an offset of 20. Centre 100 then yields a top-left X of 80.
                                    OriX[u] = (int)(m_FoundPattern[u].Center.X - FinderWidth / 2);
                                    OriY[u] = (int)(m_FoundPattern[u].Center.Y - FinderHeight / 2);
                                    m_RectanglePitch[u].X = OriX[u];
                                    m_RectanglePitch[u].Y = OriY[u];
                                    m_RectanglePitch[u].Width = Temp.Width;
                                    m_RectanglePitch[u].Height = Temp.Height;
                                }

                                // The threshold uses the size of the last hit from the loop above,
                                // so every pair in this row is tested against that one area.
                                MinArea = (FinderWidth * FinderHeight) * 0.2f;


                                for (i = m_iFound - 1; i >= 0; i--)
                                {
                                    for (int iNext = m_iFound - 1; iNext >= 0; iNext--)
                                    {
                                        if (i != iNext)
                                        {

                                            #region Handle Overlap
                                            if (Geometry.IsOverlap(
                                                   m_RectanglePitch[i],
                                                   m_RectanglePitch[iNext]) > MinArea ||
                                                   MatchPoint[i] == PointF.Empty)
                                            {
                                                // The finder's own result array supplies both
                                                // scores, indexed by i and iNext, which match the
                                                // rectangle indices.
                                                if (m_FoundPattern[i].Score < m_FoundPattern[iNext].Score)
                                                {
                                                    m_FSMatcherFinderInfo[Row].RemoveAt(i);
                                                    MatchPoint[i] = PointF.Empty;
                                                    break;
                                                }
                                            }
                                            #endregion
                                        }
                                        else if (MatchPoint[i] == PointF.Empty)
                                        {
                                            m_FSMatcherFinderInfo[Row].RemoveAt(i);
                                            MatchPoint[i] = PointF.Empty;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (MatchPoint != null)
                                    Array.Clear(MatchPoint, 0, MatchPoint.Length);
                            }
                        }
                    }
                }
                // The timer stops after all rows. If an exception jumped to the catch below, this
                // line is skipped.
                VisionCommon.SMMain.hptOrientation.Stop();
            }
            catch (System.Exception ex)
            {
                // Any exception ends the whole method after it is logged. Rows already processed
                // keep their results and later rows stay empty.
                SMMain.SendDebugMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Each getter returns the list object itself, not a copy, so changes a caller makes are
        /// seen by this class and by other callers.
        /// </summary>
        public List<PointF> GetSWLeftPointList()
        {
            return m_sw_left_point_list;
        }

        public List<PointF> GetSWTopPointList()
        {
            return m_sw_top_point_list;
        }

        public List<PointF> GetSWRightPointList()
        {
            return m_sw_right_point_list;
        }

        public List<PointF> GetSWBottomPointList()
        {
            return m_sw_bottom_point_list;
        }

    }
}
