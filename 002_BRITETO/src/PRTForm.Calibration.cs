/*
 * Runs the calibration steps of a form: the threshold slider writes a binary copy of the main
 * image into bwCalibration, the measure button finds the biggest dot in it and proposes area
 * bounds, and the calibrate button runs the calibration and asks whether to keep the result. All
 * three handlers share m_VPPRT and its Calibration object. The measure handler sets the search
 * ROI, image and dot ROI that calibration also uses, and it is what enables the calibrate button.
 * After calibration the user either saves the new pixel sizes to a file or reloads that same file.
 */
namespace BRITETO
{
    #region Using Directives
    using System;
    using System.Windows.Forms;

    using SRMControl;

    using Euresys.Open_eVision_2_8;
    using VisionCommon.Interface;
    using VisionCommon;
    #endregion

    public partial class PRTForm : Form, IVisionModule
    {
        #region Fields

        #endregion
        
        #region Properties
        #endregion

        #region Events
        /// <summary>
        /// Sets pitch, area bounds, ROIs and image on the shared calibration object, then calls
        /// Calibrate. Only a successful run redraws, shows the old and new pixel sizes and then
        /// saves or reloads, depending on the user's answer.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // Calibrate
            m_IsShowCalPitchGrid = false;

            // Read before Calibrate replaces the pixel sizes, so the dialog can show the previous
            // and current values side by side.
            float beforeWidth_um = m_VPPRT.Calibration.PixelWidth_um;
            float beforeHeight_um = m_VPPRT.Calibration.PixelHeight_um;

            // The same selected pitch is applied to X and Y, so the grid is assumed square; a
            // missing pitch or area that is not a number is reported before anything is calibrated.
            double dDotPitch;
            int nMinArea, nMaxArea;
            if (cbbDotPitch.SelectedItem == null
                || !double.TryParse(cbbDotPitch.SelectedItem.ToString(), out dDotPitch)
                || !int.TryParse(MinimumTxtBox.Text, out nMinArea)
                || !int.TryParse(MaximumTxtBox.Text, out nMaxArea))
            {
                MessageBox.Show("Please select a dot pitch and key in numbers for the minimum and maximum area.");
                return;
            }
            // The area bounds come from the text boxes, which btnMeasure_Click fills, but the user
            // may edit them before calibrating.
            m_VPPRT.Calibration.SetGridPitchX(dDotPitch);
            m_VPPRT.Calibration.SetGridPitchY(dDotPitch);
            m_VPPRT.Calibration.SetMinArea(nMinArea);
            m_VPPRT.Calibration.SetMaxArea(nMaxArea);
            // These three assignments match btnMeasure_Click, so measuring and calibrating work on
            // the same thresholded image and regions.
            m_VPPRT.Calibration.SearchROI = m_VPPRT.CalibrationSearchROI;
            m_VPPRT.Calibration.SetImage(m_VPPRT.bwCalibration);
            m_VPPRT.Calibration.DotROI = m_VPPRT.TrainROI;
            if (m_VPPRT.Calibration.Calibrate())
            {
                if (ShowCircleGaugeChkBox.Checked)
                {
                    m_VPPRT.RedrawCircleGauge(m_gRedraw);
                    // The distance between the two gauge centres is in pixels and is scaled by the
                    // X pixel size only; for example, 250 px at 4.0 µm gives 1000.
                    DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                                                    m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                                                    m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                                                    m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um).ToString();
                }
                else
                {
                    m_VPPRT.RedrawCalib(m_gRedraw);
                }
                // The grid shape found by the calibration is handed to the pitch overlay before
                // RedrawPitch draws it.
                m_VPPRT.PitchEWorldShape = m_VPPRT.Calibration.EEWorldShape;
                m_VPPRT.RedrawPitch(m_gRedraw);
                // An exception from saving, loading or messaging goes to the debug log, and the
                // handler still goes on to clear IsChangeZoom.
                try
                { 
                    // Button2 (No) is the default, so pressing Enter takes the reload branch
                    // instead of saving.
                    if (MessageBox.Show("Calibration Success.\n\nPrevious Value: { Pixel Width = " + beforeWidth_um.ToString("0.0000")
                                         + "μm, Pixel Length = " + beforeHeight_um.ToString("0.0000") + "μm }" + "\n"
                                         + "Current Value : { Pixel Width = " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000")
                                         + "μm, Pixel Length = " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + "μm }",
                                         "Calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // With the motor connected the file sits under the current recipe's
                        // folder; otherwise a fixed calibration folder is used.
                        if (SMPRT.IsConnectMotor)
                            m_VPPRT.Calibration.SaveCalibParameter("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\Calibration\\PreTape.clb");
                        else
                            m_VPPRT.Calibration.SaveCalibParameter("D:\\Setting\\Calibration\\\\PreTape.clb");
                        SMMain.SendStatusMsg("Bump and Side Wall : Calibration - Pixel Width : " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000")
                                              + "μm  -----  Pixel Length : " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + " μm");
                        CalibrationLbl.Text = "Pixel Width  :  " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000")
                               + " μm" + "\n\r" + "Pixel Length :  " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000")
                               + " μm";

                    }
                    else
                    {
                        // Loads from the same path the Yes branch would save to, replacing the
                        // values just computed before the label is refreshed.
                        if (SMPRT.IsConnectMotor)
                            m_VPPRT.Calibration.LoadCalibration("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\Calibration\\PreTape.clb");
                        else
                            m_VPPRT.Calibration.LoadCalibration("D:\\Setting\\Calibration\\\\PreTape.clb");
                        CalibrationLbl.Text = "Pixel Width  :  " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000")
                               + " μm" + "\n\r" + "Pixel Length :  " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000")
                               + " μm";
                    }
                }
                catch (Exception err)
                {
                    SMMain.SendDebugMsg("Exception : " + err.ToString());
                }
                // Cleared after any successful calibration, whichever answer was given; a failed
                // run leaves the flag as it was.
                SMPRT.IsChangeZoom = false;
            }
            else
            {
                // Nothing is saved, reloaded or redrawn on failure.
                MessageBox.Show("Calibration Fail. Please Calibrate Again");
                SMMain.SendStatusMsg("Bump and Side Wall : Calibration Fail");
            }
        }

