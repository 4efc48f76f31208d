/*
 * Turns operator edits on the PRT setup form into updates on the shared m_VPPRT vision object,
 * followed by redraws on m_gRedraw. The chip-threshold handlers binarize the source image chosen
 * by SMPRT.m_SnapMode into bwCalibration. In 5S dual-move the source is bwMain5STR for top/right
 * or bwMain5SBL for left/bottom; the handlers then redraw and, when SMMain.IsShowMatchedDie is
 * set, overlay corner points. The check box groups for chip measurement, chip judgment and
 * second-pass contamination disable a box once all its peers are clear, and re-check a box when
 * they are all clear. The circle-gauge handlers push transition settings and a threshold into both
 * calibration gauges, then redraw either the gauges or the calibration view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using VisionCommon;
using Euresys.Open_eVision_2_8;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region 광학계 설정

        #region SW Chip Threshold 설정
        /// <summary>
        /// Runs when the top trackbar is moved by the user. It thresholds with the top value,
        /// copies the value into its text box, then redraws, so the preview always matches the
        /// slider position.
        /// </summary>
        private void SWChipThresholdTB_Scroll(object sender, EventArgs e)
        {
            // The snap mode selects which captured image is binarized. Any mode not listed here
            // skips thresholding, but the redraw below still runs on whatever bwCalibration
            // already holds.
            switch(SMPRT.m_SnapMode)
            {
                case SnapMode.Fluid:
                case SnapMode.RGB:
                    // Pixels of bwMain are split at the trackbar value and the binary result is
                    // written into bwCalibration, which RedrawChipThreshold then displays.
                    EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipTopThresholdTB.Value));
                    break;
                case SnapMode._5SDarkField:
                case SnapMode._5SLeft:
                case SnapMode._5SRight:
                case SnapMode._5SAuto:
                    // A single 5S capture uses bwMain5S. In dual-move the top and right thresholds
                    // read bwMain5STR, while left and bottom read bwMain5SBL.
                    if (SMPRT.Is5SDualMove == false)
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipTopThresholdTB.Value));
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5STR, m_VPPRT.bwCalibration, (UInt32)(SWChipTopThresholdTB.Value));
                    }
                    break;
            }
            SWChipTopThresholdTxtBox.Text = SWChipTopThresholdTB.Value.ToString();
            // The threshold image is drawn first so that the optional corner-point overlay on the
            // next line is painted on top of it.
            m_VPPRT.RedrawChipThreshold(m_gRedraw);
            
            if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
        }
        /// <summary>
        /// Lets the operator type the left threshold. Text that is not an integer, or that lies
        /// outside 0 to 254, is ignored without any message.
        /// </summary>
        private void SWChipLeftThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            // m_nSettingSWChipThreshold is shared by the left, right and bottom text handlers and
            // is only a scratch value; TryParse also overwrites it, with 0 on failure.
            m_nSettingSWChipThreshold = 0;
            // The focus check means only typing by the user acts here. When a scroll handler
            // writes the text, the box is unfocused, so the image is not thresholded a second
            // time.
            if (SWChipLeftThresholdTxtBox.Focused)
            {
                if (int.TryParse(SWChipLeftThresholdTxtBox.Text, out m_nSettingSWChipThreshold))
                {
                    // Example: "120" passes and moves the slider to 120. "255" or "-5" fail the
                    // range test, so the slider and image are left as they were.
                    if (m_nSettingSWChipThreshold <= 254 && m_nSettingSWChipThreshold >= 0)
                    {
                        // Setting Value from code does not raise the trackbar's Scroll event, so
                        // the threshold and redraw that follow are repeated here rather than left
                        // to the scroll handler.
                        SWChipLeftThresholdTB.Value = m_nSettingSWChipThreshold;

                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.Fluid:
                            case SnapMode.RGB:
                                EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                                break;
                            case SnapMode._5SDarkField:
                            case SnapMode._5SLeft:
                            case SnapMode._5SRight:
                            case SnapMode._5SAuto:
                                if (SMPRT.Is5SDualMove == false)
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                                }
                                else
                                {
                                    // Left shares the bottom-left dual-move image, matching the
                                    // left scroll handler.
                                    EasyImage.Threshold(m_VPPRT.bwMain5SBL, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                                }
                                break;
                        }

                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                        if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
                    }
                }
            }
        }
        /// <summary>
        /// Scroll counterpart of the left text box. It thresholds with the left value and writes
        /// that value back to the text.
        /// </summary>
        private void SWChipLeftThresholdTB_Scroll(object sender, EventArgs e)
        {
            switch (SMPRT.m_SnapMode)
            {
                case SnapMode.Fluid:
                case SnapMode.RGB:
                    EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                    break;
                case SnapMode._5SDarkField:
                case SnapMode._5SLeft:
                case SnapMode._5SRight:
                case SnapMode._5SAuto:
                    if (SMPRT.Is5SDualMove == false)
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5SBL, m_VPPRT.bwCalibration, (UInt32)(SWChipLeftThresholdTB.Value));
                    }
                    break;
            }
            // This write raises TextChanged on the left box, but that handler returns at its focus
            // check because the trackbar has the focus.
            SWChipLeftThresholdTxtBox.Text = SWChipLeftThresholdTB.Value.ToString();
            m_VPPRT.RedrawChipThreshold(m_gRedraw);
          
            if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
        }
        /// <summary>
        /// Same flow as the left text handler, but it drives the right trackbar and, in dual-move,
        /// the top-right image bwMain5STR.
        /// </summary>
        private void SWChipRightThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            m_nSettingSWChipThreshold = 0;
            if (SWChipRightThresholdTxtBox.Focused)
            {
                if (int.TryParse(SWChipRightThresholdTxtBox.Text, out m_nSettingSWChipThreshold))
                {
                    // 254 is the upper bound accepted from typed text. A value outside the
                    // trackbar's own range would make the Value assignment below throw.
                    if (m_nSettingSWChipThreshold <= 254 && m_nSettingSWChipThreshold >= 0)
                    {
                        SWChipRightThresholdTB.Value = m_nSettingSWChipThreshold;

                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.Fluid:
                            case SnapMode.RGB:
                                EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                                break;
                            case SnapMode._5SDarkField:
                            case SnapMode._5SLeft:
                            case SnapMode._5SRight:
                            case SnapMode._5SAuto:
                                if (SMPRT.Is5SDualMove == false)
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                                }
                                else
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5STR, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                                }
                                break;
                        }
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                        if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
                    }
                }
            }
        }
        /// <summary>
        /// Scroll counterpart of the right text box, using bwMain5STR in dual-move mode.
        /// </summary>
        private void SWChipRightThresholdTB_Scroll(object sender, EventArgs e)
        {
            switch (SMPRT.m_SnapMode)
            {
                case SnapMode.Fluid:
                case SnapMode.RGB:
                    EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                    break;
                case SnapMode._5SDarkField:
                case SnapMode._5SLeft:
                case SnapMode._5SRight:
                case SnapMode._5SAuto:
                    if (SMPRT.Is5SDualMove == false)
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5STR, m_VPPRT.bwCalibration, (UInt32)(SWChipRightThresholdTB.Value));
                    }
                    break;
            }
            SWChipRightThresholdTxtBox.Text = SWChipRightThresholdTB.Value.ToString();
            m_VPPRT.RedrawChipThreshold(m_gRedraw);
          
            if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
        }
        /// <summary>
        /// Same flow as the left text handler, applied to the bottom trackbar. In dual-move it uses
        /// the bottom-left image bwMain5SBL.
        /// </summary>
        private void SWChipBottomThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            m_nSettingSWChipThreshold = 0;
            if (SWChipBottomThresholdTxtBox.Focused)
            {
                if (int.TryParse(SWChipBottomThresholdTxtBox.Text, out m_nSettingSWChipThreshold))
                {
                    if (m_nSettingSWChipThreshold <= 254 && m_nSettingSWChipThreshold >= 0)
                    {
                        SWChipBottomThresholdTB.Value = m_nSettingSWChipThreshold;

                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.Fluid:
                            case SnapMode.RGB:
                                EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                                break;
                            case SnapMode._5SDarkField:
                            case SnapMode._5SLeft:
                            case SnapMode._5SRight:
                            case SnapMode._5SAuto:
                                if (SMPRT.Is5SDualMove == false)
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                                }
                                else
                                {
                                    EasyImage.Threshold(m_VPPRT.bwMain5SBL, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                                }
                                break;
                        }
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                        if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
                    }
                }
            }
        }
        /// <summary>
        /// Scroll counterpart of the bottom text box. It writes the value back to the text after
        /// thresholding.
        /// </summary>
        private void SWChipBottomThresholdTB_Scroll(object sender, EventArgs e)
        {
            switch (SMPRT.m_SnapMode)
            {
                case SnapMode.Fluid:
                case SnapMode.RGB:
                    EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                    break;
                case SnapMode._5SDarkField:
                case SnapMode._5SLeft:
                case SnapMode._5SRight:
                case SnapMode._5SAuto:
                    if (SMPRT.Is5SDualMove == false)
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5S, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPPRT.bwMain5SBL, m_VPPRT.bwCalibration, (UInt32)(SWChipBottomThresholdTB.Value));
                    }
                    break;
            }
            SWChipBottomThresholdTxtBox.Text = SWChipBottomThresholdTB.Value.ToString();
            m_VPPRT.RedrawChipThreshold(m_gRedraw);
          
            if (SMMain.IsShowMatchedDie == true)    DrawCornerPoint(m_gRedraw);
        }
        #endregion

        #region Chip Check 설정 O

        /// <summary>
        /// The four chip-measurement boxes (area, width, length, accumulation) share one rule: each
        /// box is enabled only while at least one of the other three is checked. As a result, the
        /// last checked box is greyed out and cannot be cleared.
        /// </summary>
        private void SWChipAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with only area checked, the three peers of area are all clear, so area
            // becomes disabled, while width, length and accumulation stay enabled because area is
            // checked.
            SWAccumChipChkBox.Enabled = (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipAreaChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipLengthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipWidthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false) ? false : true;

            // Fallback for when the sender itself was cleared with no peer checked. It is
            // re-checked and locked. Setting Checked raises this handler again, but the second
            // pass changes nothing further.
            if(SWAccumChipChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) 
            {
                SWChipAreaChkBox.Checked = true;
                SWChipAreaChkBox.Enabled = false;
            }

            // The limit text box follows its own check box only, so a locked but checked box still
            // keeps its value editable.
            SWChipAreaTxtBox.Enabled = (SWChipAreaChkBox.Checked);
        }

        /// <summary>
        /// Same rule as the area handler. Width is the box re-checked and locked when area, length
        /// and accumulation are all clear.
        /// </summary>
        private void SWChipWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWAccumChipChkBox.Enabled = (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipAreaChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipLengthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipWidthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false) ? false : true;

            if (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWAccumChipChkBox.Checked == false)
            {
                SWChipWidthChkBox.Checked = true;
                SWChipWidthChkBox.Enabled = false;
            }

            SWChipWidthTxtBox.Enabled = (SWChipWidthChkBox.Checked);
        }

        /// <summary>
        /// Same rule, with length as the box forced on when the other three are clear.
        /// </summary>
        private void SWChipLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWAccumChipChkBox.Enabled = (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipAreaChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipLengthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipWidthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false) ? false : true;

            if (SWChipAreaChkBox.Checked == false && SWAccumChipChkBox.Checked == false && SWChipWidthChkBox.Checked == false)
            {
                SWChipLengthChkBox.Checked = true;
                SWChipLengthChkBox.Enabled = false;
            }

            SWChipLengthTxtBox.Enabled = (SWChipLengthChkBox.Checked);
        }

        /// <summary>
        /// Same rule, with accumulation as the box forced on when area, length and width are clear.
        /// </summary>
        private void SWAccumChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWAccumChipChkBox.Enabled = (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipAreaChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipLengthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipWidthChkBox.Checked == false) ? false : true;
            SWChipWidthChkBox.Enabled = (SWAccumChipChkBox.Checked == false && SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false) ? false : true;

            if (SWChipAreaChkBox.Checked == false && SWChipLengthChkBox.Checked == false && SWChipWidthChkBox.Checked == false)
            {
                SWAccumChipChkBox.Checked = true;
                SWAccumChipChkBox.Enabled = false;
            }

            SWAccumChipTxtBox.Enabled = (SWAccumChipChkBox.Checked);
        }

        #endregion

        #region Chip 검사 판정 기준 설정

        /// <summary>
        /// The judgment criteria (length, accumulation, area, depth) use the same enable rule: a
        /// box stays enabled only while another criterion is checked. This handler forces length
        /// back on if it is left alone.
        /// </summary>
        private void IsCheckChipLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            IsCheckChipLengthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAccumChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAreaChkBox.Enabled = (IsCheckChipAccumChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipDepthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false) ? false : true;

            // Only the length handler re-checks length. The area, accumulation and depth handlers
            // all fall back to the area box instead.
            if (IsCheckChipAreaChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false)
            {
                IsCheckChipLengthChkBox.Checked = true;
                IsCheckChipLengthChkBox.Enabled = false;
            }

            txbMinChipLength.Enabled = (IsCheckChipLengthChkBox.Checked);
        }

        /// <summary>
        /// Forces area back on when length, depth and accumulation are all clear, then ties the
        /// minimum-area box to area.
        /// </summary>
        private void IsCheckChipAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
            IsCheckChipLengthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAccumChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAreaChkBox.Enabled = (IsCheckChipAccumChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipDepthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false) ? false : true;

            if (IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false)
            {
                IsCheckChipAreaChkBox.Checked = true;
                IsCheckChipAreaChkBox.Enabled = false;
            }

            txbMinChipArea.Enabled = (IsCheckChipAreaChkBox.Checked);
        }

        /// <summary>
        /// The fallback check ignores area, so if only area remains checked, this simply locks it.
        /// The three accumulation limit boxes are then tied to the accumulation check.
        /// </summary>
        private void IsCheckChipAccumChkBox_CheckedChanged(object sender, EventArgs e)
        {
            IsCheckChipLengthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAccumChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAreaChkBox.Enabled = (IsCheckChipAccumChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipDepthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false) ? false : true;

            if (IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false)
            {
                IsCheckChipAreaChkBox.Checked = true;
                IsCheckChipAreaChkBox.Enabled = false;
            }

            txbMinChipAccumComp.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumDepth.Enabled = (IsCheckChipAccumChkBox.Checked);
        }

        /// <summary>
        /// Depth also gates the inner-length check box and its compensation field, along with
        /// txbMinChipWidth.
        /// </summary>
        private void IsCheckChipDepthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            IsCheckChipLengthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAccumChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipAreaChkBox.Enabled = (IsCheckChipAccumChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false) ? false : true;
            IsCheckChipDepthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked == false && IsCheckChipLengthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false) ? false : true;

            if (IsCheckChipLengthChkBox.Checked == false && IsCheckChipDepthChkBox.Checked == false && IsCheckChipAccumChkBox.Checked == false)
            {
                IsCheckChipAreaChkBox.Checked = true;
                IsCheckChipAreaChkBox.Enabled = false;
            }

            InnerLengthCompensation.Enabled = InnerLengthChkBox.Enabled = IsCheckChipDepthChkBox.Checked;
            txbMinChipWidth.Enabled = (IsCheckChipDepthChkBox.Checked);
        }

        /// <summary>
        /// The button caption itself holds the AND/OR combine mode, so any code reading the mode
        /// depends on these exact strings. Any caption other than "AND" flips to "AND".
        /// </summary>
        private void BtnChipOrAnd_Click(object sender, EventArgs e)
        {
            if (BtnChipOrAnd.Text == "AND")
                BtnChipOrAnd.Text = "OR";
            else
                BtnChipOrAnd.Text = "AND";
        }

        #endregion

        #region Research
        /// <summary>
        /// While gauges are shown, measure and calibrate are disabled. Unchecking re-enables
        /// measure, and re-enables calibrate only when IsDotMeasure is set, so calibrate can stay
        /// off.
        /// </summary>
        private void ShowCircleGaugeChkBox_CheckedChanged(object sender, EventArgs e)
        {
            CircleGaugeGBox.Enabled = ShowCircleGaugeChkBox.Checked;

            if (ShowCircleGaugeChkBox.Checked)
            {
                btnMeasure.Enabled = false;
                btnCalibrate.Enabled = false;

                m_VPPRT.RedrawCircleGauge(m_gRedraw);
                // The distance between the two measured circle centres, in pixels, is scaled by
                // PixelWidth_um and rounded to an integer. Example: centres 100 px apart at 3.5 µm
                // per pixel show 350.
                DistanceTxtLbl.Text = Convert.ToInt32((Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX, m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                    m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX, m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um)).ToString();
            }
            else
            {
                btnMeasure.Enabled = true;
                if (IsDotMeasure)
                {
                    btnCalibrate.Enabled = true;
                }

                m_VPPRT.RedrawCalib(m_gRedraw);
            }
        }

        #endregion

        #region Image

        /// <summary>
        /// The cast maps the list position straight onto ETransitionType, so the combo items must
        /// stay in the enum's order. Both gauges always receive the same setting.
        /// </summary>
        private void TransTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TransTypeComboBox.SelectedItem.ToString() != "")
            {
                m_VPPRT.CalibrationCircleGauge1.TransitionType = (ETransitionType)TransTypeComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge2.TransitionType = (ETransitionType)TransTypeComboBox.SelectedIndex;
            }

            // Either way the view is redrawn, so a change is visible whether gauges or the
            // calibration image are on screen.
            if (ShowCircleGaugeChkBox.Checked)
            {
                m_VPPRT.RedrawCircleGauge(m_gRedraw);
            }
            else
            {
                m_VPPRT.RedrawCalib(m_gRedraw);
            }
        }

        /// <summary>
        /// As with the transition type, the item index is cast to ETransitionChoice and applied to
        /// both gauges.
        /// </summary>
        private void TransChoiseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TransChoiseComboBox.SelectedItem.ToString() != "")
            {
                m_VPPRT.CalibrationCircleGauge1.TransitionChoice = (ETransitionChoice)TransChoiseComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge2.TransitionChoice = (ETransitionChoice)TransChoiseComboBox.SelectedIndex;
            }

            if (ShowCircleGaugeChkBox.Checked)
            {
                m_VPPRT.RedrawCircleGauge(m_gRedraw);
            }
            else
            {
                m_VPPRT.RedrawCalib(m_gRedraw);
            }
        }

        /// <summary>
        /// An empty box is skipped silently, so the field can be cleared before retyping. Each
        /// keystroke is validated, so typing "300" warns when the third digit is entered.
        /// </summary>
        private void RecGThresTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (RecGThresTxtBox.Text != "")
            {
                RecGThres = 0;

                // Negative or non-numeric text fails the unsigned parse and gets the second
                // warning. Because a failed parse also resets RecGThres to 0, only the gauges keep
                // their old threshold.
                if (uint.TryParse(RecGThresTxtBox.Text, out RecGThres))
                {
                    // Only the upper bound can trigger here, since the value is unsigned.
                    // Returning early leaves both gauge thresholds unchanged.
                    if (RecGThres > 255 || RecGThres < 0)
                    {
                        MessageBox.Show("The value of Threshold must be set between 0 and 255.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    m_VPPRT.CalibrationCircleGauge1.Threshold = RecGThres;
                    m_VPPRT.CalibrationCircleGauge2.Threshold = RecGThres;

                    if (ShowCircleGaugeChkBox.Checked)
                    {
                        m_VPPRT.RedrawCircleGauge(m_gRedraw);
                    }
                    else
                    {
                        m_VPPRT.RedrawCalib(m_gRedraw);
                    }
                }
                else
                {
                    MessageBox.Show("Please enter a valid integer for Threshold.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        #endregion

        #region 컨태미 파라미터 설정

        /// <summary>
        /// The master second-pass contamination box, combined with m_contam_setting_disable, gates
        /// the intensity-difference field and the three criterion boxes.
        /// </summary>
        private void Contam2ndChkBox_CheckedChanged(object sender, EventArgs e)
        {
            IntenDiff2ndTxtBox.Enabled = label107.Enabled = ContamArea2ndChkBox.Enabled = ContamWidth2ndChkBox.Enabled = ContamLength2ndChkBox.Enabled = (Contam2ndChkBox.Checked && !m_contam_setting_disable);

            // When the master box is on, each limit box follows its own criterion check. When it
            // is off, all three limit boxes are disabled.
            if (Contam2ndChkBox.Checked == false)
            {
                SetContamArea2ndTxtBox.Enabled = SetContamLength2ndTxtBox.Enabled = SetContamWidth2ndTxtBox.Enabled = false;
            }
            else
            {
                SetContamArea2ndTxtBox.Enabled = (ContamArea2ndChkBox.Checked);
                SetContamLength2ndTxtBox.Enabled = (ContamLength2ndChkBox.Checked);
                SetContamWidth2ndTxtBox.Enabled = (ContamWidth2ndChkBox.Checked);
            }
        }

        /// <summary>
        /// Area, width and length follow the same rule as the chip groups: a box is disabled once
        /// neither of the other two is checked. Area is forced back on and locked when width and
        /// length are both clear.
        /// </summary>
        private void ContamArea2ndChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ContamArea2ndChkBox.Enabled = ContamWidth2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            ContamWidth2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            ContamLength2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamWidth2ndChkBox.Checked;

            if (ContamWidth2ndChkBox.Checked == false && ContamLength2ndChkBox.Checked == false)
            {
                ContamArea2ndChkBox.Checked = true;
                ContamArea2ndChkBox.Enabled = false;
            }

            SetContamArea2ndTxtBox.Enabled = (ContamArea2ndChkBox.Checked);
        }

        /// <summary>
        /// Same rule as the area handler, with width as the box re-checked and locked when area and
        /// length are both clear. Its limit box then follows it.
        /// </summary>
        private void ContamWidth2ndChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ContamArea2ndChkBox.Enabled = ContamWidth2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            ContamWidth2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamLength2ndChkBox.Checked;
            ContamLength2ndChkBox.Enabled = ContamArea2ndChkBox.Checked || ContamWidth2ndChkBox.Checked;

            if (ContamArea2ndChkBox.Checked == false && ContamLength2ndChkBox.Checked == false)
            {
                ContamWidth2ndChkBox.Checked = true;
                ContamWidth2ndChkBox.Enabled = false;
            }

            SetContamWidth2ndTxtBox.Enabled = (ContamWidth2ndChkBox.Checked);
        }
        #endregion
    }
        #endregion
}
