/*
 * Refreshes the PRT form's result display after an inspection and, when data saving is on, logs
 * measurements into shared circular buffers on SMPRT. DisplayResult calls UpdateParameter, fills
 * the size and offset labels from m_sfCurrSize and m_pfCurrOffset, appends comma-separated rows to
 * DieSizeArray for PASS dies or DieCosArray for CHIPIN dies, sets the status label from
 * SMPRT.CurrentDieResult (which the four FSResult entries can override), and rebuilds the embedded
 * SubROI result form. The FormClosed handler stops the form's worker threads and, when PRT vision
 * is on, IO scanning.
 */
namespace BRITETO
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using VisionCommon;
    using VisionCommon.Interface;
    using VisionCommon.SubROI;

    public partial class PRTForm : Form, IVisionModule
    {
        public void DisplayResult()
        {
            // Runs before any label is filled, so the size and offset fields read below are
            // whatever they hold after UpdateParameter returns.
            this.UpdateParameter();
            this.lblWidthResult.Text = this.m_sfCurrSize.Width.ToString("0.00 μm");
            this.lblHeightResult.Text = this.m_sfCurrSize.Height.ToString("0.00 μm");
            // Rows are logged only for PASS dies, with saving enabled and a user group of 3 or
            // lower.
            if (SMMain.bIsSaveData && ((SMPRT.CurrentDieResult == VisionCategory.PASS) && (SMMain.UserGroup <= 3)))
            {
                // The fields are time, lot ID, the score of FSDieInfo[0] as a percent, width,
                // height and angle, then the width of FSDieInfo[1], the height of [2], the width
                // of [3] and the height of [4]. FSDieInfo therefore needs at least five entries.
                SMPRT.DieSizeArray[SMPRT.DSCounter] = DateTime.Now.ToLongTimeString().ToString() + "," + SMMain.r_LotID.ToString() + "," + this.m_VPPRT.FSDieInfo[0].Score.ToString("0.00 %") + "," + this.m_sfCurrSize.Width.ToString("0.00") + "," + this.m_sfCurrSize.Height.ToString("0.00") + "," + this.m_VPPRT.FSDieInfo[0].Angle.ToString("0.00") + "," + this.m_VPPRT.FSDieInfo[1].Size.Width.ToString("0.00") + "," + this.m_VPPRT.FSDieInfo[2].Size.Height.ToString("0.00") + "," + this.m_VPPRT.FSDieInfo[3].Size.Width.ToString("0.00") + "," + this.m_VPPRT.FSDieInfo[4].Size.Height.ToString("0.00");
                SMPRT.DSCounter++;
                // The buffer is circular. For example, with a length of 100, writing index 99
                // moves the counter to 100, which resets it to 0, so the next row overwrites the
                // oldest.
                if (SMPRT.DSCounter >= SMPRT.DieSizeArray.Length)
                {
                    SMPRT.DSCounter = 0;
                }
            }
            // The chip counts are copied on every call, whatever the result, so the chip-in row
            // below and any other reader of SMPRT see the latest values.
            SMPRT.nChipDepthCount = this.m_VPPRT.ChipDepthCount;
            SMPRT.nChipLengthCount = this.m_VPPRT.ChipLengthCount;
            if (SMMain.bIsSaveData && ((SMPRT.CurrentDieResult == VisionCategory.CHIPIN) && (SMMain.UserGroup <= 3)))
            {
                // The fields are time, lot ID, chip-in depth, ChipPerc in its default format, and
                // the depth and length counts. The counter wraps in the same way as the die-size
                // buffer.
                SMPRT.DieCosArray[SMPRT.DieCosCounter] = DateTime.Now.ToLongTimeString().ToString() + "," + SMMain.r_LotID.ToString() + "," + this.m_VPPRT.CurrentDieInfo.ChipInDepth.ToString("0.00") + "," + this.m_VPPRT.ChipPerc.ToString() + "," + SMPRT.nChipDepthCount.ToString() + "," + SMPRT.nChipLengthCount.ToString();
                SMPRT.DieCosCounter++;
                if (SMPRT.DieCosCounter >= SMPRT.DieCosArray.Length)
                {
                    SMPRT.DieCosCounter = 0;
                }
            }
            this.lblOffsetXResult.Text = this.m_pfCurrOffset.X.ToString("0.00 μm");
            this.lblOffsetYResult.Text = this.m_pfCurrOffset.Y.ToString("0.00 μm");
            // For NA, and for any category with no case below, the status label keeps its previous
            // text and color.
            if (SMPRT.CurrentDieResult != VisionCategory.NA)
            {
                switch (SMPRT.CurrentDieResult)
                {
                    case VisionCategory.PASS:
                        this.OffsetStatusLbl.Text = "Pass";
                        this.OffsetStatusLbl.BackColor = Color.LightGreen;
                        break;

                    case VisionCategory.FAIL:
                        this.OffsetStatusLbl.Text = "Fail";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.EMPTY:
                        this.OffsetStatusLbl.Text = "Empty";
                        this.OffsetStatusLbl.BackColor = Color.Chocolate;
                        break;

                    case VisionCategory.SUBROI:
                        this.OffsetStatusLbl.Text = "SubROI";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.ANGLE:
                        this.OffsetStatusLbl.Text = "Angle";
                        this.OffsetStatusLbl.BackColor = Color.Yellow;
                        break;

                    case VisionCategory.CHIPOUT:
                        this.OffsetStatusLbl.Text = "Chip Out";
                        this.OffsetStatusLbl.BackColor = Color.Yellow;
                        break;

                    case VisionCategory.CHIPIN:
                        this.OffsetStatusLbl.Text = "Chip In";
                        this.OffsetStatusLbl.BackColor = Color.Violet;
                        break;

                    case VisionCategory.CONTAM:
                        this.OffsetStatusLbl.Text = "Contam";
                        this.OffsetStatusLbl.BackColor = Color.Gray;
                        break;

                    case VisionCategory.CRACK:
                        this.OffsetStatusLbl.Text = "Crack";
                        this.OffsetStatusLbl.BackColor = Color.YellowGreen;
                        break;

                    case VisionCategory.EDGEFAIL:
                        this.OffsetStatusLbl.Text = "Edge Fail";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.DIESIZE:
                        this.OffsetStatusLbl.Text = "Die Size";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.BUMP:
                        this.OffsetStatusLbl.Text = "Bump";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.PAD:
                        this.OffsetStatusLbl.Text = "Pad";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.DoubleUnit:
                        this.OffsetStatusLbl.Text = "Double Unit";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;

                    case VisionCategory.OFFSET:
                        this.OffsetStatusLbl.Text = "Offset";
                        this.OffsetStatusLbl.BackColor = Color.Orange;
                        break;
                }
            }
            // With the 5S feature on but 5S surface inspection off, the status shown depends only
            // on FSResult[1] to FSResult[4]. If all four are PASS it shows Pass, and any other
            // value gives Fail. FSResult[0] is not checked.
            if (SMMain.r_IsWith5SFeature && !SMMain.r_IsWith5SSurfaceInspection)
            {
                if (((SMPRT.FSResult[1] == VisionCategory.PASS) && (SMPRT.FSResult[2] == VisionCategory.PASS)) && ((SMPRT.FSResult[3] == VisionCategory.PASS) && (SMPRT.FSResult[4] == VisionCategory.PASS)))
                {
                    this.OffsetStatusLbl.Text = "Pass";
                    this.OffsetStatusLbl.BackColor = Color.LightGreen;
                }
                else
                {
                    this.OffsetStatusLbl.Text = "Fail";
                    this.OffsetStatusLbl.BackColor = Color.Orange;
                }
            }
            // The previous SubROI form is disposed on every call, which in WinForms also removes
            // it from its parent's Controls.
            if (this.m_SubROIResult != null)
            {
                this.m_SubROIResult.Dispose();
            }
            // A new SubROI view is built only outside production mode.
            if ((this.m_VPPRT.FSDieInfo[0].SubROIResult != null) && !SMMain.IsProductionMode)
            {
                this.m_SubROIResult = new SubROIResult(this.m_VPPRT.FSDieInfo[0].SubROIResult, VisionCode.PRT);
                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls, or WinForms throws.
                this.m_SubROIResult.TopLevel = false;
                this.tpInfoSubROIs.Controls.Add(this.m_SubROIResult);
                // Index 1 is the form just added only when the tab page held exactly one other
                // control beforehand.
                this.tpInfoSubROIs.Controls[1].Show();
            }
        }

        /// <summary>
        /// Each background thread is stopped when the form closes. IO scanning is stopped only when
        /// PRT vision is on.
        /// </summary>
        private void Vision2Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopLiveThread();
            this.StopResultThread();
            this.StopProductionThread();
            this.StopDualMoveSWThread();
            this.StopLEDiPort1Thread();
            this.StopLEDiPort11Thread();
            if (SMMain.IsPRTVisionON)
            {
                this.m_PRTIO.StopScanIO();
            }
        }
    }
}
