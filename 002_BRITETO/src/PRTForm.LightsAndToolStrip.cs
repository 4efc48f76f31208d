/*
 * Handles the back-light and tool-strip controls of the PRT inspection form. The four back-light
 * channels (PRTBL1–PRTBL4) each pair a text box with a track bar. Typing a level in the box stores
 * it for the active trigger and sends it to the LED controller. The plus and minus buttons step
 * the track bar and then write the text box, so the change reaches the same handler. The tool
 * strip keeps one choice checked in each of its menus (function, grab, live), and its main button
 * runs that choice. The inspection and collet routines save their outcome in shared SMPRT/SMMain
 * state and the registry, and report it over the vision socket.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;            // for Point
using System.Drawing.Imaging;    // for ImageFormat
using System.Drawing.Drawing2D;  // for DashStyle
using VisionCommon;
using Euresys.Open_eVision_2_8;
using VisionCommon.Learn;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Applies a new PRTBL2 level typed into the box. If the text does not parse, the field
        /// falls back to the stored SMPRT level; nothing else changes and no light command is sent.
        /// TryParse has already written a parsed number into the field before the range check. A
        /// value outside 0–255 returns before the track bar, the trigger slot or the light are
        /// touched. The range check also keeps the later byte cast from wrapping.
        /// </summary>
        private void txbPRTBL2_TextChanged(Object sender, EventArgs e)
        {
            if (!int.TryParse(this.txbPRTBL2.Text, out m_PRTBL2Intensity)) m_PRTBL2Intensity = SMPRT.PRTBL2Intensity;
            else if (m_PRTBL2Intensity < 0 || m_PRTBL2Intensity > 255) return;
            else
            {
                // The value must already be within 0–255. Setting the track bar before the light
                // keeps both controls in step with what is sent to the hardware.
                this.trbPRTBL2.Value = m_PRTBL2Intensity;
                // SMPRT.nCurTrg chooses which per-trigger slot (Normal, 2nd, 5S, Collet, TR, BL)
                // keeps this level. Any value other than 0–5 stores no slot, but the light is
                // still set below.
                switch (SMPRT.nCurTrg)
                {
                    case 0: m_PRTBL2IntensityNormal = m_PRTBL2Intensity; break;
                    case 1: m_PRTBL2Intensity2nd = m_PRTBL2Intensity; break;
                    case 2: m_PRTBL2Intensity5S = m_PRTBL2Intensity; break;
                    case 3: m_PRTBL2IntensityCollet = m_PRTBL2Intensity; break;
                    case 4: m_PRTBL2IntensityTR = m_PRTBL2Intensity; break;
                    case 5: m_PRTBL2IntensityBL = m_PRTBL2Intensity; break;
                }
                // Sends the level live to the PRTBL2 channel. The earlier 0–255 check makes the
                // byte cast exact, so 200 is sent as 200.
                LEDI_Control.SetIntensity(LightSourceCode.PRTBL2, (byte)m_PRTBL2Intensity);
            }
        }

        /// <summary>
        /// Same flow as the PRTBL2 handler, for channel PRTBL3: parse the text, check the 0–255
        /// range, sync the track bar, store the per-trigger slot and send the level to the light.
        /// </summary>
        private void txbPRTBL3_TextChanged(Object sender, EventArgs e)
        {
            if (!int.TryParse(this.txbPRTBL3.Text, out m_PRTBL3Intensity)) m_PRTBL3Intensity = SMPRT.PRTBL3Intensity;
            else if (m_PRTBL3Intensity < 0 || m_PRTBL3Intensity > 255) return;
            else
            {
                this.trbPRTBL3.Value = m_PRTBL3Intensity;
                // Stores the level in the PRTBL3 slot for the current trigger. Trigger values
                // outside 0–5 store nothing.
                switch (SMPRT.nCurTrg)
                {
                    case 0: m_PRTBL3IntensityNormal = m_PRTBL3Intensity; break;
                    case 1: m_PRTBL3Intensity2nd = m_PRTBL3Intensity; break;
                    case 2: m_PRTBL3Intensity5S = m_PRTBL3Intensity; break;
                    case 3: m_PRTBL3IntensityCollet = m_PRTBL3Intensity; break;
                    case 4: m_PRTBL3IntensityTR = m_PRTBL3Intensity; break;
                    case 5: m_PRTBL3IntensityBL = m_PRTBL3Intensity; break;
                }
                // Sends the level to channel PRTBL3. The byte cast cannot wrap because of the
                // range check above.
                LEDI_Control.SetIntensity(LightSourceCode.PRTBL3, (byte)m_PRTBL3Intensity);
            }
        }

        /// <summary>
        /// Same flow for channel PRTBL4. Unparsable text falls back to SMPRT.PRTBL4Intensity
        /// without changing the light.
        /// </summary>
        private void txbPRTBL4_TextChanged(Object sender, EventArgs e)
        {
            if (!int.TryParse(this.txbPRTBL4.Text, out m_PRTBL4Intensity)) m_PRTBL4Intensity = SMPRT.PRTBL4Intensity;
            else if (m_PRTBL4Intensity < 0 || m_PRTBL4Intensity > 255) return;
            else
            {
                this.trbPRTBL4.Value = m_PRTBL4Intensity;
                // Stores the level in the PRTBL4 slot for the current trigger, chosen by
                // SMPRT.nCurTrg.
                switch (SMPRT.nCurTrg)
                {
                    case 0: m_PRTBL4IntensityNormal = m_PRTBL4Intensity; break;
                    case 1: m_PRTBL4Intensity2nd = m_PRTBL4Intensity; break;
                    case 2: m_PRTBL4Intensity5S = m_PRTBL4Intensity; break;
                    case 3: m_PRTBL4IntensityCollet = m_PRTBL4Intensity; break;
                    case 4: m_PRTBL4IntensityTR = m_PRTBL4Intensity; break;
                    case 5: m_PRTBL4IntensityBL = m_PRTBL4Intensity; break;
                }
                LEDI_Control.SetIntensity(LightSourceCode.PRTBL4, (byte)m_PRTBL4Intensity);
            }
        }

        /// <summary>
        /// Pressing the button sets IsPlusBL1, which stays true until BL1PlusBtn_MouseUp clears it,
        /// and applies one step right away.
        /// </summary>
        private void BL1PlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusBL1 = true;
            PlusBL1();
        }

        /// <summary>
        /// Raises the BL1 track bar by nReferenceValue and writes the result to txbPRTBL1. Writing
        /// the text box lets the box's TextChanged handler apply the level. The shared field temp
        /// holds the candidate value.
        /// </summary>
        private void PlusBL1()
        {
            temp = this.trbPRTBL1.Value + nReferenceValue;

            // A step is applied only when the result stays strictly below Maximum; it is not
            // clamped. For example, with Maximum 255 and a step of 10, a value of 250 gives 260
            // and is ignored. Even a value of 245, which gives exactly 255, is ignored. Skipping
            // these steps also keeps TrackBar.Value from throwing for an out-of-range value.
            if (temp != trbPRTBL1.Maximum && temp < trbPRTBL1.Maximum)
            {
                trbPRTBL1.Value = temp;
                txbPRTBL1.Text = trbPRTBL1.Value.ToString();
            }
        }

        /// <summary>
        /// Releasing the button ends the hold started in BL1PlusBtn_MouseDown.
        /// </summary>
        private void BL1PlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusBL1 = false;
        }

        /// <summary>
        /// Starts the hold for BL2 plus and applies the first step at once.
        /// </summary>
        private void BL2PlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusBL2 = true;
            PlusBL2();
        }

        /// <summary>
        /// Same stepping rule as PlusBL1, for BL2. Setting txbPRTBL2.Text runs
        /// txbPRTBL2_TextChanged, which stores the level for the current trigger and sends it to
        /// the light.
        /// </summary>
        private void PlusBL2()
        {
            temp = this.trbPRTBL2.Value + nReferenceValue;

            // The new value must be below Maximum; a step that would reach or pass it is dropped.
            if (temp != trbPRTBL2.Maximum && temp < trbPRTBL2.Maximum)
            {
                trbPRTBL2.Value = temp;
                txbPRTBL2.Text = trbPRTBL2.Value.ToString();
            }
        }

        private void BL2PlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusBL2 = false;
        }

        /// <summary>
        /// Starts the hold for BL3 plus and applies one step at once.
        /// </summary>
        private void BL3PlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusBL3 = true;
            PlusBL3();
        }

        /// <summary>
        /// Steps BL3 up by nReferenceValue under the same strictly-below-Maximum rule. The text box
        /// write passes the level on to txbPRTBL3_TextChanged.
        /// </summary>
        private void PlusBL3()
        {
            temp = this.trbPRTBL3.Value + nReferenceValue;

            if (temp != trbPRTBL3.Maximum && temp < trbPRTBL3.Maximum)
            {
                trbPRTBL3.Value = temp;
                txbPRTBL3.Text = trbPRTBL3.Value.ToString();
            }
        }

        private void BL3PlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusBL3 = false;
        }

        /// <summary>
        /// Starts the hold for BL4 plus and applies one step at once.
        /// </summary>
        private void BL4PlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
           IsPlusBL4 = true;
            PlusBL4();
        }

        /// <summary>
        /// Steps BL4 up by nReferenceValue. The change reaches the light through
        /// txbPRTBL4_TextChanged.
        /// </summary>
        private void PlusBL4()
        {
            temp = this.trbPRTBL4.Value + nReferenceValue;

            if (temp != trbPRTBL4.Maximum && temp < trbPRTBL4.Maximum) 
            {
                trbPRTBL4.Value = temp;
                txbPRTBL4.Text = trbPRTBL4.Value.ToString();
            }
        }

        private void BL4PlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusBL4 = false;
        }

        /// <summary>
        /// Sets IsMinusBL1 for the time the button is held and lowers BL1 once at once.
        /// </summary>
        private void BL1MinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusBL1 = true;
            MinusBL1();
        }

        /// <summary>
        /// Lowers the BL1 track bar by nReferenceValue and mirrors the result into the text box, so
        /// the text handler applies it.
        /// </summary>
        private void MinusBL1()
        {
            temp = this.trbPRTBL1.Value - nReferenceValue;

            // A step is applied only when the result stays strictly above Minimum. For example,
            // with Minimum 0 and a step of 10, a value of 5 gives -5 and is ignored. A value of
            // 10, which gives exactly 0, is also ignored.
            if (temp != trbPRTBL1.Minimum && temp > trbPRTBL1.Minimum)
            {
                trbPRTBL1.Value = temp;
                txbPRTBL1.Text = trbPRTBL1.Value.ToString();
            }
        }

        private void BL1MinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusBL1 = false;
        }

        /// <summary>
        /// Sets IsMinusBL2 for the hold and lowers BL2 once at once.
        /// </summary>
        private void BL2MinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusBL2 = true;
            MinusBL2();
        }

        /// <summary>
        /// Lowers BL2 by nReferenceValue under the strictly-above-Minimum rule. The text write runs
        /// txbPRTBL2_TextChanged.
        /// </summary>
        private void MinusBL2()
        {
            temp = this.trbPRTBL2.Value - nReferenceValue;

            if (temp != trbPRTBL2.Minimum && temp > trbPRTBL2.Minimum)
            {
                trbPRTBL2.Value = temp;
                txbPRTBL2.Text = trbPRTBL2.Value.ToString();
            }
        }

        private void BL2MinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusBL2 = false;
        }

        /// <summary>
        /// Sets IsMinusBL3 for the hold and lowers BL3 once at once.
        /// </summary>
        private void BL3MinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusBL3 = true;
            MinusBL3();
        }

        /// <summary>
        /// Lowers BL3 by nReferenceValue when the result stays above Minimum. The text box then
        /// carries the level to the light handler.
        /// </summary>
        private void MinusBL3()
        {
            temp = this.trbPRTBL3.Value - nReferenceValue;

            if (temp != trbPRTBL3.Minimum && temp > trbPRTBL3.Minimum)
            {
                trbPRTBL3.Value = temp;
                txbPRTBL3.Text = trbPRTBL3.Value.ToString();
            }
        }

        private void BL3MinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusBL3 = false;
        }

        /// <summary>
        /// Sets IsMinusBL4 for the hold and lowers BL4 once at once.
        /// </summary>
        private void BL4MinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusBL4 = true;
            MinusBL4();
        }

        /// <summary>
        /// Lowers BL4 by nReferenceValue when the result stays above Minimum, then mirrors it into
        /// txbPRTBL4.
        /// </summary>
        private void MinusBL4()
        {
            temp = this.trbPRTBL4.Value- nReferenceValue;

            if (temp != trbPRTBL4.Minimum && temp > trbPRTBL4.Minimum)
            {
                trbPRTBL4.Value = temp;
                txbPRTBL4.Text = trbPRTBL4.Value.ToString();
            }
        }

        private void BL4MinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusBL4 = false;
        }

        /// <summary>
        /// Opens the empty-blob learn dialog for the collet on the main image, using the Camera
        /// Link image size. It waits modally and disposes the dialog once it closes.
        /// </summary>
        private void TSBLearnCollet_Click(object sender, EventArgs e)
        {
            m_LearnEmptyBlobForm = new VisionCommon.Learn.LearnEmptyBlobForm(m_VPPRT.bwMain, VisionCode.Collet, m_CameralinkImageWidth, m_CameralinkImageLength);

            m_LearnEmptyBlobForm.ShowDialog();
            m_LearnEmptyBlobForm.Dispose();

            // SMMain.IsLearn signals that a learn was saved. It is cleared before the settings are
            // reloaded and the collet view refreshed, so the same learn is not handled again.
            if (SMMain.IsLearn)
            {
                SMMain.IsLearn = false;

                LoadFormSetting();
                RefreshCollet();
            }

        }

        /// <summary>
        /// The split button's main face runs whichever function the drop-down last selected.
        /// </summary>
        private void FunctionTSDDB_ButtonClick(object sender, EventArgs e)
        {
            SelectedFunctionInspection();
        }

        /// <summary>
        /// Runs the function picked from the tool strip: 0 is production inspection, 1 is PUH
        /// offset and 2 is the collet size check. Any other value only posts a status message. A
        /// full garbage collection runs at the end in every case.
        /// </summary>
        private void SelectedFunctionInspection()
        {
            // The old sequence clears the previous inspection result before starting. The new BSW
            // sequence skips this reset.
            if (!SMPRT.IsNewBSWSequence)
                Pri_ResetInspectionResult();

            switch (SelectedFunction)
            {
                case 0://Production starts here :
                    // Single-move production runs the match, the position and the result step in
                    // that order. It then flags the UI for refresh.
                    if (!SMPRT.Is5SDualMove)
                    {
                        DoOperation();
                        ProcessPosition();
                        m_strProductionMessage = ProcessResult();
                        m_IsUpdateProcess = true;
                        SMPRT.IsUpdateUI = true;
                    }
                    else
                    {
                        // Runs only when 5S surface inspection is enabled. A failed match marks
                        // the die RejectCategory, sets a fixed reject message and raises the done
                        // flags, so the dual-move flow can continue.
                        // m_is_surface_inspection_success records the outcome either way.
                        if (SMMain.r_IsWith5SSurfaceInspection)      // for checking a priority of show nothing 5S regardless 5S BSW inspection
                        {
                            if (!DoOperation())
                            {
                                SMMain.SendStatusMsg("BSW: Unable to find a match.");
                                m_strProductionMessage = "3FP00000P00000P00000000Y";
                                SMPRT.CurrentDieResult = VisionCategory.RejectCategory;
                                SMPRT.IsSurfaceInspectionDone = true;
                                m_IsUpdateProcess = true;
                                SMPRT.IsCompleteInspectionDualMove = true;
                                SMPRT.IsProcessResultDone = true;

                                m_is_surface_inspection_success = false;
                            }
                            else
                            {
                                m_is_surface_inspection_success = true;
                                SMPRT.IsSurfaceInspectionDone = true;
                            }
                        

                            // The new sequence sorts the templates first. It then copies the
                            // rectangle gauges of the selected template into the vision processor,
                            // one for each of the (int)SMPRT.ProductionMode gauges. This step
                            // depends on SortTemplate having run before TemplateNo is used.
                            if (SMPRT.IsNewBSWSequence)
                            {
                                SortTemplate();
                                for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                                {
                                    SMPRT.Template[SMPRT.TemplateNo].FSRectGauge[i].CopyTo(m_VPPRT.FSRectGauge[i], false);
                                }
                            }

                        }

                        // Side-wall feature inspection runs only when the 5S feature option is on.
                        // It runs after the surface step whatever that step's outcome.
                        if (SMMain.r_IsWith5SFeature)       //for checking a priority of show nothing 5S regardless 5S feature inpsection
                        {
                            ProductionSideWall(false);
                        }

                        // Both sequences assign m_strProductionMessage here. This happens after
                        // the surface branch, which means a fixed reject message set above is
                        // replaced by the computed result.
                        if (!SMPRT.IsNewBSWSequence)
                        {
                            m_strProductionMessage = ProcessResult();
                        }
                        else
                        {
                            m_strProductionMessage = ProcessResultNew();
                        }
                        m_IsUpdateProcess = true;
                        SMPRT.IsProcessResultDone = true;
                        SMPRT.IsCompleteInspectionDualMove = true;

                        ProcessPosition();

                        // Asks for an optimized collection of generations 0 and 1; the runtime
                        // decides whether to actually collect. The process timer is started only
                        // in the dual-move path.
                        GC.Collect(1, GCCollectionMode.Optimized);
                        m_IsUpdateProcess = true;
                        SMPRT.IsUpdateUI = true;
                        m_ProcessTimer.Start();
                    }

                    break;

                case 1:
                    // Saves the PUH-offset flag, sets and clears it, and then restores the saved
                    // value. The flag ends this case with the same value it had on entry.
                    m_IsPreviousPUHOffset = SMPRT.IsCheckPUHOffset;
                    SMPRT.IsCheckPUHOffset = true;
                    SMPRT.IsCheckPUHOffset = false;
                    SMPRT.IsCheckPUHOffset = m_IsPreviousPUHOffset;

                    break;

                case 2:
                    // Measures the collet on the current image; ProcessColletResult reports and
                    // saves the outcome.
                    if (m_VPPRT.CheckColletSize())
                        ProcessColletResult(true);
                    else
                        ProcessColletResult(false);
                    break;

                default:
                    SMMain.SendStatusMsg("No Function Selected");
                    break;
            }

            System.GC.Collect();
        }

        /// <summary>
        /// Reports a collet check. IsPassColletCheck is reset to false at the start. The measured
        /// pixel sizes are converted to µm with the calibration factors, then compared with the die
        /// size plus a 250 µm allowance. Width is checked first; height is checked only if width
        /// passes. For example, 900 px × 1.5 µm = 1350 µm against a die width of 1000 + 250 = 1250
        /// fails. The verdict is sent as "03FY" or "03PY" on SocketVision3.
        /// </summary>
        private void ProcessColletResult(Boolean IsFound)
        {
            SMPRT.IsPassColletCheck = false;
            if (IsFound)
            {
                // Checks width: fails when the measured width in µm is more than SMMain.fDieWidth
                // + 250.
                if (SMPRT.fColletMeasuredWidth * m_VPPRT.Calibration.PixelWidth_um > SMMain.fDieWidth + 250)
                {
                    m_WinsockServer.SendMsg("03FY", m_WinsockServer.SocketVision3);
                    SMMain.SendStatusMsg("Collet Check Fail.Measured Size = " + (SMPRT.fColletMeasuredWidth * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00um"));

                    StatusDisplay("Fail", Color.Orange);
                }
                else if (SMPRT.fColletMeasuredHeight * m_VPPRT.Calibration.PixelHeight_um > SMMain.fDieHeight + 250)
                {
                    // Reached only when the width passed; fails when the height exceeds
                    // SMMain.fDieHeight + 250 µm.
                    m_WinsockServer.SendMsg("03FY", m_WinsockServer.SocketVision3);
                    SMMain.SendStatusMsg("Collet Check Fail.Measured Size = " + (SMPRT.fColletMeasuredHeight * m_VPPRT.Calibration.PixelHeight_um).ToString("0.00um"));

                    StatusDisplay("Fail", Color.Orange);
                }
                else
                {
                    // Only this branch sets IsPassColletCheck to true. Failure branches leave it
                    // false, and that value is what gets written to the registry below.
                    m_WinsockServer.SendMsg("03PY", m_WinsockServer.SocketVision3);
                    SMMain.SendDebugMsg("03PY");
                    SMPRT.IsPassColletCheck = true;
                    // The pass message reports only the measured width, even though both width and
                    // height were checked.
                    SMMain.SendStatusMsg("Collet Check Pass. Measured Size = " + (SMPRT.fColletMeasuredWidth * m_VPPRT.Calibration.PixelWidth_um).ToString("0.00um"));

                    StatusDisplay("Pass", Color.LightGreen);
                }
            }
            else
            {
                m_WinsockServer.SendMsg("03FY", m_WinsockServer.SocketVision3);
                SMMain.SendDebugMsg("03FY");
                SMMain.SendStatusMsg("Collet Check Fail. Unable to find a match.");

                StatusDisplay("Fail", Color.Orange);
            }

            // The teach-point-done flag is raised on every path, pass, fail or no match, before
            // the result is saved.
            SMPRT.IsCheckColletTeachPointDone = true;

            // Saves the verdict as 1 for pass and 0 otherwise, under key PRT\IsPassColletCheck.
            RegistryFile.WriteRegistryInt("PRT", "IsPassColletCheck", Convert.ToInt32(SMPRT.IsPassColletCheck));

            SMPRT.IsDrawCollet = true;
        }

        /// <summary>
        /// Sets the offset status label from any thread. From a worker thread it queues a call to
        /// itself on the form's UI thread through BeginInvoke. That call returns at once, and the
        /// label changes later on the UI thread. On the UI thread it sets the text and colour
        /// directly.
        /// </summary>
        private void StatusDisplay(string i_message, Color i_color)
        {
            if (this.OffsetStatusLbl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(StatusDisplay);
                this.BeginInvoke(d, new object[] { i_message, i_color }); // call the method from main thread
            }
            else
            {
                this.OffsetStatusLbl.Text = i_message;
                this.OffsetStatusLbl.BackColor = i_color;
            }
        }

        /// <summary>
        /// Saves the unit-surface check result. The done flag is set first, on both the pass and
        /// the fail path. The width and length reported on a pass are the values the inspection
        /// left in SMPRT.fCurrentDieWidth and fCurrentDieLength.
        /// </summary>
        private void ProcessUnitResult(Boolean IsFound)
        {
            SMPRT.IsCheckUnitTeachPointDone = true;

            if (IsFound)
            {
                SMPRT.IsPassUnitCheck = true;
                SMMain.SendStatusMsg("Unit surface found. Measured Width = " + SMPRT.fCurrentDieWidth.ToString("0.00um"));
                SMMain.SendStatusMsg("Unit surface found. Measured Height = " + SMPRT.fCurrentDieLength.ToString("0.00um"));
            }
            else
            {
                SMPRT.IsPassUnitCheck = false;
                SMMain.SendStatusMsg("Unit surface check Fail. Unable to find a match.");
            }

            // Saves the pass flag as 0 or 1 under PRT\IsPassUnitCheck.
            RegistryFile.WriteRegistryInt("PRT", "IsPassUnitCheck", Convert.ToInt32(SMPRT.IsPassUnitCheck));
        }

        /// <summary>
        /// Public entry for a collet check that grabs its own image. Live mode is stopped first, so
        /// the grab does not compete with the live stream.
        /// </summary>
        public void ProcessColletDimension()
        {
            if (m_IsLive)
            {
                SMMain.SendDebugMsg("Bump and Side Wall : UnLive before Production");
                ToggleLive();
            }

            // If the collet grab fails, the method returns early: no result is reported, nothing
            // is saved and the grab settings are not reset.
            if (!GrabCollet())
            {
                SMMain.SendStatusMsg("Bump & Sidewall: Unable to capture collet image.");
                return;
            }

            // Measures the collet, reports and saves the result, then restores the default grab
            // settings and flags the UI for refresh.
            if (m_VPPRT.CheckColletSize())
                ProcessColletResult(true);
            else
                ProcessColletResult(false);

            System.GC.Collect();
            SMMain.SendStatusMsg("Inspect Done");
            ResetDefaultGrabSetting();
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Public entry for unit-surface inspection. It follows the same order: stop live, grab the
        /// normal image, run DoOperation, then save the pass or fail.
        /// </summary>
        public void ProcessUnitInspection()
        {
            if (m_IsLive)
            {
                SMMain.SendDebugMsg("Bump and Side Wall : UnLive before Production");
                ToggleLive();
            }

            // On a grab failure the method returns before any result is recorded or the grab
            // settings reset.
            if (!GrabNormal())
            {
                SMMain.SendStatusMsg("Bump & Sidewall: Unable to capture collet image.");
                return;
            }

            if (DoOperation())
                ProcessUnitResult(true);

            else
                ProcessUnitResult(false);

            SMMain.SendStatusMsg("Unit surface Inspect Done");
            ResetDefaultGrabSetting();
        }

        #region Main Tool Strip Button

        /// <summary>
        /// Selects function 0 (production) and clears the check marks of the other two functions.
        /// It then relabels the split button.
        /// </summary>
        private void ProductionTSMI_Click(object sender, EventArgs e)
        {
            SelectedFunction = 0;
            OffsetTSMI.Checked = false;
            ColletTSMI.Checked = false;

            FunctionTSDDB.Text = "Inspection";
        }

        /// <summary>
        /// Selects function 1 (PUH offset), shows it as the only checked function and relabels the
        /// button.
        /// </summary>
        private void OffsetTSMI_Click(object sender, EventArgs e)
        {
            SelectedFunction = 1;
            OffsetTSMI.Checked = true;
            ColletTSMI.Checked = false;

            FunctionTSDDB.Text = "PUH Offset";
        }

        /// <summary>
        /// Selects function 2 (collet check), shows it as the only checked function and relabels
        /// the button.
        /// </summary>
        private void ColletTSMI_Click(object sender, EventArgs e)
        {
            SelectedFunction = 2;
            OffsetTSMI.Checked = false;
            ColletTSMI.Checked = true;

            FunctionTSDDB.Text = "Inspect Collet";
        }

        #endregion

        #region Grab Tool Strip Button

        /// <summary>
        /// Grabs with whichever grab mode is checked, testing them in a fixed order: normal, then
        /// 5S BL, then 5S TR. Before grabbing it picks the matching display radio button, so the
        /// new image is the one shown.
        /// </summary>
        private void GrabTsBtn_ButtonClick(object sender, EventArgs e)
        {
            if (grabToolStripMenuItem.Checked)
            {
                DisplayNormalRdButton.Checked = true;
                Grab();
            }
            else if (Grab5SBLsBtn.Checked)
            {
                rdb5SBL.Checked = true;
                Grab5SBL();
            }
            else if (Grab5STRTsBtn.Checked)
            {
                rdb5STR.Checked = true;
                Grab5STR();
            }
        }

        /// <summary>
        /// Grabs the 5S top-right surface only when no live mode of any kind is running. Otherwise
        /// the click does nothing.
        /// </summary>
        private void Grab5STR()
        {
            if (!m_IsLive && !m_IsLive5S && !m_IsLive5SBL && !m_IsLive5STR)
            {
                GrabTopRightSurface();
                ResetDefaultGrabSetting();
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Grabs the 5S bottom-left surface under the same no-live condition. It then restores the
        /// default grab settings and refreshes the UI.
        /// </summary>
        private void Grab5SBL()
        {
            if (!m_IsLive && !m_IsLive5S && !m_IsLive5SBL && !m_IsLive5STR)
            {
                GrabBottomLeftSurface();
                ResetDefaultGrabSetting();
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Recomputes every display flag from the current radio states, rather than just this one.
        /// Whichever radio changed, the flags therefore always match the controls.
        /// </summary>
        private void rdb5SBL_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;

            IsShow5SBL = rdb5SBL.Checked;
            IsShow5STR = rdb5STR.Checked;

            IsShowChippingImage = DisplayChippingRdButton.Checked;
            
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Same flag refresh as rdb5SBL_CheckedChanged, for the top-right radio.
        /// </summary>
        private void rdb5STR_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;

            IsShow5SBL = rdb5SBL.Checked;
            IsShow5STR = rdb5STR.Checked;

            IsShowChippingImage = DisplayChippingRdButton.Checked;
            
            SMPRT.IsUpdateUI = true;
        }

        #endregion

        #region Live Tool Strip Button

        /// <summary>
        /// Acts as a toggle. If any live or grab-link mode is on, it stops live, clears every live
        /// flag and re-enables Grab. Otherwise it disables Grab and starts live in the mode checked
        /// in the drop-down.
        /// </summary>
        private void LiveTsBtn_ButtonClick(object sender, EventArgs e)
        {
            if (m_IsLive || m_IsGrabLinkLive || m_IsLive5S || m_IsLive5SBL || m_IsLive5STR)    // When a grab task is working, button action is limited.
            {
                GrabTsBtn.Enabled = true;
                ToggleLive();
                m_IsLive5SBL = false;
                m_IsLive5STR = false;
                m_IsLive5S = false;
                m_IsLive = false;
                m_IsGrabLinkLive = false;
            }
            else
            {
                GrabTsBtn.Enabled = false;

                // Normal live is started here. The TR/BL test below is a separate if, so only the
                // menu handlers, which uncheck the other items, keep two live starts from
                // happening on one click.
                if (this.LiveBtn.Checked)
                {
                    DisplayNormalRdButton.Checked = true;
                    ToggleLive();
                    m_IsLive5SBL = false;
                    m_IsLive5STR = false;
                    m_IsLive5S = false;
                }
                if (this.Live5STRTsBtn.Checked)
                {
                    rdb5STR.Checked = true;
                    ToggleLive();
                    m_IsLive5S = false;
                    m_IsLive5SBL = false;
                    m_IsLive5STR = true;
                }
                else if (this.Live5SBLTsBtn.Checked)
                {
                    rdb5SBL.Checked = true;
                    ToggleLive();
                    m_IsLive5S = false;
                    m_IsLive5SBL = true;
                    m_IsLive5STR = false;
                }
            }
        }

        /// <summary>
        /// Makes 5S top-right the only checked live mode and relabels the button. Clicking it when
        /// it is already checked changes nothing.
        /// </summary>
        private void Live5STRTsBtn_Click(object sender, EventArgs e)
        {
            if (!this.Live5STRTsBtn.Checked)
            {
                this.LiveBtn.Checked = false;
                this.Live5SBLTsBtn.Checked = false;
                this.Live5STRTsBtn.Checked = true;

                this.LiveTsBtn.Text = "Live TR";
            }
        }

        /// <summary>
        /// Makes 5S bottom-left the only checked live mode and relabels the button. Clicking it
        /// when it is already checked changes nothing.
        /// </summary>
        private void Live5SBLTsBtn_Click(object sender, EventArgs e)
        {
            if (!this.Live5SBLTsBtn.Checked)
            {
                this.LiveBtn.Checked = false;
                this.Live5SBLTsBtn.Checked = true;
                this.Live5STRTsBtn.Checked = false;

                this.LiveTsBtn.Text = "Live BL";
            }
        }

        #endregion

        #region Grab Tool Strip Menu

        /// <summary>
        /// Makes normal grab the only checked grab mode, which GrabTsBtn_ButtonClick tests first.
        /// </summary>
        private void grabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!grabToolStripMenuItem.Checked)
            {
                grabToolStripMenuItem.Checked = true;
                Grab5STRTsBtn.Checked = false;
                Grab5SBLsBtn.Checked = false;

                GrabTsBtn.Text = "Grab";
            }
        }

        /// <summary>
        /// Makes 5S top-right the only checked grab mode and relabels the split button.
        /// </summary>
        private void Grab5STRTsBtn_Click(object sender, EventArgs e)
        {
            if (!Grab5STRTsBtn.Checked)
            {
                grabToolStripMenuItem.Checked = false;
                Grab5STRTsBtn.Checked = true;
                Grab5SBLsBtn.Checked = false;

                GrabTsBtn.Text = "Grab TR";
            }
        }

        /// <summary>
        /// Makes 5S bottom-left the only checked grab mode and relabels the split button.
        /// </summary>
        private void Grab5SBLsBtn_Click(object sender, EventArgs e)
        {
            if (!Grab5SBLsBtn.Checked)
            {
                grabToolStripMenuItem.Checked = false;
                Grab5STRTsBtn.Checked = false;
                Grab5SBLsBtn.Checked = true;

                GrabTsBtn.Text = "Grab BL";
            }
        }

        #endregion

        #region Side Wall Control
        private void btnSideWallCrackAndOr_Click(object sender, EventArgs e)
        {
        }

        private void trbSWFilterSize_Scroll(object sender, EventArgs e)
        {
        }

        private void numudFilterSize_ValueChanged(object sender, EventArgs e)
        {
        }

        private void trbSWFilterSensitivity_Scroll(object sender, EventArgs e)
        {
        }

        private void numudFilterSens_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 5S Control

        /// <summary>
        /// Redraws the chip-threshold overlay on m_gRedraw after a scroll. Corner points of the
        /// matched die are drawn on top only when SMMain.IsShowMatchedDie is set.
        /// </summary>
        private void trb5STopCrackThreshold_Scroll(object sender, EventArgs e)
        {
            m_VPPRT.RedrawChipThreshold(m_gRedraw);

            if (SMMain.IsShowMatchedDie)
                DrawCornerPoint(m_gRedraw);
        }

        private void trb5SLftCrackThreshold_Scroll(object sender, EventArgs e)
        {
            m_VPPRT.RedrawChipThreshold(m_gRedraw);

            if (SMMain.IsShowMatchedDie)
                DrawCornerPoint(m_gRedraw);
        }

        /// <summary>
        /// Draws the matched die's corner points when SMMain.IsShowMatchedDie is set. This handler
        /// does not redraw the chip-threshold overlay.
        /// </summary>
        private void trb5SRhtCrackThreshold_Scroll(object sender, EventArgs e)
        {
            if (SMMain.IsShowMatchedDie)
                DrawCornerPoint(m_gRedraw);
        }

        private void trb5SBotCrackThreshold_Scroll(object sender, EventArgs e)
        {
            m_VPPRT.RedrawChipThreshold(m_gRedraw);

            if (SMMain.IsShowMatchedDie)
                DrawCornerPoint(m_gRedraw);
        }

        #endregion

        private void btnSetSWZone_Click(object sender, EventArgs e)
        {

        }

    }
}
