/*
 * Binarizes the main image into the calibration image at a user-chosen corner-chip level, taken
 * from a trackbar or a text box kept in step, then redraws it.
 */
using System;
using System.Windows.Forms;

using System.Timers;
using Euresys.Open_eVision_2_8;
using VisionCommon;

using Timer = System.Threading.Timer;
using System.Threading;


namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {
        private void trbCornerChipThreshold_Scroll(object sender, EventArgs e)
        {
            // bwMain is split at the trackbar value and the binary result goes into bwCalibration.
            EasyImage.Threshold((EROIBW8)m_VPPRT.bwMain, (EROIBW8)m_VPPRT.bwCalibration, (uint)this.trbCornerChipThreshold.Value);
            this.txbCornerChipThreshold.Text = trbCornerChipThreshold.Value.ToString();
            m_VPPRT.RedrawChipThreshold(this.m_gRedraw);
            if (SMMain.IsShowMatchedDie) DrawCornerPoint(this.m_gRedraw);
        }
        private void txbCornerChipThreshold_TextChanged(object sender, EventArgs e)
        {
            m_nSettingCornerChipThreshold = 0;
            // The scroll handler's Text update also raises this event; the focus check limits the
            // work to typed input.
            if (txbCornerChipThreshold.Focused == true)
            {
                if (int.TryParse(txbCornerChipThreshold.Text, out m_nSettingCornerChipThreshold))
                {
                    // Text such as "300" or "-1" is ignored.
                    if (m_nSettingCornerChipThreshold <= 254 && m_nSettingCornerChipThreshold >= 0)
                    {
                        // Setting Value in code does not raise Scroll, so thresholding is repeated
                        // here.
                        trbCornerChipThreshold.Value = m_nSettingCornerChipThreshold;
                        EasyImage.Threshold((EROIBW8)m_VPPRT.bwMain, (EROIBW8)m_VPPRT.bwCalibration, (uint)this.trbCornerChipThreshold.Value);
                        m_VPPRT.RedrawChipThreshold(this.m_gRedraw);
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
