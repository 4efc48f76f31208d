/*
 * Measures inner lengths along one side wall of a chip image at a set depth.
 * MeasureInnerLengthForChipIn works on a copy of the image: it places a center point on a line
 * i_depth pixels in from the chosen edge, blackens one pixel at each end of the span to be
 * checked, and has BlobLengthMeasurementGauge build a point gauge for that center. The gauge is
 * read back from the shared bump or back gauge dictionary and run on the copy. Each measured point
 * and its peak length go into the result dictionary for that side and face. The bump and back
 * faces use mirrored edges, their own coverage settings and their own thresholds.
 */
using Euresys.Open_eVision_2_8;
using System;
using System.Collections.Generic;
using System.Drawing;
using VisionCommon;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {
        /// <summary>
        /// Measures one side (i_side) of one face (i_isbumpside) at i_depth pixels from that side's
        /// edge, replacing that face's four result dictionaries with points found on this side
        /// only. The coverage setting divided by m_calibration_value gives the span length in
        /// pixels.
        /// </summary>
        public void MeasureInnerLengthForChipIn(int i_depth, EImageBW8 i_image, ESideWall i_side, bool i_isbumpside)
        {
            // Works on a copy because two pixels are overwritten below; the caller's image is left
            // unchanged and the copy is disposed at the end.
            EImageBW8 m_temp_chip_check = new EImageBW8(i_image.Width, i_image.Height);
            EasyImage.Copy(i_image, m_temp_chip_check);
            EBW8 zero_color;
            zero_color = new EBW8();
            zero_color.Value = 0;
            int distance = 0;

            // Gauges to run in this call; it is filled only from entries whose key equals i_side,
            // so it holds at most one gauge.
            Dictionary<ESideWall, EPointGauge> apply_point_gauge_list =
                new Dictionary<ESideWall, EPointGauge>(); 

            // Cleared so the center list holds only the current side, and
            // BlobLengthMeasurementGauge builds a gauge for that side alone.
            m_innerlength_center_list.Clear();

            if (i_isbumpside)
            {
                if (i_side == ESideWall.ETOP)
                {
                    // Bump top: center is mid-width on row OrgY + i_depth; e.g. Width 200 and
                    // depth 10 give (OrgX + 100, OrgY + 10).
                    PointF point = new PointF(m_temp_chip_check.OrgX +
                       m_temp_chip_check.Width * 0.5f, ((float)(m_temp_chip_check.OrgY + i_depth)));

                    m_innerlength_center_list.Add(ESideWall.ETOP, point);

                    // Margin from each end to the covered span, e.g. Width 200 with coverage /
                    // calibration flooring to 150 gives (200 - 150) / 2 = 25.
                    distance = (m_temp_chip_check.Width - (int)Math.Floor(
                            SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value)) / 2;

                    // A coverage wider than the image makes the margin zero or negative; clamping
                    // to 1 keeps the marked pixels inside the image.
                    if (distance < 1)
                        distance = 1;

                    // Blackens the two span ends (OrgX + 25 and OrgX + 175 in the example), which
                    // match the gauge's center plus or minus half the coverage, so the gauge line
                    // meets a dark pixel at each end.
                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + distance,
                        m_temp_chip_check.OrgY + i_depth);

                    m_temp_chip_check.SetPixel(zero_color, 
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - distance, 
                        m_temp_chip_check.OrgY + i_depth);

                    // Builds the gauge from the one center just added and stores it in the bump
                    // gauge dictionary, which the next loop reads.
                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, true);

                    // Picks this side's gauge out of the shared bump dictionary for measuring
                    // below.
                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_bump_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ETOP)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.EBOTTOM)
                {
                    // Bump bottom: same layout as top, but on the row i_depth pixels up from the
                    // image's bottom edge.
                    PointF point = new PointF(m_temp_chip_check.OrgX +
                       m_temp_chip_check.Width * 0.5f, ((float)(m_temp_chip_check.OrgY + 
                       m_temp_chip_check.Height - i_depth)));

                    m_innerlength_center_list.Add(ESideWall.EBOTTOM, point);

                    distance = (m_temp_chip_check.Width - (int)Math.Floor(
                            SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + distance,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - i_depth);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - distance,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - i_depth);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, true);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_bump_point_gauge_list)
                    {
                        if (list.Key == ESideWall.EBOTTOM)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.ELEFT)
                {
                    // Bump left: the line is vertical, at column OrgX + i_depth, so the margin
                    // below is taken along the height with the left/right coverage.
                    PointF point = new PointF(((float)(m_temp_chip_check.OrgX + i_depth)),
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height * 0.5f);

                    m_innerlength_center_list.Add(ESideWall.ELEFT, point);

                    distance = (m_temp_chip_check.Height - (int)Math.Floor(
                            SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    // Marks the top and bottom ends of the vertical span on the depth column.
                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + i_depth,
                        m_temp_chip_check.OrgY + distance);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + i_depth,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - distance);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, true);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_bump_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ELEFT)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.ERIGHT)
                {
                    // Bump right: vertical line i_depth pixels in from the right edge.
                    PointF point = new PointF(((float)(m_temp_chip_check.OrgX +
                        m_temp_chip_check.Width - i_depth)), m_temp_chip_check.OrgY + 
                        m_temp_chip_check.Height * 0.5f);

                    m_innerlength_center_list.Add(ESideWall.ERIGHT, point);

                    distance = (m_temp_chip_check.Height - (int)Math.Floor(
                            SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + m_temp_chip_check.Width - i_depth,
                        m_temp_chip_check.OrgY + distance);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - i_depth,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - distance);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, true);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_bump_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ERIGHT)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }

                // All four bump result dictionaries are cleared, not only this side's, so after
                // the call only the measured side has bump entries.
                m_left_bump_innerlength.Clear();
                m_right_bump_innerlength.Clear();
                m_top_bump_innerlength.Clear();
                m_bottom_bump_innerlength.Clear();
            }
            else
            {
                // Back top uses the row i_depth up from the bottom edge, the row bump bottom uses;
                // the back face is mirrored top to bottom here.
                if (i_side == ESideWall.ETOP)
                {
                    PointF point = new PointF(m_temp_chip_check.OrgX +
                       m_temp_chip_check.Width * 0.5f, ((float)(m_temp_chip_check.OrgY + 
                           m_temp_chip_check.Height - i_depth)));

                    m_innerlength_center_list.Add(ESideWall.ETOP, point);

                    // Back-face measurements take the BackSide coverage settings instead of the
                    // BumpSide ones.
                    distance = (m_temp_chip_check.Width - (int)Math.Floor(
                            SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + distance,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - i_depth);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - distance,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - i_depth);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, false);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_back_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ETOP)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.EBOTTOM)
                {
                    // Back bottom uses the row i_depth down from the top edge, mirroring bump top.
                    PointF point = new PointF(m_temp_chip_check.OrgX +
                       m_temp_chip_check.Width * 0.5f, ((float)(m_temp_chip_check.OrgY + i_depth)));

                    m_innerlength_center_list.Add(ESideWall.EBOTTOM, point);

                    distance = (m_temp_chip_check.Width - (int)Math.Floor(
                            SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + distance,
                        m_temp_chip_check.OrgY + i_depth);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - distance,
                        m_temp_chip_check.OrgY + i_depth);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, false);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_back_point_gauge_list)
                    {
                        if (list.Key == ESideWall.EBOTTOM)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.ELEFT)
                {
                    // Back left uses the column i_depth in from the right edge, mirroring bump
                    // right.
                    PointF point = new PointF(((float)(m_temp_chip_check.OrgX +
                        m_temp_chip_check.Width - i_depth)), m_temp_chip_check.OrgY +
                        m_temp_chip_check.Height * 0.5f);

                    m_innerlength_center_list.Add(ESideWall.ELEFT, point);

                    distance = (m_temp_chip_check.Height - (int)Math.Floor(
                            SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + m_temp_chip_check.Width - i_depth,
                        m_temp_chip_check.OrgY + distance);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + m_temp_chip_check.Width - i_depth,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - distance);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, false);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_back_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ELEFT)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }
                else if (i_side == ESideWall.ERIGHT)
                {
                    // Back right uses the column i_depth in from the left edge, mirroring bump
                    // left.
                    PointF point = new PointF(((float)(m_temp_chip_check.OrgX + i_depth)),
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height * 0.5f);

                    m_innerlength_center_list.Add(ESideWall.ERIGHT, point);

                    distance = (m_temp_chip_check.Height - (int)Math.Floor(
                            SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value)) / 2;

                    if (distance < 1)
                        distance = 1;

                    m_temp_chip_check.SetPixel(zero_color, m_temp_chip_check.OrgX + i_depth,
                        m_temp_chip_check.OrgY + distance);

                    m_temp_chip_check.SetPixel(zero_color,
                        m_temp_chip_check.OrgX + i_depth,
                        m_temp_chip_check.OrgY + m_temp_chip_check.Height - distance);

                    BlobLengthMeasurementGauge(m_innerlength_center_list,
                        m_temp_chip_check.Width, m_temp_chip_check.Height, false);

                    foreach (KeyValuePair<ESideWall, EPointGauge> list in m_innerlength_back_point_gauge_list)
                    {
                        if (list.Key == ESideWall.ERIGHT)
                            apply_point_gauge_list.Add(list.Key, list.Value);
                    }
                }

                // As on the bump face, all four back result dictionaries are cleared before this
                // side's results are added.
                m_left_back_innerlength.Clear();
                m_right_back_innerlength.Clear();
                m_top_back_innerlength.Clear();
                m_bottom_back_innerlength.Clear();
            }

            foreach (KeyValuePair<ESideWall, EPointGauge> list in apply_point_gauge_list)
            {
                // Measures on the modified copy, so the two blackened pixels are part of what the
                // gauge sees.
                list.Value.Measure(m_temp_chip_check);

                // A gauge with no hits leaves the just-cleared result dictionaries empty for this
                // side.
                if (list.Value.NumMeasuredPoints != 0)
                {
                    uint numbersTotal = list.Value.NumMeasuredPoints;

                    for (uint numbers = 0; numbers < numbersTotal; numbers++)
                    {
                        // Measured points are in image coordinates and become the keys of the
                        // result dictionary.
                        PointF _point = new PointF(
                                    list.Value.GetMeasuredPoint(numbers).X,
                                    list.Value.GetMeasuredPoint(numbers).Y);

                        // The peak length of each transition is stored as an int beside its point.
                        uint _length = list.Value.GetMeasuredPeak(numbers).Length;

                        // Routes each hit to the result dictionary for its side and for the face
                        // chosen by i_isbumpside.
                        if (list.Key == ESideWall.ELEFT)
                        {
                            if (i_isbumpside)
                                m_left_bump_innerlength.Add(_point, (int)_length);
                            else
                                m_left_back_innerlength.Add(_point, (int)_length);
                        }
                        else if (list.Key == ESideWall.ERIGHT)
                        {
                            if (i_isbumpside)
                                m_right_bump_innerlength.Add(_point, (int)_length);
                            else
                                m_right_back_innerlength.Add(_point, (int)_length);
                        }
                        else if (list.Key == ESideWall.ETOP)
                        {
                            if (i_isbumpside)
                                m_top_bump_innerlength.Add(_point, (int)_length);
                            else
                                m_top_back_innerlength.Add(_point, (int)_length);
                        }
                        else if (list.Key == ESideWall.EBOTTOM)
                        {
                            if (i_isbumpside)
                                m_bottom_bump_innerlength.Add(_point, (int)_length);
                            else
                                m_bottom_back_innerlength.Add(_point, (int)_length);
                        }
                    }
                }
            }

            // The copy holds its own pixel buffer, so it is released here once every gauge has
            // run.
            m_temp_chip_check.Dispose();
        }

        /// <summary>
        /// Creates one EPointGauge per entry in i_center, centered on that point, and adds it to
        /// the bump or back gauge dictionary by side. The span length and threshold are chosen by
        /// side and face; i_width and i_height are replaced by the coverage span in pixels before
        /// use.
        /// </summary>
        void BlobLengthMeasurementGauge(Dictionary<ESideWall, PointF> i_center,
           int i_width, int i_height, bool isbumpside)
        {
            // Set in every side branch before use; a key outside the four sides would leave the
            // previous entry's value.
            int _threshold = 0;

            foreach (KeyValuePair<ESideWall, PointF> list in i_center)
            {
                // A new gauge is built on each call, not reused.
                EPointGauge gauge = new EPointGauge();
                gauge.SetCenterXY(list.Value.X, list.Value.Y);

                // Left and right walls are measured along a vertical line, so the left/right
                // coverage sets the span and the angle is 90 degrees.
                if (list.Key == ESideWall.ELEFT)
                {
                    if (isbumpside)
                    {
                        _threshold = m_nSWLeftChipThreshold;
                        i_height = (int)Math.Floor(
                            SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value);
                    }
                    else
                    {
                        _threshold = m_nSWBackLeftChipThreshold;
                        i_height = (int)Math.Floor(
                            SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value);
                    }
                    // Half the span is passed as the tolerance, so the gauge reaches from the
                    // center by that much each way; e.g. a 150-pixel span gives 75, integer
                    // division dropping any odd pixel.
                    gauge.SetTolerances(i_height / 2, 90f);
                }
                else if (list.Key == ESideWall.ERIGHT)
                {
                    if (isbumpside)
                    {
                        _threshold = m_nSWRightChipThreshold;
                        i_height = (int)Math.Floor(
                            SMPRT.BumpSideLengthLeftRightCoverage / m_calibration_value);
                    }
                    else
                    {
                        _threshold = m_nSWBackRightChipThreshold;
                        i_height = (int)Math.Floor(
                            SMPRT.BackSideLengthLeftRightCoverage / m_calibration_value);
                    }
                    gauge.SetTolerances(i_height / 2, 90f);
                }
                else if (list.Key == ESideWall.EBOTTOM)
                {
                    if (isbumpside)
                    {
                        _threshold = m_nSWBottomChipThreshold;
                        i_width = (int)Math.Floor(
                            SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value);
                    }
                    else
                    {
                        _threshold = m_nSWBackBottomChipThreshold;
                        i_width = (int)Math.Floor(
                            SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value);
                    }
                    // Top and bottom walls use a horizontal line (angle 0) and the top/bottom
                    // coverage for the span.
                    gauge.SetTolerances(i_width / 2, 0f);
                }
                else if (list.Key == ESideWall.ETOP)
                {
                    if (isbumpside)
                    {
                        _threshold = m_nSWTopChipThreshold;
                        i_width = (int)Math.Floor(
                            SMPRT.BumpSideLengthTopBtmCoverage / m_calibration_value);
                    }
                    else
                    {
                        _threshold = m_nSWBackTopChipThreshold;
                        i_width = (int)Math.Floor(
                            SMPRT.BackSideLengthTopBtmCoverage / m_calibration_value);
                    }
                    gauge.SetTolerances(i_width / 2, 0f);
                }

                // Threshold comes from the per-side, per-face chip threshold chosen above.
                gauge.Threshold = (uint)_threshold;
                // MinAmplitude 1 and Thickness 1 make the gauge respond to the smallest contrast
                // along a one-pixel-wide line.
                gauge.MinAmplitude = 1;
                gauge.Thickness = 1;
                // All transitions are reported, each as a white-black-white peak, so a dark band
                // between bright areas counts as one hit with a length.
                gauge.TransitionChoice = ETransitionChoice.All;
                gauge.TransitionType = ETransitionType.Wbw;

                // The gauge goes to the dictionary for the face, keyed by side;
                // MeasureInnerLengthForChipIn reads it back from there.
                if (isbumpside)
                {
                    m_innerlength_bump_point_gauge_list.Add(list.Key, gauge);
                }
                else
                {
                    m_innerlength_back_point_gauge_list.Add(list.Key, gauge);
                }
            }
        }
    }
}
