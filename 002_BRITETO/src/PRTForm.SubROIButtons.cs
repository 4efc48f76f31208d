/*
 * Handlers for the PRT form's buttons and chip checkboxes. The buttons switch the info and setting
 * tab controls between their main page and their sub-ROI page. The sub-ROI buttons build a new
 * sub-ROI form, disposing the one held before, and embed it in the matching tab page. The chip
 * handlers enable or disable input controls based on the checkbox states, the chip colour
 * selection, the form's disable flags and SMMain mode settings.
 */
using System;
using System.Windows.Forms;
using VisionCommon;

namespace BRITETO
{
    /// <summary>
    /// Summary description for PRTForm.
    /// </summary>
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {
        #region 

        private void btnSubROIs_Click(object sender, System.EventArgs e)
        {
            // The earlier result form is disposed on every click, even when the check below builds
            // no replacement.
            if (m_SubROIResult != null) m_SubROIResult.Dispose();

            // A result form is built only when die 0 has a sub-ROI result and production mode is
            // off. Either way the sub-ROI tab is selected below.
            if (m_VPPRT.FSDieInfo[0].SubROIResult != null && !SMMain.IsProductionMode)
            {
                m_SubROIResult = new VisionCommon.SubROI.SubROIResult(m_VPPRT.FSDieInfo[0].SubROIResult, VisionCode.PRT);
                // A Form must be non-top-level before WinForms lets it be added as a child
                // control.
                m_SubROIResult.TopLevel = false;
                tpInfoSubROIs.Controls.Add(m_SubROIResult);
                // Index 1 is the new form only when the page held exactly one control before the
                // add.
                tpInfoSubROIs.Controls[1].Show();
            }
            tcInfo.SelectedTab = tpInfoSubROIs;
        }

        private void btnMain_Click(object sender, System.EventArgs e)
        {
            tcInfo.SelectedTab = tpInfoMain;
        }

        private void RedZoneChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Colour index 0 enables the normal threshold box and index 1 the white one. The
            // trackbar is enabled for any index except 2. For example, Checked with index 1 and no
            // disable flag enables the white box and the trackbar but not the normal box.
            ChipThresholdTxtBox.Enabled = ChipThresholdLbl.Enabled =
                RedZoneChipChkBox.Checked && 0 == ChipColorComboBox.SelectedIndex && false == m_chip_threshold_disable;
            WhiteChipThresholdTxtBox.Enabled = WhiteChipThresholdLbl.Enabled =
                RedZoneChipChkBox.Checked && 1 == ChipColorComboBox.SelectedIndex && false == m_chip_threshold_disable;
            ChipThresholdTB.Enabled = RedZoneChipChkBox.Checked && 2 != ChipColorComboBox.SelectedIndex && false == m_chip_threshold_disable;

            if (SMMain.IsInspectChipWithUnitEdge && RedZoneChipChkBox.Checked)
            {
                txbMinChipArea.Enabled = IsCheckChipAreaChkBox.Checked;
                txbMinChipWidth.Enabled = IsCheckChipDepthChkBox.Checked;
                txbMinChipLength.Enabled = IsCheckChipLengthChkBox.Checked;
                txbMinChipAccum.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = IsCheckChipAccumChkBox.Checked;
                InnerLengthCompensation.Enabled = InnerLengthChkBox.Checked;
                // Each criterion checkbox is enabled only while another one is checked, so the
                // last checked criterion cannot be cleared. If only area is checked, the area box
                // is disabled and the others stay enabled.
                IsCheckChipLengthChkBox.Enabled = (IsCheckChipAccumChkBox.Checked || IsCheckChipAreaChkBox.Checked || IsCheckChipDepthChkBox.Checked) ? true : false;
                IsCheckChipAccumChkBox.Enabled = (IsCheckChipAreaChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipDepthChkBox.Checked) ? true : false;
                IsCheckChipAreaChkBox.Enabled = (IsCheckChipAccumChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipDepthChkBox.Checked) ? true : false;
                IsCheckChipDepthChkBox.Enabled = (IsCheckChipAreaChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipAccumChkBox.Checked) ? true : false;
                InnerLengthChkBox.Enabled = (IsCheckChipAccumChkBox.Checked || IsCheckChipAreaChkBox.Checked || IsCheckChipDepthChkBox.Checked) ? true : false;
            }
            else
            {
                // With unit-edge chip inspection off or the red zone unchecked, every chip
                // criterion control is disabled.
                txbMinChipArea.Enabled = txbMinChipWidth.Enabled = txbMinChipLength.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = false;
                IsCheckChipAreaChkBox.Enabled = IsCheckChipAccumChkBox.Enabled = IsCheckChipLengthChkBox.Enabled = IsCheckChipDepthChkBox.Enabled = false;
                InnerLengthCompensation.Enabled = InnerLengthChkBox.Enabled = false;
            }

            if (RedZoneChipChkBox.Checked)
            {
                // The ROI method group is enabled only for chip-ROI inspection without drag mode.
                if (SMMain.IsInspectChipWithChipROI && !SMMain.IsDragChipROI)
                    gbChipROIMethod.Enabled = true;
                else
                    gbChipROIMethod.Enabled = false;
            }
            else
                gbChipROIMethod.Enabled = false;

            ChipColorComboBox.Enabled = RedZoneChipChkBox.Checked;
        }

        private void YellowZoneChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Compensation controls follow the setting-disable flag, while threshold controls
            // follow the threshold-disable flag.
            ChipOutCombo.Enabled = ChipOutCompensationTxtBox.Enabled = YellowZoneChipChkBox.Checked && false == m_chip_setting_disable;
            ChipOutThresholdTxtBox.Enabled = ChipOutThresholdTB.Enabled = YellowZoneChipChkBox.Checked && false == m_chip_threshold_disable;
        }

        private void btnSettingSubROIs_Click(object sender, System.EventArgs e)
        {
            DisplaySubROIsSetting();

        }

        private void DisplaySubROIsSetting()
        {
            if (m_SubROISettingForm != null) m_SubROISettingForm.Dispose();
            // The setting form is built from the sub-ROI scores of the current template.
            m_SubROISettingForm = new VisionCommon.SubROI.SubROISettingForm(SMPRT.Template[SMPRT.TemplateNo].subROIs.ReturnScore(), VisionCode.PRT);
            m_SubROISettingForm.TopLevel = false;
            tpSettingSubROIs.Controls.Add(m_SubROISettingForm);
            // This relies on the same index-1 layout as the info page.
            tpSettingSubROIs.Controls[1].Show();
            tcSetting.SelectedTab = tpSettingSubROIs;
        }


        private void btnSettingMain_Click(object sender, System.EventArgs e)
        {
            tcSetting.SelectedTab = tpSettingMain;
        }

        #endregion
    }
}
