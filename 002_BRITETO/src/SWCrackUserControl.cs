/*
 * Holds the settings for side-wall crack detection and shows a live thresholded preview while the
 * four edge thresholds are tuned. Callers set values through the properties, then call
 * Initialization to copy them into the controls. After that, each control's event handler checks
 * the input and writes the backing field, which the properties read back. SetImages, SetGraphic
 * and SetCornerPoints supply the two source images, the drawing surface and the corner lists that
 * the Draw methods need. The Disable methods and the side-wall checkbox decide which inputs are
 * enabled, and a separate flag gates the threshold controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;

namespace BRITETO
{
    public partial class SWCrackUserControl : UserControl
    {
        /// <summary>
        /// Until Initialization runs, the controls show the designer defaults (both checkboxes
        /// checked, threshold trackbars at 10), which differ from the field defaults declared
        /// below.
        /// </summary>
        public SWCrackUserControl()
        {
            InitializeComponent();
        }

#region PROPERTIES

        /// <summary>
        /// Each setter writes only the field. The controls keep showing the old value until
        /// Initialization runs again.
        /// </summary>
        public Boolean EnableSideWallCrack
        {
            get { return m_enable_sidewall_crack; }
            set { m_enable_sidewall_crack = value; }
        }

        public Boolean EnableElongation
        {
            get { return m_enable_elongation; }
            set { m_enable_elongation = value; }
        }

        public Boolean IsAndCondition
        {
            get { return m_isAnd; }
            set { m_isAnd = value; }
        }

        public Int32 CrackDepth
        {
            get { return m_crack_depth; }
            set { m_crack_depth = value; }
        }

        public Int32 CrackLength
        {
            get { return m_crack_length; }
            set { m_crack_length = value; }
        }

        public Int32 TopThreshold
        {
            get { return m_top_threshold; }
            set { m_top_threshold = value; }
        }

        public Int32 BottomThreshold
        {
            get { return m_bottom_threshold; }
            set { m_bottom_threshold = value; }
        }

        public Int32 LeftThreshold
        {
            get { return m_left_threshold; }
            set { m_left_threshold = value; }
        }

        public Int32 RightThreshold
        {
            get { return m_right_threshold; }
            set { m_right_threshold = value; }
        }

        public Int32 Coarse
        {
            get { return m_coarse; }
            set { m_coarse = value; }
        }

        public Int32 Fine
        {
            get { return m_fine; }
            set { m_fine = value; }
        }

        /// <summary>
        /// Declared as float, but the text handler parses with int.TryParse, so only whole
        /// percentages reach this field from the UI.
        /// </summary>
        public float BumpSideCoverage
        {
            get { return m_bump_side_coverage; }
            set { m_bump_side_coverage = value; }
        }

        public Int32 BumpSideTolerance
        {
            get { return m_bump_side_tolerance; }
            set { m_bump_side_tolerance = value; }
        }

        public float BackSideCoverage
        {
            get { return m_back_side_coverage; }
            set { m_back_side_coverage = value; }
        }

        public Int32 BackSideTolerance
        {
            get { return m_back_side_tolerance; }
            set { m_back_side_tolerance = value; }
        }

        public Int32 SideTolerance
        {
            get { return m_side_tolerance; }
            set { m_side_tolerance = value; }
        }

#endregion

        /// <summary>
        /// Copies every field into its control. Assigning Checked or Text raises the matching
        /// change handler, which parses the value back into the same field, so state stays
        /// consistent; threshold text changes also redraw if a graphic and images are set.
        /// TrackBar.Value throws when given a value outside its range, so thresholds must be 1–255,
        /// Coarse 50–500 and Fine 1–99 before this call.
        /// </summary>
        public void Initialization()
        {
            SideWallCrackChkBox.Checked = m_enable_sidewall_crack;
            ElongationChkBox.Checked = m_enable_elongation;

            // The click handler only tests for "AND", so any other caption, including "Or" set
            // here, switches to "AND" on the next click.
            if (m_isAnd)
                btnSideWallCrackAndOr.Text = "AND";
            else
                btnSideWallCrackAndOr.Text = "Or";

            txbCrackDepthUM.Text = m_crack_depth.ToString();
            txbCrackLength.Text = m_crack_length.ToString();

            // Each trackbar is set before its text box, so the text handler that fires next finds
            // the slider already holding the same value.
            trb5STopCrackThreshold.Value = m_top_threshold;
            txb5STopCrackThreshold.Text = m_top_threshold.ToString();
            trb5SLftCrackThreshold.Value = m_left_threshold;
            txb5SLftCrackThreshold.Text = m_left_threshold.ToString();
            trb5SRhtCrackThreshold.Value = m_right_threshold;
            txb5SRhtCrackThreshold.Text = m_right_threshold.ToString();
            trb5SBotCrackThreshold.Value = m_bottom_threshold;
            txb5SBotCrackThreshold.Text = m_bottom_threshold.ToString();

            trbSWFilterSize.Value = m_coarse;
            trbSWFilterSensitivity.Value = m_fine;

            txbBumpSideCoverage.Text = m_bump_side_coverage.ToString();
            txbBumpSideTolerancePX.Text = m_bump_side_tolerance.ToString();
            txbBackSideCoverage.Text = m_back_side_coverage.ToString();
            txbBackSideTolerancePX.Text = m_back_side_tolerance.ToString();
            txbSideTolerancePX.Text = m_side_tolerance.ToString();
        }

        /// <summary>
        /// Keeps the caller's Graphics reference. The Draw methods paint onto it but never dispose
        /// it, so its lifetime belongs to the caller.
        /// </summary>
        public void SetGraphic(ref Graphics i_graphic)
        {
            m_graphic = i_graphic;
        }

        /// <summary>
        /// Copies each source into a new image owned by this control and disposes the previous
        /// copy, so the caller may release its own images afterwards. i_TR feeds the top and right
        /// previews; i_BL feeds the bottom and left ones.
        /// </summary>
        public void SetImages(EImageBW8 i_TR, EImageBW8 i_BL)
        {
            if (m_TR != null)   m_TR.Dispose();

            m_TR = new EImageBW8(i_TR.Width, i_TR.Height);
            EasyImage.Copy(i_TR, m_TR);

            if (m_BL != null)   m_BL.Dispose();
            
            m_BL = new EImageBW8(i_BL.Width, i_BL.Height);
            EasyImage.Copy(i_BL, m_BL);
        }

        /// <summary>
        /// Stores the list references, not copies, so later changes the caller makes to these lists
        /// show up in the next draw. This must be called before any threshold changes once a
        /// graphic and images are set, because the Draw methods read Count without a null check.
        /// </summary>
        public void SetCornerPoints(List<PointF> i_left, List<PointF> i_top,
            List<PointF> i_right, List<PointF> i_bottom)
        {
            m_sw_left_corner_point_list = i_left;
            m_sw_top_corner_point_list = i_top;
            m_sw_bottom_corner_point_list = i_bottom;
            m_sw_right_corner_point_list = i_right;
        }

        /// <summary>
        /// Enables the side-wall checkbox unless i_disable is true, then enables each setting only
        /// when the box is both checked and enabled. Example: a checked box with i_disable true
        /// becomes disabled, so every setting and m_enable_sidewall_crack turn false, while the
        /// tick is kept for a later re-enable. Threshold controls are left as they are.
        /// </summary>
        public void DisableCrack(Boolean i_disable = true)
        {
            SideWallCrackChkBox.Enabled = !i_disable;
            ElongationChkBox.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            btnSideWallCrackAndOr.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbCrackDepthUM.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbCrackLength.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            trbSWFilterSize.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            numudFilterSize.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            trbSWFilterSensitivity.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            numudFilterSens.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbBumpSideCoverage.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbBumpSideTolerancePX.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbBackSideCoverage.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbBackSideTolerancePX.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
            txbSideTolerancePX.Enabled = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;

            // A checked but disabled box counts as off here, so detection reports disabled even
            // while the checkbox still shows a tick.
            m_enable_sidewall_crack = SideWallCrackChkBox.Checked && SideWallCrackChkBox.Enabled;
        }

        /// <summary>
        /// Toggles the same settings as DisableCrack without touching the checkbox itself. It sets
        /// m_enable_sidewall_crack straight from the argument, whatever the checkbox shows.
        /// </summary>
        public void DisableCrackSetting(Boolean i_disable = true)
        {
            ElongationChkBox.Enabled = !i_disable;
            btnSideWallCrackAndOr.Enabled = !i_disable;
            txbCrackDepthUM.Enabled = !i_disable;
            txbCrackLength.Enabled = !i_disable;
            trbSWFilterSize.Enabled = !i_disable;
            numudFilterSize.Enabled = !i_disable;
            trbSWFilterSensitivity.Enabled = !i_disable;
            numudFilterSens.Enabled = !i_disable;
            txbBumpSideCoverage.Enabled = !i_disable;
            txbBumpSideTolerancePX.Enabled = !i_disable;
            txbBackSideCoverage.Enabled = !i_disable;
            txbBackSideTolerancePX.Enabled = !i_disable;
            txbSideTolerancePX.Enabled = !i_disable;

            m_enable_sidewall_crack = !i_disable;
        }

        /// <summary>
        /// Besides switching the eight threshold controls, records the choice in
        /// m_enable_sidewall_crack_threshold so that the checkbox handler respects it on later
        /// toggles. That flag starts false, so a check toggle leaves the thresholds disabled until
        /// this is called with false.
        /// </summary>
        public void DisableCrackThreshold(Boolean i_disable = true)
        {
            trb5STopCrackThreshold.Enabled = !i_disable;
            txb5STopCrackThreshold.Enabled = !i_disable;
            trb5SLftCrackThreshold.Enabled = !i_disable;
            txb5SLftCrackThreshold.Enabled = !i_disable;
            trb5SRhtCrackThreshold.Enabled = !i_disable;
            txb5SRhtCrackThreshold.Enabled = !i_disable;
            trb5SBotCrackThreshold.Enabled = !i_disable;
            txb5SBotCrackThreshold.Enabled = !i_disable;

            m_enable_sidewall_crack_threshold = !i_disable;
        }

        /// <summary>
        /// Checking the box enables the settings, but the threshold controls also need the
        /// threshold flag. txbSideTolerancePX is not touched here; its state comes only from
        /// DisableCrack or DisableCrackSetting.
        /// </summary>
        private void SideWallCrackChkBox_CheckedChanged(object sender, EventArgs e)
        {
            ElongationChkBox.Enabled = SideWallCrackChkBox.Checked;
            btnSideWallCrackAndOr.Enabled = SideWallCrackChkBox.Checked;
            txbCrackDepthUM.Enabled = SideWallCrackChkBox.Checked;
            txbCrackLength.Enabled = SideWallCrackChkBox.Checked;
            trb5STopCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            txb5STopCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            trb5SLftCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            txb5SLftCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            trb5SRhtCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            txb5SRhtCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            trb5SBotCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            txb5SBotCrackThreshold.Enabled = SideWallCrackChkBox.Checked && m_enable_sidewall_crack_threshold;
            trbSWFilterSize.Enabled = SideWallCrackChkBox.Checked;
            numudFilterSize.Enabled = SideWallCrackChkBox.Checked;
            trbSWFilterSensitivity.Enabled = SideWallCrackChkBox.Checked;
            numudFilterSens.Enabled = SideWallCrackChkBox.Checked;
            txbBumpSideCoverage.Enabled = SideWallCrackChkBox.Checked;
            txbBumpSideTolerancePX.Enabled = SideWallCrackChkBox.Checked;
            txbBackSideCoverage.Enabled = SideWallCrackChkBox.Checked;
            txbBackSideTolerancePX.Enabled = SideWallCrackChkBox.Checked;

            m_enable_sidewall_crack = SideWallCrackChkBox.Checked;
        }

        /// <summary>
        /// Uses the button caption as the state and mirrors each flip into m_isAnd.
        /// </summary>
        private void btnSideWallCrackAndOr_Click(object sender, EventArgs e)
        {
            if (btnSideWallCrackAndOr.Text.CompareTo("AND") == 0)
            {
                btnSideWallCrackAndOr.Text = "OR";
                m_isAnd = false;
            }
            else
            {
                btnSideWallCrackAndOr.Text = "AND";
                m_isAnd = true;
            }
        }

        /// <summary>
        /// Text that does not parse as an integer, such as an empty box or "12a", stays in the box
        /// with no field change, but the preview is still redrawn. A parsable value outside 1–255,
        /// such as 300, reverts the box to the stored threshold, and that assignment re-enters this
        /// handler with a valid value.
        /// </summary>
        private void txb5STopCrackThreshold_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txb5STopCrackThreshold.Text, out val))
            {
                if (val < 1 || val > 255)
                    txb5STopCrackThreshold.Text = m_top_threshold.ToString();
                else
                {
                    // Setting Value in code does not raise Scroll, so this does not loop back into
                    // the trackbar handler.
                    trb5STopCrackThreshold.Value = val;
                    m_top_threshold = val;
                }
            }

            DrawTopThreshold();
        }

        /// <summary>
        /// The trackbar's own 1–255 range bounds Value, so the else branch is the normal path.
        /// Writing the text box re-enters its handler, which stores the value and redraws, and then
        /// this method draws once more.
        /// </summary>
        private void trb5STopCrackThreshold_Scroll(object sender, EventArgs e)
        {
            if (trb5STopCrackThreshold.Value < 0 || trb5STopCrackThreshold.Value > 255)
                trb5STopCrackThreshold.Value = m_top_threshold;
            else
            {
                txb5STopCrackThreshold.Text = trb5STopCrackThreshold.Value.ToString();
                m_top_threshold = trb5STopCrackThreshold.Value;
            }

            DrawTopThreshold();
        }

        /// <summary>
        /// Same checks as the top handler, applied to the left threshold. The preview comes from
        /// the bottom-left image.
        /// </summary>
        private void txb5SLftCrackThreshold_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txb5SLftCrackThreshold.Text, out val))
            {
                if (val < 1 || val > 255)
                    txb5SLftCrackThreshold.Text = m_left_threshold.ToString();
                else
                {
                    trb5SLftCrackThreshold.Value = val;
                    m_left_threshold = val;
                }
            }

            DrawLeftThreshold();
        }

        /// <summary>
        /// Same as the top trackbar handler, for the left threshold.
        /// </summary>
        private void trb5SLftCrackThreshold_Scroll(object sender, EventArgs e)
        {
            if (trb5SLftCrackThreshold.Value < 0 || trb5SLftCrackThreshold.Value > 255)
                trb5SLftCrackThreshold.Value = m_left_threshold;
            else
            {
                txb5SLftCrackThreshold.Text = trb5SLftCrackThreshold.Value.ToString();
                m_left_threshold = trb5SLftCrackThreshold.Value;
            }

            DrawLeftThreshold();
        }

        /// <summary>
        /// Same as the top trackbar handler, for the right threshold, which previews the top-right
        /// image.
        /// </summary>
        private void trb5SRhtCrackThreshold_Scroll(object sender, EventArgs e)
        {
            if (trb5SRhtCrackThreshold.Value < 0 || trb5SRhtCrackThreshold.Value > 255)
                trb5SRhtCrackThreshold.Value = m_right_threshold;
            else
            {
                txb5SRhtCrackThreshold.Text = trb5SRhtCrackThreshold.Value.ToString();
                m_right_threshold = trb5SRhtCrackThreshold.Value;
            }

            DrawRightThreshold();
        }

        /// <summary>
        /// Same parse, range and revert rules as the top text handler, for the right threshold.
        /// </summary>
        private void txb5SRhtCrackThreshold_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txb5SRhtCrackThreshold.Text, out val))
            {
                if (val < 1 || val > 255)
                    txb5SRhtCrackThreshold.Text = m_right_threshold.ToString();
                else
                {
                    trb5SRhtCrackThreshold.Value = val;
                    m_right_threshold = val;
                }
            }

            DrawRightThreshold();
        }

        /// <summary>
        /// Same as the top trackbar handler, for the bottom threshold.
        /// </summary>
        private void trb5SBotCrackThreshold_Scroll(object sender, EventArgs e)
        {
            if (trb5SBotCrackThreshold.Value < 0 || trb5SBotCrackThreshold.Value > 255)
                trb5SBotCrackThreshold.Value = m_bottom_threshold;
            else
            {
                txb5SBotCrackThreshold.Text = trb5SBotCrackThreshold.Value.ToString();
                m_bottom_threshold = trb5SBotCrackThreshold.Value;
            }

            DrawBottomThreshold();
        }

        /// <summary>
        /// Same parse, range and revert rules as the top text handler, for the bottom threshold.
        /// </summary>
        private void txb5SBotCrackThreshold_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txb5SBotCrackThreshold.Text, out val))
            {
                if (val < 1 || val > 255)
                    txb5SBotCrackThreshold.Text = m_bottom_threshold.ToString();
                else
                {
                    trb5SBotCrackThreshold.Value = val;
                    m_bottom_threshold = val;
                }
            }

            DrawBottomThreshold();
        }

        /// <summary>
        /// Copies the slider into the up-down box and stores m_coarse directly, so the field
        /// follows the slider without waiting for the up-down's own event.
        /// </summary>
        private void trbSWFilterSize_Scroll(object sender, EventArgs e)
        {
            numudFilterSize.Text = trbSWFilterSize.Value.ToString();
            m_coarse = trbSWFilterSize.Value;
        }

        /// <summary>
        /// Value is read instead of the text. Both controls share the 50–500 range, so a value
        /// that passed the up-down's own limits fits the trackbar without throwing.
        /// </summary>
        private void numudFilterSize_ValueChanged(object sender, EventArgs e)
        {
            int val = 0;

            // The cast truncates toward zero. With the designer's whole-number settings the value
            // is already an integer.
            val = (int)numudFilterSize.Value;
            trbSWFilterSize.Value = val;
            m_coarse = val;
        }

        /// <summary>
        /// Same pairing as the coarse slider, over the 1–99 range.
        /// </summary>
        private void trbSWFilterSensitivity_Scroll(object sender, EventArgs e)
        {
            numudFilterSens.Text = trbSWFilterSensitivity.Value.ToString();
            m_fine = trbSWFilterSensitivity.Value;
        }

        /// <summary>
        /// Both controls share the 1–99 range, so a value accepted by the up-down is also a legal
        /// trackbar Value.
        /// </summary>
        private void numudFilterSens_ValueChanged(object sender, EventArgs e)
        {
            int val = 0;

            val = (int)numudFilterSens.Value;
            trbSWFilterSensitivity.Value = val;
            m_fine = val;
        }

        /// <summary>
        /// Stores only the checkbox state. Whether this box is enabled is decided by the side-wall
        /// checkbox and the Disable methods.
        /// </summary>
        private void ElongationChkBox_CheckedChanged(object sender, EventArgs e)
        {
            m_enable_elongation = ElongationChkBox.Checked;
        }

        /// <summary>
        /// Accepts any integer of zero or more, with no upper bound. Rewriting the text normalises
        /// it: "007" becomes "7", the re-entry parses 7 and stores the same value. Negative input
        /// such as -5 reverts to the stored depth. The designer's initial " " does not parse and is
        /// ignored.
        /// </summary>
        private void txbCrackDepthUM_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbCrackDepthUM.Text, out val))
            {
                if (val < 0)
                    txbCrackDepthUM.Text = m_crack_depth.ToString();
                else
                {
                    txbCrackDepthUM.Text = val.ToString();
                    m_crack_depth = val;
                }
            }
        }

        /// <summary>
        /// Same rules as crack depth: a non-negative integer is normalised and stored, a negative
        /// one reverts, and unparsable text is ignored.
        /// </summary>
        private void txbCrackLength_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbCrackLength.Text, out val))
            {
                if (val < 0)
                    txbCrackLength.Text = m_crack_length.ToString();
                else
                {
                    txbCrackLength.Text = val.ToString();
                    m_crack_length = val;
                }
            }
        }
        
        /// <summary>
        /// Accepts 0–100. Any other parsable value shows a message box and reverts to the stored
        /// coverage. Decimal input such as "50.5" fails int.TryParse and is ignored, so the old
        /// value stays in place.
        /// </summary>
        private void txbBumpSideCoverage_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbBumpSideCoverage.Text, out val))
            {
                if (val < 0 || val > 100)
                {
                    MessageBox.Show("Bump Side Coverage Must be SET between 0 and 100.");
                    txbBumpSideCoverage.Text = m_bump_side_coverage.ToString();
                }
                else
                {
                    txbBumpSideCoverage.Text = val.ToString();
                    m_bump_side_coverage = val;
                }
            }
        }

        /// <summary>
        /// Whole pixels from 0 to 255. Out-of-range values revert without a message, unlike the
        /// coverage boxes.
        /// </summary>
        private void txbBumpSideTolerancePX_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbBumpSideTolerancePX.Text, out val))
            {
                if (val < 0 || val > 255)
                    txbBumpSideTolerancePX.Text = m_bump_side_tolerance.ToString();
                else
                {
                    txbBumpSideTolerancePX.Text = val.ToString();
                    m_bump_side_tolerance = val;
                }
            }
        }

        /// <summary>
        /// Same 0–100 rule, message and revert as the bump side coverage.
        /// </summary>
        private void txbBackSideCoverage_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbBackSideCoverage.Text, out val))
            {
                if (val < 0 || val > 100)
                {
                    MessageBox.Show("Back Side Coverage Must be SET between 0 and 100.");
                    txbBackSideCoverage.Text = m_back_side_coverage.ToString();
                }
                else
                {
                    txbBackSideCoverage.Text = val.ToString();
                    m_back_side_coverage = val;
                }
            }
        }

        /// <summary>
        /// Same 0–255 silent-revert rule as the bump side tolerance.
        /// </summary>
        private void txbBackSideTolerancePX_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbBackSideTolerancePX.Text, out val))
            {
                if (val < 0 || val > 255)
                    txbBackSideTolerancePX.Text = m_back_side_tolerance.ToString();
                else
                {
                    txbBackSideTolerancePX.Text = val.ToString();
                    m_back_side_tolerance = val;
                }
            }
        }

        /// <summary>
        /// Returns early until both a drawing surface and the top-right image are set. It then
        /// binarises a fresh image at the top threshold, draws it at the display zoom, and marks
        /// the top corner points in aqua.
        /// </summary>
        private void DrawTopThreshold()
        {
            if (m_graphic == null)
                return;

            if (m_TR == null)
                return;

            // All four previews share this one buffer. Each disposes the previous result, then
            // allocates a new one the size of its source image.
            if (m_threshold_image != null)  m_threshold_image.Dispose();
            m_threshold_image = new EImageBW8(m_TR.Width, m_TR.Height);
            EasyImage.Threshold(m_TR, m_threshold_image, (uint)m_top_threshold);

            m_threshold_image.Draw(m_graphic, VisionCommon.SMPRT.DisplayZoomScaleX,
                VisionCommon.SMPRT.DisplayZoomScaleY);
            Pen pen = new Pen(Color.Aqua);

            // Each point gets an X made of two diagonals reaching 3 pixels each way. For a corner
            // at (10.6, 20.2), Convert.ToInt32 rounds to (11, 20), so the lines run from (8,17) to
            // (14,23) and from (14,17) to (8,23). Points are drawn at their own coordinates, with
            // no zoom applied.
            for (int i = 0; i < m_sw_top_corner_point_list.Count; ++i)
            {
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3);
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3);
            }

            // Joins the first four points into a closed outline: 0→1, 1→2, 2→3, then 3→0, and the
            // loop stops at index 4. The list must therefore hold either no points or at least
            // four, or next_corner indexes past the end.
            for (int i = 0; i < m_sw_top_corner_point_list.Count; ++i)
            {
                int next_corner = i;
                if (next_corner >= 4)
                    break;
                else
                {
                    if (next_corner == 3) next_corner = 0;
                    else ++next_corner;
                }
                m_graphic.DrawLine(pen,
                m_sw_top_corner_point_list[i].X, m_sw_top_corner_point_list[i].Y,
                m_sw_top_corner_point_list[next_corner].X, m_sw_top_corner_point_list[next_corner].Y);
            }
        }

        /// <summary>
        /// Same steps as DrawTopThreshold, using the bottom-left image, the bottom threshold and
        /// the bottom corner list.
        /// </summary>
        private void DrawBottomThreshold()
        {
            if (m_graphic == null)
                return;

            if (m_BL == null)
                return;

            if (m_threshold_image != null)  m_threshold_image.Dispose();
            m_threshold_image = new EImageBW8(m_BL.Width, m_BL.Height);
            EasyImage.Threshold(m_BL, m_threshold_image, (uint)m_bottom_threshold);

            m_threshold_image.Draw(m_graphic, VisionCommon.SMPRT.DisplayZoomScaleX,
                VisionCommon.SMPRT.DisplayZoomScaleY);
            Pen pen = new Pen(Color.Aqua);

            for (int i = 0; i < m_sw_bottom_corner_point_list.Count; ++i)
            {
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3);
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3);
            }

            // Closes the same four-corner outline as the top preview.
            for (int i = 0; i < m_sw_bottom_corner_point_list.Count; ++i)
            {
                int next_corner = i;
                if (next_corner >= 4)
                    break;
                else
                {
                    if (next_corner == 3) next_corner = 0;
                    else ++next_corner;
                }
                m_graphic.DrawLine(pen,
                m_sw_bottom_corner_point_list[i].X, m_sw_bottom_corner_point_list[i].Y,
                m_sw_bottom_corner_point_list[next_corner].X, m_sw_bottom_corner_point_list[next_corner].Y);
            }
        }

        /// <summary>
        /// Uses the bottom-left image, like the bottom preview, but with the left threshold and the
        /// left corner list.
        /// </summary>
        private void DrawLeftThreshold()
        {
            if (m_graphic == null)
                return;

            if (m_BL == null)
                return;

            if (m_threshold_image != null)  m_threshold_image.Dispose();
            m_threshold_image = new EImageBW8(m_BL.Width, m_BL.Height);
            EasyImage.Threshold(m_BL, m_threshold_image, (uint)m_left_threshold);

            m_threshold_image.Draw(m_graphic, VisionCommon.SMPRT.DisplayZoomScaleX,
                VisionCommon.SMPRT.DisplayZoomScaleY);
            Pen pen = new Pen(Color.Aqua);

            for (int i = 0; i < m_sw_left_corner_point_list.Count; ++i)
            {
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3);
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3);
            }

            // Closes the same four-corner outline as the top preview.
            for (int i = 0; i < m_sw_left_corner_point_list.Count; ++i)
            {
                int next_corner = i;
                if (next_corner >= 4)
                    break;
                else
                {
                    if (next_corner == 3) next_corner = 0;
                    else ++next_corner;
                }
                m_graphic.DrawLine(pen,
                m_sw_left_corner_point_list[i].X, m_sw_left_corner_point_list[i].Y,
                m_sw_left_corner_point_list[next_corner].X, m_sw_left_corner_point_list[next_corner].Y);
            }
        }

        /// <summary>
        /// Uses the top-right image, like the top preview, but with the right threshold and the
        /// right corner list.
        /// </summary>
        private void DrawRightThreshold()
        {
            if (m_graphic == null)
                return;

            if (m_TR == null)
                return;

            if (m_threshold_image != null) m_threshold_image.Dispose();
            m_threshold_image = new EImageBW8(m_TR.Width, m_TR.Height);
            EasyImage.Threshold(m_TR, m_threshold_image, (uint)m_right_threshold);

            m_threshold_image.Draw(m_graphic, VisionCommon.SMPRT.DisplayZoomScaleX,
                VisionCommon.SMPRT.DisplayZoomScaleY);
            Pen pen = new Pen(Color.Aqua);

            for (int i = 0; i < m_sw_right_corner_point_list.Count; ++i)
            {
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3);
                m_graphic.DrawLine(pen,
                Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3,
                Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3);
            }

            // Closes the same four-corner outline as the top preview.
            for (int i = 0; i < m_sw_right_corner_point_list.Count; ++i)
            {
                int next_corner = i;
                if (next_corner >= 4)
                    break;
                else
                {
                    if (next_corner == 3) next_corner = 0;
                    else ++next_corner;
                }
                m_graphic.DrawLine(pen,
                m_sw_right_corner_point_list[i].X, m_sw_right_corner_point_list[i].Y,
                m_sw_right_corner_point_list[next_corner].X, m_sw_right_corner_point_list[next_corner].Y);
            }
        }

        /// <summary>
        /// Same 0–255 silent-revert rule as the other tolerance boxes.
        /// </summary>
        private void txbSideTolerancePX_TextChanged(object sender, EventArgs e)
        {
            int val = 0;

            if (int.TryParse(txbSideTolerancePX.Text, out val))
            {
                if (val < 0 || val > 255)
                    txbSideTolerancePX.Text = m_side_tolerance.ToString();
                else
                {
                    txbSideTolerancePX.Text = val.ToString();
                    m_side_tolerance = val;
                }
            }
        }

        /// <summary>
        /// Written by the checkbox handler and both Disable methods, and read through
        /// EnableSideWallCrack.
        /// </summary>
        private Boolean m_enable_sidewall_crack = false;
        /// <summary>
        /// Gates the threshold controls in the checkbox handler. Only DisableCrackThreshold changes
        /// it.
        /// </summary>
        private Boolean m_enable_sidewall_crack_threshold = false;
        private Boolean m_enable_elongation = false;
        private Boolean m_isAnd = false;
        private Int32 m_crack_depth = 10;
        private Int32 m_crack_length = 100;
        /// <summary>
        /// These defaults differ from the designer's trackbar value of 10. Initialization brings
        /// the controls into line with them.
        /// </summary>
        private Int32 m_top_threshold = 125;
        private Int32 m_left_threshold = 125;
        private Int32 m_right_threshold = 125;
        private Int32 m_bottom_threshold = 125;
        private Int32 m_coarse = 250;
        private Int32 m_fine = 70;
        /// <summary>
        /// In practice this holds whole numbers only, because the text handlers parse integers.
        /// </summary>
        private float m_bump_side_coverage = 50;
        private Int32 m_bump_side_tolerance = 1;
        private float m_back_side_coverage = 50;
        private Int32 m_back_side_tolerance = 1;
        private Int32 m_side_tolerance = 1;

        /// <summary>
        /// Borrowed from the caller through SetGraphic and not owned here.
        /// </summary>
        private Graphics m_graphic = null;
        /// <summary>
        /// Copies owned by this control, made in SetImages. The top-right image feeds the top and
        /// right previews; the bottom-left image feeds the bottom and left ones.
        /// </summary>
        private EImageBW8 m_TR = null;
        private EImageBW8 m_BL = null;
        /// <summary>
        /// Scratch result reused by all four Draw methods. It is replaced on every redraw.
        /// </summary>
        private EImageBW8 m_threshold_image = null;

        /// <summary>
        /// The caller's lists as passed to SetCornerPoints. They stay null until that call.
        /// </summary>
        private List<PointF> m_sw_left_corner_point_list = null;
        private List<PointF> m_sw_top_corner_point_list = null;
        private List<PointF> m_sw_right_corner_point_list = null;
        private List<PointF> m_sw_bottom_corner_point_list = null;
    }
}