        /// <summary>
        /// Reads bwCalibration, which ThresholdTB_Scroll fills, and proposes area bounds of 80% and
        /// 120% of the biggest dot; for example, 500 gives 400 and 600.
        /// </summary>
        private void btnMeasure_Click(object sender, EventArgs e)
        {
            // Dot Area Measurement
            m_VPPRT.Calibration.SearchROI = m_VPPRT.CalibrationSearchROI;
            m_VPPRT.Calibration.SetImage(m_VPPRT.bwCalibration);
            m_VPPRT.Calibration.DotROI = m_VPPRT.TrainROI;
            m_VPPRT.Calibration.FindBiggestDotArea();
            // Convert.ToInt32 rounds to the nearest integer, so 0.8 × 513 = 410.4 becomes 410.
            MinimumTxtBox.Text = Convert.ToInt32(0.8 * m_VPPRT.Calibration.BiggestArea).ToString();
            MaximumTxtBox.Text = Convert.ToInt32(1.2 * m_VPPRT.Calibration.BiggestArea).ToString();

            // Enabling the buttons here means the calibrate and verify steps are offered once the
            // area bounds have been filled in.
            IsDotMeasure = true;
            btnCalibrate.Enabled = true;
            btnCalVerifaction.Enabled = true;
        }

        private void ThresholdTB_Scroll(object sender, EventArgs e)
        {
            // Rebuilds bwCalibration from bwMain at the slider level on every scroll, so both
            // later steps see the most recent threshold.
            EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)ThresholdTB.Value);
            tbThreshold.Text = ThresholdTB.Value.ToString();

            // Same overlay and distance logic as after a successful calibration, using the pixel
            // width currently held, so the display follows each slider move.
            if (ShowCircleGaugeChkBox.Checked)
            {
                m_VPPRT.RedrawCircleGauge(m_gRedraw);
                DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                                                m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                                                m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                                                m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um).ToString();
            }
            else
            {
                m_VPPRT.RedrawCalib(m_gRedraw);
            }
        }
        #endregion   
    }
}
