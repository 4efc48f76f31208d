/*
 * Reacts to mouse movement over an image display in a machine-vision form. It converts the cursor
 * position from display to image coordinates. Then, depending on mode flags in SMMain and SMPRT,
 * it does one of these: reports the pixel under the cursor, drags and clamps a region of interest,
 * drags a calibration circle gauge and shows the distance between the gauges, or stretches a
 * rubber-band rectangle. Which region moves depends on the drag-handle fields on m_VPPRT, and a
 * region only moves while its handle is not None. Results are shared through fields such as
 * m_ClickPoint, m_endPoint and m_Rectangle, and through SMPRT.IsUpdateUI, which is raised to
 * request a UI refresh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using VisionCommon;
using System.Drawing;
using Euresys.Open_eVision_2_8;

using VisionCommon.Interface;
namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {        
        /// <summary>
        /// Runs on every mouse move over the picture box. There are two early exits. In calibration
        /// mode the handler always returns after the calibration branch. In setup mode, while a
        /// five-region search handle is active and the cursor is outside the camera image, it also
        /// returns. In both cases the rubber-band block at the end is skipped. Outside production
        /// mode, the camera, settings-tab and setup blocks are independent if statements, so more
        /// than one of them can act on the same move.
        /// </summary>
        private void RedrawPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Converts display pixels to image pixels by dividing by the zoom scale, then rounds
            // with Convert.ToInt32. For example, with a scale of 0.5, e.X = 200 maps to 400. Every
            // later bounds test and ROI drag uses this image-space point, and the circle gauges
            // multiply it back.
            m_ClickPoint = new Point(Convert.ToInt32(e.X / SMPRT.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMPRT.DisplayZoomScaleY));
            #region 绘入ROI                       
            // In production mode no region editing or pixel readout happens. Only the m_isDrag
            // rubber-band block further down can still run.
            if (!SMMain.IsProductionMode)
            {
                // When not calibrating, the only work here is the pixel readout. Control then
                // falls through to the camera, settings-tab and setup blocks below.
                if (!SMPRT.IsCalibrationMode)
                {
                    // With no main image there is nothing to read. This return leaves the whole
                    // handler, so the rubber-band update is skipped as well.
                    if (m_VPPRT.bwMain == null) return;
                    // Accepts 1 ≤ X < Width and 1 ≤ Y < Height, so row 0 and column 0 never update
                    // the readout. When the cursor is outside these bounds, the last reported
                    // values stay.
                    if (m_ClickPoint.X >= 1 && m_ClickPoint.Y >= 1 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                    {
                        SMMain.PixelX = m_ClickPoint.X;
                        SMMain.PixelY = m_ClickPoint.Y;
                        // Stores the grey value of the image pixel under the cursor, alongside its
                        // coordinates, in SMMain for display elsewhere.
                        SMMain.GreyLevel = m_VPPRT.bwMain.GetPixel(m_ClickPoint.X, m_ClickPoint.Y).Value;
                    }
                }
                else
                {
                    // The calibration branch is an if/else-if chain, so only one item moves per
                    // event. The order of priority is the training region, then the calibration
                    // search region, then gauge 1, then gauge 2.
                    if (m_VPPRT.TrainROIHandler != EDragHandle.None)
                    {
                        // These four nested tests require the point to lie strictly inside the
                        // camera image: 0 < X < m_CameralinkImageWidth and 0 < Y <
                        // m_CameralinkImageLength. A move outside the image leaves the region
                        // where it was and does not redraw.
                        if (m_ClickPoint.X > 0)
                        {
                            if (m_ClickPoint.X < m_CameralinkImageWidth)
                            {
                                if (m_ClickPoint.Y > 0)
                                {
                                    if (m_ClickPoint.Y < m_CameralinkImageLength)
                                    {
                                        // Applies the move to the part of the training region
                                        // picked by TrainROIHandler. The clamping below then
                                        // corrects any edge pushed into the 10-pixel border.
                                        m_VPPRT.TrainROI.Drag(
                                            m_VPPRT.TrainROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                                        // Left border clamp. The width is reduced by |OrgX| and
                                        // OrgX is pinned to 10, with a floor of 50 on the width.
                                        // For example, OrgX = -5 and Width = 80 become OrgX = 10
                                        // and Width = 75. If OrgX = 4 and Width = 100, they become
                                        // 10 and 96.
                                        if (m_VPPRT.TrainROI.OrgX < 10)
                                        {
                                            if (m_VPPRT.TrainROI.Width > 10)
                                                m_VPPRT.TrainROI.Width = m_VPPRT.TrainROI.Width - Math.Abs(m_VPPRT.TrainROI.OrgX);
                                            else
                                                m_VPPRT.TrainROI.Width = 10;

                                            // OrgX is set only after the width has been adjusted,
                                            // because the width calculation reads the old OrgX.
                                            m_VPPRT.TrainROI.OrgX = 10;
                                            // The width floor of 50 applies even when the branch
                                            // above set the width to 10.
                                            if (m_VPPRT.TrainROI.Width < 50)
                                                m_VPPRT.TrainROI.Width = 50;
                                        }
                                        // Right border clamp. If the right edge passes image width
                                        // − 10, the width is reduced by the amount the edge
                                        // overshoots the full image width. For example, with an
                                        // image width of 1000, OrgX = 900 and Width = 150, the
                                        // edge at 1050 triggers the clamp. The width becomes 150 −
                                        // 50 = 100, so the edge lands at 1000.
                                        if (m_VPPRT.TrainROI.OrgX + m_VPPRT.TrainROI.Width > m_CameralinkImageWidth - 10)
                                        {
                                            if (m_VPPRT.TrainROI.Width > 10)
                                                m_VPPRT.TrainROI.Width = m_VPPRT.TrainROI.Width - Math.Abs(m_CameralinkImageWidth - m_VPPRT.TrainROI.OrgX - m_VPPRT.TrainROI.Width);
                                            else
                                                m_VPPRT.TrainROI.Width = 10;
                                            // A region that has become narrower than 50 is shifted
                                            // left by 50 and widened to 50, which keeps its right
                                            // edge in place. For example, OrgX = 980 and Width =
                                            // 20 become OrgX = 930 and Width = 50.
                                            if (m_VPPRT.TrainROI.Width < 50)
                                            {
                                                m_VPPRT.TrainROI.OrgX = m_VPPRT.TrainROI.OrgX - 50;
                                                m_VPPRT.TrainROI.Width = 50;
                                            }
                                        }
                                        // Top border clamp. It mirrors the left clamp, using OrgY
                                        // and Height. For example, OrgY = -8 and Height = 60
                                        // become OrgY = 10 and Height = 52.
                                        if (m_VPPRT.TrainROI.OrgY < 10)
                                        {
                                            if (m_VPPRT.TrainROI.Height > 10)
                                                m_VPPRT.TrainROI.Height = m_VPPRT.TrainROI.Height - Math.Abs(m_VPPRT.TrainROI.OrgY);
                                            else
                                                m_VPPRT.TrainROI.Height = 10;

                                            // OrgY is pinned after the height has used its old
                                            // value. The minimum height of 50 is then enforced.
                                            m_VPPRT.TrainROI.OrgY = 10;
                                            if (m_VPPRT.TrainROI.Height < 50)
                                                m_VPPRT.TrainROI.Height = 50;
                                        }
                                        // Bottom border clamp against m_CameralinkImageLength,
                                        // which serves as the image height. It mirrors the right
                                        // clamp: the height shrinks by the overshoot past the full
                                        // image length.
                                        if (m_VPPRT.TrainROI.OrgY + m_VPPRT.TrainROI.Height > m_CameralinkImageLength - 10)
                                        {
                                            if (m_VPPRT.TrainROI.Height > 10)
                                                m_VPPRT.TrainROI.Height = m_VPPRT.TrainROI.Height - Math.Abs(m_CameralinkImageLength - m_VPPRT.TrainROI.OrgY - m_VPPRT.TrainROI.Height);
                                            else
                                                m_VPPRT.TrainROI.Height = 10;
                                            // A height below 50 moves OrgY up by 50 and sets the
                                            // height to 50, which keeps the bottom edge where it
                                            // was.
                                            if (m_VPPRT.TrainROI.Height < 50)
                                            {
                                                m_VPPRT.TrainROI.OrgY = m_VPPRT.TrainROI.OrgY - 50;
                                                m_VPPRT.TrainROI.Height = 50;
                                            }
                                        }
                                        // Repaints the calibration overlay only after clamping, so
                                        // the drawing always shows the corrected region and never
                                        // the raw dragged one.
                                        m_VPPRT.RedrawCalib(m_gRedraw);
                                    }
                                }
                            }
                        }
                    }
                    
                    else if (m_VPPRT.CalibrationSearchROIHandler != EDragHandle.None)
                    {
                        // Reached only while no training-region handle is active. The calibration
                        // search region gets the same strict in-image test as the training region.
                        if (m_ClickPoint.X > 0)
                        {
                            if (m_ClickPoint.X < m_CameralinkImageWidth)
                            {
                                if (m_ClickPoint.Y > 0)
                                {
                                    if (m_ClickPoint.Y < m_CameralinkImageLength)
                                    {
                                        // Moves the calibration search region by the active
                                        // handle. The clamps that follow are the same four border
                                        // steps used for the training region.
                                        m_VPPRT.CalibrationSearchROI.Drag(
                                            m_VPPRT.CalibrationSearchROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                                        // Left clamp: the width shrinks by |OrgX|, OrgX becomes
                                        // 10, and the width is at least 50.
                                        if (m_VPPRT.CalibrationSearchROI.OrgX < 10)
                                        {
                                            if (m_VPPRT.CalibrationSearchROI.Width > 10)
                                                m_VPPRT.CalibrationSearchROI.Width = m_VPPRT.CalibrationSearchROI.Width - Math.Abs(m_VPPRT.CalibrationSearchROI.OrgX);
                                            else
                                                m_VPPRT.CalibrationSearchROI.Width = 10;

                                            m_VPPRT.CalibrationSearchROI.OrgX = 10;
                                            if (m_VPPRT.CalibrationSearchROI.Width < 50)
                                                m_VPPRT.CalibrationSearchROI.Width = 50;
                                        }
                                        // Right clamp against m_CameralinkImageWidth. The width
                                        // shrinks by the overshoot past the full image width.
                                        if (m_VPPRT.CalibrationSearchROI.OrgX + m_VPPRT.CalibrationSearchROI.Width > m_CameralinkImageWidth - 10)
                                        {
                                            if (m_VPPRT.CalibrationSearchROI.Width > 10)
                                                m_VPPRT.CalibrationSearchROI.Width = m_VPPRT.CalibrationSearchROI.Width - Math.Abs(m_CameralinkImageWidth - m_VPPRT.CalibrationSearchROI.OrgX - m_VPPRT.CalibrationSearchROI.Width);
                                            else
                                                m_VPPRT.CalibrationSearchROI.Width = 10;
                                            // Keeps a minimum width of 50 by shifting the origin
                                            // left 50 pixels, as in the training-region case.
                                            if (m_VPPRT.CalibrationSearchROI.Width < 50)
                                            {
                                                m_VPPRT.CalibrationSearchROI.OrgX = m_VPPRT.CalibrationSearchROI.OrgX - 50;
                                                m_VPPRT.CalibrationSearchROI.Width = 50;
                                            }
                                        }
                                        // Top clamp: the height shrinks by |OrgY|, OrgY becomes
                                        // 10, and the height is at least 50.
                                        if (m_VPPRT.CalibrationSearchROI.OrgY < 10)
                                        {
                                            if (m_VPPRT.CalibrationSearchROI.Height > 10)
                                                m_VPPRT.CalibrationSearchROI.Height = m_VPPRT.CalibrationSearchROI.Height - Math.Abs(m_VPPRT.CalibrationSearchROI.OrgY);
                                            else
                                                m_VPPRT.CalibrationSearchROI.Height = 10;

                                            m_VPPRT.CalibrationSearchROI.OrgY = 10;
                                            if (m_VPPRT.CalibrationSearchROI.Height < 50)
                                                m_VPPRT.CalibrationSearchROI.Height = 50;
                                        }
                                        // Bottom clamp against m_CameralinkImageLength, followed
                                        // by the same minimum-height shift.
                                        if (m_VPPRT.CalibrationSearchROI.OrgY + m_VPPRT.CalibrationSearchROI.Height > m_CameralinkImageLength - 10)
                                        {
                                            if (m_VPPRT.CalibrationSearchROI.Height > 10)
                                                m_VPPRT.CalibrationSearchROI.Height = m_VPPRT.CalibrationSearchROI.Height - Math.Abs(m_CameralinkImageLength - m_VPPRT.CalibrationSearchROI.OrgY - m_VPPRT.CalibrationSearchROI.Height);
                                            else
                                                m_VPPRT.CalibrationSearchROI.Height = 10;
                                            if (m_VPPRT.CalibrationSearchROI.Height < 50)
                                            {
                                                m_VPPRT.CalibrationSearchROI.OrgY = m_VPPRT.CalibrationSearchROI.OrgY - 50;
                                                m_VPPRT.CalibrationSearchROI.Height = 50;
                                            }
                                        }
                                        // Redraws the calibration overlay with the clamped search
                                        // region.
                                        m_VPPRT.RedrawCalib(m_gRedraw);
                                    }
                                }
                            }
                        }
                    }
                    else if (m_VPPRT.CalibrationCircleGaugeHandle1 != 0 && ShowCircleGaugeChkBox.Checked)
                    {
                        // Unlike the region drags, the gauge receives display coordinates: the
                        // image-space point is multiplied back by the zoom scale. For example,
                        // with a scale of 0.5, image point 400 becomes 200. This gauge is dragged
                        // only while ShowCircleGaugeChkBox is checked.
                        m_VPPRT.CalibrationCircleGauge1.Drag((int)(m_ClickPoint.X * SMPRT.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMPRT.DisplayZoomScaleY));
                        // Repaints both circle gauges after the move.
                        m_VPPRT.RedrawCircleGauge(m_gRedraw);
                        // Reads the measured centres of both gauges and converts their pixel
                        // distance to micrometres with PixelWidth_um, rounded to an integer. For
                        // example, centres 200 px apart with a pixel width of 5.5 give 1100. The
                        // value is read from both gauges on every move, whichever one was dragged.
                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                        m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY, m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                        m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um).ToString();
                    }
                    else if (m_VPPRT.CalibrationCircleGaugeHandle2 != 0 && ShowCircleGaugeChkBox.Checked)
                    {
                        // The second gauge is handled only when gauge 1's handle is 0. It uses the
                        // same back-scaling to display coordinates.
                        m_VPPRT.CalibrationCircleGauge2.Drag((int)(m_ClickPoint.X * SMPRT.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMPRT.DisplayZoomScaleY));
                        // Redraws the gauges before the label is refreshed.
                        m_VPPRT.RedrawCircleGauge(m_gRedraw);
                        // Uses the same centre-to-centre distance calculation as for gauge 1, so
                        // the label always shows the distance between both gauges.
                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                        m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY, m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                        m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um).ToString();
                    }
                    // Calibration mode always stops here. The camera, settings and setup blocks
                    // and the rubber-band block never run while calibrating.
                    return;
                }
                // Camera mode lets the user drag the focus region. This block is independent of
                // the settings and setup blocks below.
                if (SMPRT.IsCameraMode)
                {
                    // The focus region moves only while one of its handles is active.
                    if (m_VPPRT.FocusROIHandler != EDragHandle.None)
                    {
                        // The bounds test and the drag use image coordinates from bwMain.
                        if (m_ClickPoint.X >= 1 && m_ClickPoint.Y >= 1 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                        {
                            // Moves the focus region, then calls focus(). Both happen only for
                            // points inside the bwMain image bounds.
                            m_VPPRT.FocusROI.Drag(m_VPPRT.FocusROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                            focus();
                            // Asks the UI to refresh after the focus region has changed.
                            SMPRT.IsUpdateUI = true;
                        }
                    }
                }
                
                // Applies only while the BGA settings tab is selected, regardless of whether
                // camera mode or setup mode is also on.
                if(tcSetting.SelectedTab==tpSettingBGA)
                {
                    // In setting mode the training region can be moved freely within this tab.
                    if(SMPRT.IsSettingMode)
                    {
                        if (m_VPPRT.TrainROIHandler != EDragHandle.None)
                        {
                            // The training region here is dragged without margin clamping, unlike
                            // the calibration path.
                            m_VPPRT.TrainROI.Drag(m_VPPRT.TrainROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                        }
                        // Redraws the missing-bump overlay on every mouse move in this mode, even
                        // when no handle is active.
                        m_VPPRT.RedrawMissingBump(m_gRedraw);
                    }
                }
                
                // In setup mode, the zoom region and the five search regions (indices 0 to 4) form
                // an if/else-if chain, so one moves per event, with the zoom region taking
                // priority.
                if (SMPRT.IsSetupMode)
                {
                    // The zoom region is handled first, and only while its handle is active.
                    if (m_VPPRT.ZoomROIHandler != EDragHandle.None)
                    {
                        // The zoom region moves only for points inside the bwMain image, excluding
                        // row 0 and column 0.
                        if (m_ClickPoint.X >= 1 && m_ClickPoint.Y >= 1 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                        {
                            // Drags the zoom region. The size is then forced back to the learned
                            // unit size, so a resize handle cannot change its dimensions; only the
                            // position sticks.
                            m_VPPRT.ZoomROI.Drag(m_VPPRT.ZoomROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                            // Restores the width from SMPRT.UnitLearnWidth after the drag.
                            m_VPPRT.ZoomROI.Width = SMPRT.UnitLearnWidth;
                            // Restores the height from SMPRT.UnitLearnHeight after the drag.
                            m_VPPRT.ZoomROI.Height = SMPRT.UnitLearnHeight;
                            // Asks the UI to show the new zoom position.
                            SMPRT.IsUpdateUI = true;
                        }
                    }
                    else if (m_VPPRT.FSSearchROIHandler[0] != EDragHandle.None)
                    {
                        // Search region 0 (named "Middle" in the messages below). The point must
                        // lie strictly inside the camera image. Otherwise the else branch returns
                        // from the whole handler, which also skips the rubber-band update.
                        if (m_ClickPoint.X > 0 && m_ClickPoint.X < m_CameralinkImageWidth && m_ClickPoint.Y > 0 && m_ClickPoint.Y < m_CameralinkImageLength)
                        {
                            // A second test also requires the point to lie inside bwMain. If it
                            // fails, nothing is dragged, saved or flagged on this move.
                            if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                            {
                                // Drags search region 0 with its own handle. The four border
                                // clamps follow.
                                m_VPPRT.FSSearchROI[0].Drag(m_VPPRT.FSSearchROIHandler[0], m_ClickPoint.X, m_ClickPoint.Y);
                                // Left clamp: the width shrinks by |OrgX|, OrgX becomes 10, and
                                // the width is at least 50.
                                if (m_VPPRT.FSSearchROI[0].OrgX < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[0].Width > 10)
                                        m_VPPRT.FSSearchROI[0].Width = m_VPPRT.FSSearchROI[0].Width - System.Math.Abs(m_VPPRT.FSSearchROI[0].OrgX);
                                    else
                                        m_VPPRT.FSSearchROI[0].Width = 10;
                                    // OrgX is pinned only after the width has used the old value.
                                    m_VPPRT.FSSearchROI[0].OrgX = 10;
                                    if (m_VPPRT.FSSearchROI[0].Width < 50)
                                        m_VPPRT.FSSearchROI[0].Width = 50;
                                }
                                // Right clamp. The width shrinks by the overshoot past the full
                                // camera width. For example, width 1000, OrgX 950 and Width 80
                                // give a new width of 50.
                                if (m_VPPRT.FSSearchROI[0].OrgX + m_VPPRT.FSSearchROI[0].Width > m_CameralinkImageWidth - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[0].Width > 10)
                                        m_VPPRT.FSSearchROI[0].Width = m_VPPRT.FSSearchROI[0].Width - System.Math.Abs(m_CameralinkImageWidth - m_VPPRT.FSSearchROI[0].OrgX - m_VPPRT.FSSearchROI[0].Width);
                                    else
                                        m_VPPRT.FSSearchROI[0].Width = 10;
                                    // Below the minimum width, the origin shifts left 50 and the
                                    // width becomes 50.
                                    if (m_VPPRT.FSSearchROI[0].Width < 50)
                                    {
                                        m_VPPRT.FSSearchROI[0].OrgX = m_VPPRT.FSSearchROI[0].OrgX - 50;
                                        m_VPPRT.FSSearchROI[0].Width = 50;
                                    }
                                }
                                // Top clamp: the height shrinks by |OrgY|, OrgY becomes 10, and
                                // the height is at least 50.
                                if (m_VPPRT.FSSearchROI[0].OrgY < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[0].Height > 10)
                                        m_VPPRT.FSSearchROI[0].Height = m_VPPRT.FSSearchROI[0].Height - System.Math.Abs(m_VPPRT.FSSearchROI[0].OrgY);
                                    else
                                        m_VPPRT.FSSearchROI[0].Height = 10;
                                    // OrgY is pinned after the height has been adjusted.
                                    m_VPPRT.FSSearchROI[0].OrgY = 10;
                                    if (m_VPPRT.FSSearchROI[0].Height < 50)
                                        m_VPPRT.FSSearchROI[0].Height = 50;
                                }
                                // Bottom clamp against m_CameralinkImageLength, with the same
                                // shrink by overshoot.
                                if (m_VPPRT.FSSearchROI[0].OrgY + m_VPPRT.FSSearchROI[0].Height > m_CameralinkImageLength - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[0].Height > 10)
                                        m_VPPRT.FSSearchROI[0].Height = m_VPPRT.FSSearchROI[0].Height - System.Math.Abs(m_CameralinkImageLength - m_VPPRT.FSSearchROI[0].OrgY - m_VPPRT.FSSearchROI[0].Height);
                                    else
                                        m_VPPRT.FSSearchROI[0].Height = 10;
                                    // Below the minimum height, the origin shifts up 50 and the
                                    // height becomes 50.
                                    if (m_VPPRT.FSSearchROI[0].Height < 50)
                                    {
                                        m_VPPRT.FSSearchROI[0].OrgY = m_VPPRT.FSSearchROI[0].OrgY - 50;
                                        m_VPPRT.FSSearchROI[0].Height = 50;
                                    }
                                }
                                // These overlap checks apply only in the WithOut3SWith5SSearch
                                // production mode and only when r_IsWith5SFeature is set. They
                                // test region 0 against regions 1 to 4 in turn: left, up, right,
                                // then down. The first conflict found wins.
                                if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[1].OrgX + m_VPPRT.FSSearchROI[1].Width > m_VPPRT.FSSearchROI[0].OrgX && SMMain.r_IsWith5SFeature)
                                {
                                    // On conflict, Reset5SSearchROIPosition is called first and a
                                    // modal error box is then shown. Clearing the handle ends this
                                    // drag, so later moves skip this branch.
                                    Reset5SSearchROIPosition();
                                    System.Windows.Forms.MessageBox.Show("Left ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[0] = EDragHandle.None;
                                }
                                else if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[2].OrgY + m_VPPRT.FSSearchROI[2].Height > m_VPPRT.FSSearchROI[0].OrgY && SMMain.r_IsWith5SFeature)
                                {
                                    // Region 2 lies above region 0. The conflict is region 2's
                                    // bottom edge passing region 0's top.
                                    Reset5SSearchROIPosition();
                                    System.Windows.Forms.MessageBox.Show("Up ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[0] = EDragHandle.None;
                                }
                                else if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[3].OrgX < m_VPPRT.FSSearchROI[0].OrgX + m_VPPRT.FSSearchROI[0].Width && SMMain.r_IsWith5SFeature)
                                {
                                    // Region 3 lies to the right. The conflict is region 3's left
                                    // edge falling before region 0's right edge.
                                    Reset5SSearchROIPosition();
                                    System.Windows.Forms.MessageBox.Show("Right ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[0] = EDragHandle.None;
                                }
                                else if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[4].OrgY < m_VPPRT.FSSearchROI[0].OrgY + m_VPPRT.FSSearchROI[0].Height && SMMain.r_IsWith5SFeature)
                                {
                                    // Region 4 lies below. The conflict is region 4's top edge
                                    // falling before region 0's bottom edge.
                                    Reset5SSearchROIPosition();
                                    System.Windows.Forms.MessageBox.Show("Down ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[0] = EDragHandle.None;
                                }
                                else
                                {

                                    // With no conflict, the region is stored as text. Origin and
                                    // size are joined into "OrgX,OrgY,Width,Height", for example
                                    // "120,80,200,150".
                                    StrPocketROI = m_VPPRT.FSSearchROI[0].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[0].OrgY.ToString() + "," +
                                    m_VPPRT.FSSearchROI[0].Width.ToString() + "," + m_VPPRT.FSSearchROI[0].Height.ToString();

                                    // Splitting the joined text yields exactly four strings, in
                                    // the same order as they were joined.
                                    StringArray = StrPocketROI.Split(',');

                                    // Row 0 of r_SearchROIPadArray holds region 0. Columns 0 to 3
                                    // are OrgX, OrgY, Width and Height.
                                    SMPRT.r_SearchROIPadArray[0, 0] = StringArray[0];
                                    SMPRT.r_SearchROIPadArray[0, 1] = StringArray[1];
                                    SMPRT.r_SearchROIPadArray[0, 2] = StringArray[2];
                                    SMPRT.r_SearchROIPadArray[0, 3] = StringArray[3];


                                }
                                // Writes the search regions to the recipe on every qualifying
                                // move. This sits outside the conflict test, so it runs even after
                                // an overlap was rejected and the array row was left unchanged.
                                RecipeFile.WriteSearchROIToVisionRecipeXML();
                                // Asks the UI to refresh after each processed move of region 0.
                                SMPRT.IsUpdateUI = true;
                            }
                        }
                        else
                            return;
                    }
                    else if (m_VPPRT.FSSearchROIHandler[1] != EDragHandle.None)
                    {
                        // Search region 1 ("Left"). It uses the same camera-image test, with the
                        // same early return that skips the rubber-band block.
                        if (m_ClickPoint.X > 0 && m_ClickPoint.X < m_CameralinkImageWidth && m_ClickPoint.Y > 0 && m_ClickPoint.Y < m_CameralinkImageLength)
                        {
                            // Also requires the point to lie inside bwMain before dragging.
                            if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                            {
                                // Drags region 1, then applies the same four 10-pixel border
                                // clamps and the 50-pixel minimum size.
                                m_VPPRT.FSSearchROI[1].Drag(m_VPPRT.FSSearchROIHandler[1], m_ClickPoint.X, m_ClickPoint.Y);
                                // Left clamp for region 1.
                                if (m_VPPRT.FSSearchROI[1].OrgX < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[1].Width > 10)
                                        m_VPPRT.FSSearchROI[1].Width = m_VPPRT.FSSearchROI[1].Width - System.Math.Abs(m_VPPRT.FSSearchROI[1].OrgX);
                                    else
                                        m_VPPRT.FSSearchROI[1].Width = 10;
                                    m_VPPRT.FSSearchROI[1].OrgX = 10;
                                    if (m_VPPRT.FSSearchROI[1].Width < 50)
                                        m_VPPRT.FSSearchROI[1].Width = 50;
                                }
                                // Right clamp for region 1 against the full camera width.
                                if (m_VPPRT.FSSearchROI[1].OrgX + m_VPPRT.FSSearchROI[1].Width > m_CameralinkImageWidth - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[1].Width > 10)
                                        m_VPPRT.FSSearchROI[1].Width = m_VPPRT.FSSearchROI[1].Width - System.Math.Abs(m_CameralinkImageWidth - m_VPPRT.FSSearchROI[1].OrgX - m_VPPRT.FSSearchROI[1].Width);
                                    else
                                        m_VPPRT.FSSearchROI[1].Width = 10;
                                    if (m_VPPRT.FSSearchROI[1].Width < 50)
                                    {
                                        m_VPPRT.FSSearchROI[1].OrgX = m_VPPRT.FSSearchROI[1].OrgX - 50;
                                        m_VPPRT.FSSearchROI[1].Width = 50;
                                    }
                                }
                                // Top clamp for region 1.
                                if (m_VPPRT.FSSearchROI[1].OrgY < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[1].Height > 10)
                                        m_VPPRT.FSSearchROI[1].Height = m_VPPRT.FSSearchROI[1].Height - System.Math.Abs(m_VPPRT.FSSearchROI[1].OrgY);
                                    else
                                        m_VPPRT.FSSearchROI[1].Height = 10;
                                    m_VPPRT.FSSearchROI[1].OrgY = 10;
                                    if (m_VPPRT.FSSearchROI[1].Height < 50)
                                        m_VPPRT.FSSearchROI[1].Height = 50;
                                }
                                // Bottom clamp for region 1 against m_CameralinkImageLength.
                                if (m_VPPRT.FSSearchROI[1].OrgY + m_VPPRT.FSSearchROI[1].Height > m_CameralinkImageLength - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[1].Height > 10)
                                        m_VPPRT.FSSearchROI[1].Height = m_VPPRT.FSSearchROI[1].Height - System.Math.Abs(m_CameralinkImageLength - m_VPPRT.FSSearchROI[1].OrgY - m_VPPRT.FSSearchROI[1].Height);
                                    else
                                        m_VPPRT.FSSearchROI[1].Height = 10;
                                    if (m_VPPRT.FSSearchROI[1].Height < 50)
                                    {
                                        m_VPPRT.FSSearchROI[1].OrgY = m_VPPRT.FSSearchROI[1].OrgY - 50;
                                        m_VPPRT.FSSearchROI[1].Height = 50;
                                    }
                                }
                                // Checks only against region 0: the right edge of the left region
                                // must not pass the middle region's left edge. Unlike region 0's
                                // check, this one does not test r_IsWith5SFeature and does not
                                // call Reset5SSearchROIPosition. A rejected region keeps its
                                // dragged, clamped values.
                                if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[1].OrgX + m_VPPRT.FSSearchROI[1].Width > m_VPPRT.FSSearchROI[0].OrgX)
                                {
                                    // The modal message interrupts the drag, and clearing handle 1
                                    // stops later moves from reaching this branch.
                                    System.Windows.Forms.MessageBox.Show("Left ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[1] = EDragHandle.None;
                                }
                                else
                                {

                                    // Serialises region 1 as "OrgX,OrgY,Width,Height" for the pad
                                    // array.
                                    StrPocketROI = m_VPPRT.FSSearchROI[1].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[1].OrgY.ToString() + "," +
                                    m_VPPRT.FSSearchROI[1].Width.ToString() + "," + m_VPPRT.FSSearchROI[1].Height.ToString();

                                    StringArray = StrPocketROI.Split(',');

                                    // Row 1 of the pad array belongs to region 1, with columns in
                                    // the same order as row 0.
                                    SMPRT.r_SearchROIPadArray[1, 0] = StringArray[0];
                                    SMPRT.r_SearchROIPadArray[1, 1] = StringArray[1];
                                    SMPRT.r_SearchROIPadArray[1, 2] = StringArray[2];
                                    SMPRT.r_SearchROIPadArray[1, 3] = StringArray[3];
                                }
                                // Saves the recipe after every processed move of region 1,
                                // including a rejected one.
                                RecipeFile.WriteSearchROIToVisionRecipeXML();
                                SMPRT.IsUpdateUI = true;
                            }
                        }
                        else
                            return;
                    }
                    else if (m_VPPRT.FSSearchROIHandler[2] != EDragHandle.None)
                    {
                        // Search region 2 ("Up"). It has the same two-stage point test, and the
                        // outer test returns from the whole handler.
                        if (m_ClickPoint.X > 0 && m_ClickPoint.X < m_CameralinkImageWidth && m_ClickPoint.Y > 0 && m_ClickPoint.Y < m_CameralinkImageLength)
                        {
                            if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                            {
                                // Drags region 2, then applies the border clamps and minimum size.
                                m_VPPRT.FSSearchROI[2].Drag(m_VPPRT.FSSearchROIHandler[2], m_ClickPoint.X, m_ClickPoint.Y);
                                // Left clamp for region 2.
                                if (m_VPPRT.FSSearchROI[2].OrgX < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[2].Width > 10)
                                        m_VPPRT.FSSearchROI[2].Width = m_VPPRT.FSSearchROI[2].Width - System.Math.Abs(m_VPPRT.FSSearchROI[2].OrgX);
                                    else
                                        m_VPPRT.FSSearchROI[2].Width = 10;
                                    m_VPPRT.FSSearchROI[2].OrgX = 10;
                                    if (m_VPPRT.FSSearchROI[2].Width < 50)
                                        m_VPPRT.FSSearchROI[2].Width = 50;
                                }
                                // Right clamp for region 2.
                                if (m_VPPRT.FSSearchROI[2].OrgX + m_VPPRT.FSSearchROI[2].Width > m_CameralinkImageWidth - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[2].Width > 10)
                                        m_VPPRT.FSSearchROI[2].Width = m_VPPRT.FSSearchROI[2].Width - System.Math.Abs(m_CameralinkImageWidth - m_VPPRT.FSSearchROI[2].OrgX - m_VPPRT.FSSearchROI[2].Width);
                                    else
                                        m_VPPRT.FSSearchROI[2].Width = 10;
                                    if (m_VPPRT.FSSearchROI[2].Width < 50)
                                    {
                                        m_VPPRT.FSSearchROI[2].OrgX = m_VPPRT.FSSearchROI[2].OrgX - 50;
                                        m_VPPRT.FSSearchROI[2].Width = 50;
                                    }
                                }
                                // Top clamp for region 2.
                                if (m_VPPRT.FSSearchROI[2].OrgY < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[2].Height > 10)
                                        m_VPPRT.FSSearchROI[2].Height = m_VPPRT.FSSearchROI[2].Height - System.Math.Abs(m_VPPRT.FSSearchROI[2].OrgY);
                                    else
                                        m_VPPRT.FSSearchROI[2].Height = 10;
                                    m_VPPRT.FSSearchROI[2].OrgY = 10;
                                    if (m_VPPRT.FSSearchROI[2].Height < 50)
                                        m_VPPRT.FSSearchROI[2].Height = 50;
                                }
                                // Bottom clamp for region 2.
                                if (m_VPPRT.FSSearchROI[2].OrgY + m_VPPRT.FSSearchROI[2].Height > m_CameralinkImageLength - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[2].Height > 10)
                                        m_VPPRT.FSSearchROI[2].Height = m_VPPRT.FSSearchROI[2].Height - System.Math.Abs(m_CameralinkImageLength - m_VPPRT.FSSearchROI[2].OrgY - m_VPPRT.FSSearchROI[2].Height);
                                    else
                                        m_VPPRT.FSSearchROI[2].Height = 10;
                                    if (m_VPPRT.FSSearchROI[2].Height < 50)
                                    {
                                        m_VPPRT.FSSearchROI[2].OrgY = m_VPPRT.FSSearchROI[2].OrgY - 50;
                                        m_VPPRT.FSSearchROI[2].Height = 50;
                                    }
                                }
                                // The up region's bottom edge must stay above region 0's top edge,
                                // for example OrgY 100 plus Height 60 must be ≤ region 0's OrgY.
                                // r_IsWith5SFeature is not checked here.
                                if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[2].OrgY + m_VPPRT.FSSearchROI[2].Height > m_VPPRT.FSSearchROI[0].OrgY)
                                {
                                    System.Windows.Forms.MessageBox.Show("Up ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[2] = EDragHandle.None;
                                }
                                else
                                {

                                    // Serialises region 2 as four comma-separated integers.
                                    StrPocketROI = m_VPPRT.FSSearchROI[2].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[2].OrgY.ToString() + "," +
                                    m_VPPRT.FSSearchROI[2].Width.ToString() + "," + m_VPPRT.FSSearchROI[2].Height.ToString();

                                    StringArray = StrPocketROI.Split(',');

                                    // Stores region 2 in row 2 of the pad array.
                                    SMPRT.r_SearchROIPadArray[2, 0] = StringArray[0];
                                    SMPRT.r_SearchROIPadArray[2, 1] = StringArray[1];
                                    SMPRT.r_SearchROIPadArray[2, 2] = StringArray[2];
                                    SMPRT.r_SearchROIPadArray[2, 3] = StringArray[3];
                                }
                                // Saves the recipe and requests a UI refresh whether or not the
                                // overlap test passed.
                                RecipeFile.WriteSearchROIToVisionRecipeXML();
                                SMPRT.IsUpdateUI = true;
                            }
                        }
                        else
                            return;
                    }
                    else if (m_VPPRT.FSSearchROIHandler[3] != EDragHandle.None)
                    {
                        // Search region 3 ("Right"). It uses the same point tests and early return
                        // as the other search regions.
                        if (m_ClickPoint.X > 0 && m_ClickPoint.X < m_CameralinkImageWidth && m_ClickPoint.Y > 0 && m_ClickPoint.Y < m_CameralinkImageLength)
                        {
                            if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                            {
                                // Drags region 3, then applies the border clamps and minimum size.
                                m_VPPRT.FSSearchROI[3].Drag(m_VPPRT.FSSearchROIHandler[3], m_ClickPoint.X, m_ClickPoint.Y);
                                // Left clamp for region 3.
                                if (m_VPPRT.FSSearchROI[3].OrgX < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[3].Width > 10)
                                        m_VPPRT.FSSearchROI[3].Width = m_VPPRT.FSSearchROI[3].Width - System.Math.Abs(m_VPPRT.FSSearchROI[3].OrgX);
                                    else
                                        m_VPPRT.FSSearchROI[3].Width = 10;
                                    m_VPPRT.FSSearchROI[3].OrgX = 10;
                                    if (m_VPPRT.FSSearchROI[3].Width < 50)
                                        m_VPPRT.FSSearchROI[3].Width = 50;
                                }
                                // Right clamp for region 3.
                                if (m_VPPRT.FSSearchROI[3].OrgX + m_VPPRT.FSSearchROI[3].Width > m_CameralinkImageWidth - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[3].Width > 10)
                                        m_VPPRT.FSSearchROI[3].Width = m_VPPRT.FSSearchROI[3].Width - System.Math.Abs(m_CameralinkImageWidth - m_VPPRT.FSSearchROI[3].OrgX - m_VPPRT.FSSearchROI[3].Width);
                                    else
                                        m_VPPRT.FSSearchROI[3].Width = 10;
                                    if (m_VPPRT.FSSearchROI[3].Width < 50)
                                    {
                                        m_VPPRT.FSSearchROI[3].OrgX = m_VPPRT.FSSearchROI[3].OrgX - 50;
                                        m_VPPRT.FSSearchROI[3].Width = 50;
                                    }
                                }
                                // Top clamp for region 3.
                                if (m_VPPRT.FSSearchROI[3].OrgY < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[3].Height > 10)
                                        m_VPPRT.FSSearchROI[3].Height = m_VPPRT.FSSearchROI[3].Height - System.Math.Abs(m_VPPRT.FSSearchROI[3].OrgY);
                                    else
                                        m_VPPRT.FSSearchROI[3].Height = 10;
                                    m_VPPRT.FSSearchROI[3].OrgY = 10;
                                    if (m_VPPRT.FSSearchROI[3].Height < 50)
                                        m_VPPRT.FSSearchROI[3].Height = 50;
                                }
                                // Bottom clamp for region 3.
                                if (m_VPPRT.FSSearchROI[3].OrgY + m_VPPRT.FSSearchROI[3].Height > m_CameralinkImageLength - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[3].Height > 10)
                                        m_VPPRT.FSSearchROI[3].Height = m_VPPRT.FSSearchROI[3].Height - System.Math.Abs(m_CameralinkImageLength - m_VPPRT.FSSearchROI[3].OrgY - m_VPPRT.FSSearchROI[3].Height);
                                    else
                                        m_VPPRT.FSSearchROI[3].Height = 10;
                                    if (m_VPPRT.FSSearchROI[3].Height < 50)
                                    {
                                        m_VPPRT.FSSearchROI[3].OrgY = m_VPPRT.FSSearchROI[3].OrgY - 50;
                                        m_VPPRT.FSSearchROI[3].Height = 50;
                                    }
                                }
                                // The right region's left edge must not fall before region 0's
                                // right edge (OrgX + Width).
                                if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[3].OrgX < m_VPPRT.FSSearchROI[0].OrgX + m_VPPRT.FSSearchROI[0].Width)
                                {
                                    System.Windows.Forms.MessageBox.Show("Right ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[3] = EDragHandle.None;
                                }
                                else
                                {

                                    // Serialises region 3 as four comma-separated integers.
                                    StrPocketROI = m_VPPRT.FSSearchROI[3].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[3].OrgY.ToString() + "," +
                                    m_VPPRT.FSSearchROI[3].Width.ToString() + "," + m_VPPRT.FSSearchROI[3].Height.ToString();

                                    StringArray = StrPocketROI.Split(',');

                                    // Stores region 3 in row 3 of the pad array.
                                    SMPRT.r_SearchROIPadArray[3, 0] = StringArray[0];
                                    SMPRT.r_SearchROIPadArray[3, 1] = StringArray[1];
                                    SMPRT.r_SearchROIPadArray[3, 2] = StringArray[2];
                                    SMPRT.r_SearchROIPadArray[3, 3] = StringArray[3];
                                }
                                // Saves the recipe on every processed move of region 3.
                                RecipeFile.WriteSearchROIToVisionRecipeXML();
                                SMPRT.IsUpdateUI = true;
                            }
                        }
                        else
                            return;
                    }
                    else if (m_VPPRT.FSSearchROIHandler[4] != EDragHandle.None)
                    {
                        // Search region 4 ("Down"), the last in the setup chain. It uses the same
                        // point tests and early return.
                        if (m_ClickPoint.X > 0 && m_ClickPoint.X < m_CameralinkImageWidth && m_ClickPoint.Y > 0 && m_ClickPoint.Y < m_CameralinkImageLength)
                        {
                            if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPPRT.bwMain.Width && m_ClickPoint.Y < m_VPPRT.bwMain.Height)
                            {
                                // Drags region 4, then applies the border clamps and minimum size.
                                m_VPPRT.FSSearchROI[4].Drag(m_VPPRT.FSSearchROIHandler[4], m_ClickPoint.X, m_ClickPoint.Y);
                                // Left clamp for region 4.
                                if (m_VPPRT.FSSearchROI[4].OrgX < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[4].Width > 10)
                                        m_VPPRT.FSSearchROI[4].Width = m_VPPRT.FSSearchROI[4].Width - System.Math.Abs(m_VPPRT.FSSearchROI[4].OrgX);
                                    else
                                        m_VPPRT.FSSearchROI[4].Width = 10;
                                    m_VPPRT.FSSearchROI[4].OrgX = 10;
                                    if (m_VPPRT.FSSearchROI[4].Width < 50)
                                        m_VPPRT.FSSearchROI[4].Width = 50;
                                }
                                // Right clamp for region 4.
                                if (m_VPPRT.FSSearchROI[4].OrgX + m_VPPRT.FSSearchROI[4].Width > m_CameralinkImageWidth - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[4].Width > 10)
                                        m_VPPRT.FSSearchROI[4].Width = m_VPPRT.FSSearchROI[4].Width - System.Math.Abs(m_CameralinkImageWidth - m_VPPRT.FSSearchROI[4].OrgX - m_VPPRT.FSSearchROI[4].Width);
                                    else
                                        m_VPPRT.FSSearchROI[4].Width = 10;
                                    if (m_VPPRT.FSSearchROI[4].Width < 50)
                                    {
                                        m_VPPRT.FSSearchROI[4].OrgX = m_VPPRT.FSSearchROI[4].OrgX - 50;
                                        m_VPPRT.FSSearchROI[4].Width = 50;
                                    }
                                }
                                // Top clamp for region 4.
                                if (m_VPPRT.FSSearchROI[4].OrgY < 10)
                                {
                                    if (m_VPPRT.FSSearchROI[4].Height > 10)
                                        m_VPPRT.FSSearchROI[4].Height = m_VPPRT.FSSearchROI[4].Height - System.Math.Abs(m_VPPRT.FSSearchROI[4].OrgY);
                                    else
                                        m_VPPRT.FSSearchROI[4].Height = 10;
                                    m_VPPRT.FSSearchROI[4].OrgY = 10;
                                    if (m_VPPRT.FSSearchROI[4].Height < 50)
                                        m_VPPRT.FSSearchROI[4].Height = 50;
                                }
                                // Bottom clamp for region 4.
                                if (m_VPPRT.FSSearchROI[4].OrgY + m_VPPRT.FSSearchROI[4].Height > m_CameralinkImageLength - 10)
                                {
                                    if (m_VPPRT.FSSearchROI[4].Height > 10)
                                        m_VPPRT.FSSearchROI[4].Height = m_VPPRT.FSSearchROI[4].Height - System.Math.Abs(m_CameralinkImageLength - m_VPPRT.FSSearchROI[4].OrgY - m_VPPRT.FSSearchROI[4].Height);
                                    else
                                        m_VPPRT.FSSearchROI[4].Height = 10;
                                    if (m_VPPRT.FSSearchROI[4].Height < 50)
                                    {
                                        m_VPPRT.FSSearchROI[4].OrgY = m_VPPRT.FSSearchROI[4].OrgY - 50;
                                        m_VPPRT.FSSearchROI[4].Height = 50;
                                    }
                                }
                                // The down region's top edge must not fall before region 0's
                                // bottom edge (OrgY + Height).
                                if (SMPRT.ProductionMode == eProductionMode.WithOut3SWith5SSearch && m_VPPRT.FSSearchROI[4].OrgY < m_VPPRT.FSSearchROI[0].OrgY + m_VPPRT.FSSearchROI[0].Height)
                                {
                                    System.Windows.Forms.MessageBox.Show("Down ROI and Middle ROI Intersection", "ROI Error");
                                    m_VPPRT.FSSearchROIHandler[4] = EDragHandle.None;
                                }
                                else
                                {

                                    // Serialises region 4 as four comma-separated integers.
                                    StrPocketROI = m_VPPRT.FSSearchROI[4].OrgX.ToString() + "," + m_VPPRT.FSSearchROI[4].OrgY.ToString() + "," +
                                    m_VPPRT.FSSearchROI[4].Width.ToString() + "," + m_VPPRT.FSSearchROI[4].Height.ToString();

                                    StringArray = StrPocketROI.Split(',');

                                    // Stores region 4 in row 4 of the pad array.
                                    SMPRT.r_SearchROIPadArray[4, 0] = StringArray[0];
                                    SMPRT.r_SearchROIPadArray[4, 1] = StringArray[1];
                                    SMPRT.r_SearchROIPadArray[4, 2] = StringArray[2];
                                    SMPRT.r_SearchROIPadArray[4, 3] = StringArray[3];
                                }
                                // Saves the recipe and flags a UI refresh after region 4 moves.
                                RecipeFile.WriteSearchROIToVisionRecipeXML();
                                SMPRT.IsUpdateUI = true;
                            }
                        }
                        else
                            return;
                    }

                }
            }
            // Rubber-band tracking. It runs in production mode too, but never after any of the
            // early returns above.
            if (m_isDrag)
            {
                // endX and endY hold the cursor position clamped to the image.
                Int32 endX, endY;
                // Limits X to the range from bwMain.OrgX to bwMain.Width. The upper limit is the
                // width itself, not OrgX + Width.
                if (m_ClickPoint.X > m_VPPRT.bwMain.Width)
                    endX = Convert.ToInt32(m_VPPRT.bwMain.Width);
                else if (m_ClickPoint.X < m_VPPRT.bwMain.OrgX)
                    endX = Convert.ToInt32(m_VPPRT.bwMain.OrgX);
                else
                    endX = m_ClickPoint.X;
                // Limits Y the same way, to the range from bwMain.OrgY to bwMain.Height.
                if (m_ClickPoint.Y > m_VPPRT.bwMain.Height)
                    endY = Convert.ToInt32(m_VPPRT.bwMain.Height);
                else if (m_ClickPoint.Y < m_VPPRT.bwMain.OrgY)
                    endY = Convert.ToInt32(m_VPPRT.bwMain.OrgY);
                else
                    endY = m_ClickPoint.Y;
                // The clamped end point is stored on every move while dragging, even when m_Learn
                // is false.
                m_endPoint = new Point(endX, endY);  
                // Absolute differences make the rectangle valid in any drag direction. For
                // example, start (50, 40) and end (20, 90) give width 30 and height 50.
                int width = m_endPoint.X - m_startPoint.X >= 0 ? m_endPoint.X - m_startPoint.X : m_startPoint.X - m_endPoint.X;
                int height = m_endPoint.Y - m_startPoint.Y >= 0 ? m_endPoint.Y - m_startPoint.Y : m_startPoint.Y - m_endPoint.Y;
                // Taking the smaller coordinates gives the top-left corner. In the example above
                // this is (20, 40).
                int minX = Math.Min(m_endPoint.X, m_startPoint.X);
                int minY = Math.Min(m_endPoint.Y, m_startPoint.Y);
                // m_Rectangle follows the drag only in learn mode. Otherwise only m_endPoint
                // changes.
                if (m_Learn)
                {
                    m_Rectangle.X = minX;
                    m_Rectangle.Y = minY;
                    m_Rectangle.Width = width;
                    m_Rectangle.Height = height;
                }
                // Requests a UI refresh on every drag move, whether or not the rectangle was
                // updated.
                SMPRT.IsUpdateUI = true;
            }
            #endregion
        }
    }
}
