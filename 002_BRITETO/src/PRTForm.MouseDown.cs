/*
 * Handles a mouse press on the redraw picture box outside production mode. It converts the click
 * into image coordinates and hit-tests whichever ROIs or calibration gauges the current mode flags
 * and radio buttons select, storing each result in the matching handler field on m_VPPRT. When
 * m_Learn is set, it also records the drag start point. The UI-update flag is raised on every
 * press, whatever the mode.
 */
using System;
using System.Windows.Forms;


using Euresys.Open_eVision_2_8;
using VisionCommon;
using VisionCommon.Interface;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        private void RedrawPicBox_MouseDown(object sender, MouseEventArgs e)
        { 
            // The screen point is divided by the display zoom so later hit tests use image
            // coordinates; for example, e.X = 300 at a scale of 2 gives 150.
            m_ClickPoint = new System.Drawing.Point(Convert.ToInt32(e.X / SMPRT.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMPRT.DisplayZoomScaleY));

            // In production mode, every hit test and the drag start are skipped, but
            // SMPRT.IsUpdateUI below is still set.
            if (SMMain.IsProductionMode == false)
            {
                if (e.Button == MouseButtons.Left && SMPRT.IsSetupMode && rdbZoomROI.Checked == true)
                {
                    if (m_VPPRT.ZoomROI.Parent != null)
                        m_VPPRT.ZoomROIHandler = m_VPPRT.ZoomROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                }

                // The search-ROI branch sits in the else, so a left click in camera mode with
                // focus drawing enabled tests only the focus ROI.
                if (e.Button == MouseButtons.Left && SMPRT.IsDrawFocusROI == true && SMPRT.IsCameraMode)
                {
                    if (m_VPPRT.FocusROI.Parent != null)
                        m_VPPRT.FocusROIHandler = m_VPPRT.FocusROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                }
                else
                {
                    if (e.Button == MouseButtons.Left && SMPRT.IsSetupMode && rdbSearchROI.Checked == true)
                    {
                        // Each of the five search ROIs is detached and reattached to bwMain here,
                        // so each has a parent before HitTest. The other ROIs in this method are
                        // tested only when their Parent is already non-null.
                        m_VPPRT.FSSearchROI[0].Detach();
                        m_VPPRT.FSSearchROI[0].Attach(m_VPPRT.bwMain);

                        m_VPPRT.FSSearchROI[1].Detach();
                        m_VPPRT.FSSearchROI[1].Attach(m_VPPRT.bwMain);

                        m_VPPRT.FSSearchROI[2].Detach();
                        m_VPPRT.FSSearchROI[2].Attach(m_VPPRT.bwMain);

                        m_VPPRT.FSSearchROI[3].Detach();
                        m_VPPRT.FSSearchROI[3].Attach(m_VPPRT.bwMain);

                        m_VPPRT.FSSearchROI[4].Detach();
                        m_VPPRT.FSSearchROI[4].Attach(m_VPPRT.bwMain);

                        // All five handlers are overwritten on every qualifying click, including
                        // those for ROIs the click missed.
                        m_VPPRT.FSSearchROIHandler[0] = m_VPPRT.FSSearchROI[0].HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPPRT.FSSearchROIHandler[1] = m_VPPRT.FSSearchROI[1].HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPPRT.FSSearchROIHandler[2] = m_VPPRT.FSSearchROI[2].HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPPRT.FSSearchROIHandler[3] = m_VPPRT.FSSearchROI[3].HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPPRT.FSSearchROIHandler[4] = m_VPPRT.FSSearchROI[4].HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                    }
                }

                // Crosshair, gauge and train-ROI hit tests require both CanLearn and either
                // settings or calibration mode.
                if (e.Button == MouseButtons.Left && SMMain.CanLearn)
                {
                    if (SMPRT.IsSettingMode == true || SMPRT.IsCalibrationMode == true)
                    {
                        if (m_VPPRT.CrosshairROI.Parent != null)
                            m_VPPRT.CrossHairROIHandler = m_VPPRT.CrosshairROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);

                        if (ShowCircleGaugeChkBox.Checked)
                        {
                            m_VPPRT.CalibrationCircleGauge1.SetCursor(m_ClickPoint.X, m_ClickPoint.Y);
                            m_VPPRT.CalibrationCircleGauge2.SetCursor(m_ClickPoint.X, m_ClickPoint.Y);

                            // Gauge 2 is tested only when gauge 1 misses, so at most one gauge
                            // handle is updated per click.
                            if (m_VPPRT.CalibrationCircleGauge1.HitTest(true))
                                m_VPPRT.CalibrationCircleGaugeHandle1 = m_VPPRT.CalibrationCircleGauge1.HitHandle;
                            else if (m_VPPRT.CalibrationCircleGauge2.HitTest(true))
                                m_VPPRT.CalibrationCircleGaugeHandle2 = m_VPPRT.CalibrationCircleGauge2.HitHandle;
                        }
                        else
                        {
                            if (m_VPPRT.TrainROI.Parent != null)
                            {
                                m_VPPRT.TrainROIHandler = m_VPPRT.TrainROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);

                                //SearchROI
                                if (m_VPPRT.CalibrationSearchROI.Parent != null)
                                    m_VPPRT.CalibrationSearchROIHandler = m_VPPRT.CalibrationSearchROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                            }
                        }
                    }
                }

                // The drag start is recorded whether or not any hit test above succeeded.
                if (e.Button == MouseButtons.Left && m_Learn) //All Mode
                {
                    m_isDrag = true;
                    m_startPoint = new System.Drawing.Point(m_ClickPoint.X, m_ClickPoint.Y);
                }
            }
            SMPRT.IsUpdateUI = true;
        }
    }
}
