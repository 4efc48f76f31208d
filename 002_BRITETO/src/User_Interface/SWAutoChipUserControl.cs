/*
 * Holds side-wall chip inspection settings in private fields, exposes them through plain get/set
 * properties, and mirrors them onto the designer-built controls. A caller sets the properties and
 * then calls Initialization, which pushes every field into its checkbox, combo box, text box or
 * numeric box. From then on, each control's event handler writes user edits back into the matching
 * field, so reading the properties after editing returns the latest accepted input. Text handlers
 * parse integers, clamp negatives to zero, and ignore unparseable text, which keeps the previous
 * field value. The master checkbox handler enables or disables the dependent controls as a group.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.User_Interface
{
    public partial class SWAutoChipUserControl : UserControl
    {
        #region Attributes
        /// <summary>
        /// These defaults do not all match the designer's initial control states; area and
        /// accumulated length start unchecked here but checked on screen, so Initialization must
        /// run before the screen and the fields agree.
        /// </summary>
        private bool m_is_enable_chip = false;
        private bool m_is_white_chip = false;
        private bool m_is_and_condition = true;
        
        private bool m_is_enable_width = true;
        private bool m_is_enable_length = true;
        private bool m_is_enable_area = false;
        private bool m_is_enable_accum = false;
        private bool m_is_enable_filter = false;
        private bool m_is_enable_compensation = false;

        /// <summary>
        /// Sizes are plain integers; the designer labels show μm for width and length, μm² for
        /// area, and % for the accumulated value, which is the only one capped (0 to 100).
        /// </summary>
        private int m_width = 50;
        private int m_length = 50;
        private int m_area = 50;
        private int m_accum = 10;
        private int m_compensation = 0;

        private int m_filter_area = 100;
        private int m_filter_length = 100;

        /// <summary>
        /// The intensity defaults equal the numeric boxes' designer minimum of 30; lower values
        /// would make Initialization throw.
        /// </summary>
        private int m_top_intensity_difference = 30;
        private int m_bottom_intensity_difference = 30;
        private int m_left_intensity_difference = 30;
        private int m_right_intensity_difference = 30;

        #endregion

        #region Attributes accessible
        public bool IsEnableChip
        {
            get { return m_is_enable_chip; }
            set { m_is_enable_chip = value; }
        }
        public bool IsWhiteChip
        {
            get { return m_is_white_chip; }
            set { m_is_white_chip = value; }
        }
        public bool IsAndCondition
        {
            get { return m_is_and_condition; }
            set { m_is_and_condition = value; }
        }
        public bool IsEnableWidth
        {
            get { return m_is_enable_width; }
            set { m_is_enable_width = value; }
        }
        public bool IsEnableLength
        {
            get { return m_is_enable_length; }
            set { m_is_enable_length = value; }
        }
        public bool IsEnableArea
        {
            get { return m_is_enable_area; }
            set { m_is_enable_area = value; }
        }
        public bool IsEnableAccum
        {
            get { return m_is_enable_accum; }
            set { m_is_enable_accum = value; }
        }
        public bool IsEnableCompensation
        {
            get { return m_is_enable_compensation; }
            set { m_is_enable_compensation = value; }
        }
        public bool IsEnableFilter
        {
            get { return m_is_enable_filter; }
            set { m_is_enable_filter = value; }
        }
        public int ChipWidth
        {
            get { return m_width; }
            set { m_width = value; }
        }
        public int ChipLength
        {
            get { return m_length; }
            set { m_length = value; }
        }
        public int ChipArea
        {
            get { return m_area; }
            set { m_area = value; }
        }
        public int ChipAccum
        {
            get { return m_accum; }
            set { m_accum = value; }
        }
        public int ChipCompensation
        {
            get { return m_compensation; }
            set { m_compensation = value; }
        }
        public int FilterArea
        {
            get { return m_filter_area; }
            set { m_filter_area = value; }
        }
        public int FilterLength
        {
            get { return m_filter_length; }
            set { m_filter_length = value; }
        }
        public int TopIntensityDifference
        {
            get { return m_top_intensity_difference; }
            set { m_top_intensity_difference = value; }
        }
        public int BottomIntensityDifference
        {
            get { return m_bottom_intensity_difference; }
            set { m_bottom_intensity_difference = value; }
        }
        public int LeftIntensityDifference
        {
            get { return m_left_intensity_difference; }
            set { m_left_intensity_difference = value; }
        }
        /// <summary>
        /// Backs the right-side intensity box; the odd capitalisation is the public name callers
        /// must use.
        /// </summary>
        public int RIghtIntensityDifference
        {
            get { return m_right_intensity_difference; }
            set { m_right_intensity_difference = value; }
        }
        #endregion

        public SWAutoChipUserControl()
        {
            // The designer sets checkbox states before attaching handlers, so no handler runs here
            // and the fields keep their defaults until a caller changes them.
            InitializeComponent();
        }

        /// <summary>
        /// Call this after assigning the properties and before showing the control. Each assignment
        /// below can raise the control's change event, whose handler writes the same value back
        /// into its field, so the fields end unchanged. NumericUpDown rejects values outside its
        /// Minimum/Maximum with an exception, so intensity properties must lie within the designer
        /// minimum of 30 and the box's maximum.
        /// </summary>
        public void Initialization()
        {
            // The master checkbox goes first. Its handler runs only if the state differs from the
            // designer's checked default, and the per-criterion lines below then set text box
            // Enabled states directly from the stored flags.
            SideWallChipChkBox.Checked = m_is_enable_chip;

            // Index 0 is the "Black" item and index 1 is "White", matching the designer's item
            // order.
            if (m_is_white_chip == false) SWChipColorCB.SelectedIndex = 0;
            else SWChipColorCB.SelectedIndex = 1;

            // The chained assignment sets the checkbox first and then copies the same flag to
            // Enabled, so a text box is editable exactly when its criterion is on.
            SWWidthTextBx.Enabled = SWWidthChkBx.Checked = m_is_enable_width;
            SWLengthTextBx.Enabled = SWLengthChkBx.Checked = m_is_enable_length;
            SWAreaTextBx.Enabled = SWAreaChkBx.Checked = m_is_enable_area;
            SWAccLengthTextBx.Enabled = SWAccLengthChkBx.Checked = m_is_enable_accum;
            SWCompensationTextBx.Enabled = SWCompensationChkBx.Checked = m_is_enable_compensation;

            // The button label itself carries the AND/OR mode; the click handler reads it back, so
            // the label must match the flag here.
            if (m_is_and_condition == true) SWAndCondition.Text = "AND";
            else SWAndCondition.Text = "OR";

            SWWidthTextBx.Text = m_width.ToString();
            SWLengthTextBx.Text = m_length.ToString();
            SWAreaTextBx.Text = m_area.ToString();
            SWAccLengthTextBx.Text = m_accum.ToString();

            SWFilterAreaTxbx.Text = m_filter_area.ToString();
            SWFilterLengthTxbx.Text = m_filter_length.ToString();
            SWFilterChkBx.Checked = m_is_enable_filter;

            SWTopIntensityDifference.Value = m_top_intensity_difference;
            SWBottomIntensityDifference.Value = m_bottom_intensity_difference;
            SWLeftIntensityDifference.Value = m_left_intensity_difference;
            SWRightIntensityDifference.Value = m_right_intensity_difference;

            SWCompensationTextBx.Text = m_compensation.ToString();
        }

        /// <summary>
        /// Children are enabled only when both the master box and their own checkbox are ticked.
        /// The width checkbox and the compensation controls are not touched here, so they keep
        /// whatever state they already had.
        /// </summary>
        private void SideWallChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWChipColorCB.Enabled = SideWallChipChkBox.Checked;
            SWLengthChkBx.Enabled = SideWallChipChkBox.Checked;
            SWWidthTextBx.Enabled = SideWallChipChkBox.Checked && SWWidthChkBx.Checked;
            SWLengthTextBx.Enabled = SideWallChipChkBox.Checked && SWLengthChkBx.Checked;
            SWAreaTextBx.Enabled = SideWallChipChkBox.Checked && SWAreaChkBx.Checked;
            SWAccLengthTextBx.Enabled = SideWallChipChkBox.Checked && SWAccLengthChkBx.Checked;
            SWAndCondition.Enabled = SideWallChipChkBox.Checked;
            SWAreaChkBx.Enabled = SideWallChipChkBox.Checked;
            SWAccLengthChkBx.Enabled = SideWallChipChkBox.Checked;

            // Stored mid-way, but the value is just the checkbox state, so position does not
            // change the result.
            m_is_enable_chip = SideWallChipChkBox.Checked;

            SWFilterChkBx.Enabled = SideWallChipChkBox.Checked;
            SWFilterAreaTxbx.Enabled = SideWallChipChkBox.Checked && SWFilterChkBx.Checked;
            SWFilterLengthTxbx.Enabled = SideWallChipChkBox.Checked && SWFilterChkBx.Checked;

            SWTopIntensityDifference.Enabled = SideWallChipChkBox.Checked;
            SWBottomIntensityDifference.Enabled = SideWallChipChkBox.Checked;
            SWLeftIntensityDifference.Enabled = SideWallChipChkBox.Checked;
            SWRightIntensityDifference.Enabled = SideWallChipChkBox.Checked;
        }

        private void SWWidthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWWidthTextBx.Enabled = SWWidthChkBx.Checked;
            m_is_enable_width = SWWidthChkBx.Checked;
        }

        /// <summary>
        /// Length is the only criterion tied to the AND/OR toggle. Unchecking it disables the
        /// toggle and forces OR; re-checking re-enables the toggle but leaves OR in place until the
        /// user clicks it.
        /// </summary>
        private void SWLengthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWLengthTextBx.Enabled = SWLengthChkBx.Checked;
            m_is_enable_length = SWLengthChkBx.Checked;

            SWAndCondition.Enabled = SWLengthChkBx.Checked;
            if (SWLengthChkBx.Checked == false)
            {
                m_is_and_condition = false;

                // The flag was just set to false, so this always shows "OR"; it keeps the label in
                // step with the field.
                if (m_is_and_condition == true) SWAndCondition.Text = "AND";
                else SWAndCondition.Text = "OR";
            }
        }

        /// <summary>
        /// Writing normalised text back re-raises TextChanged once. Example: "007" parses to 7, the
        /// text becomes "7", the second pass parses 7 and writes "7" again, which raises no further
        /// event because the text is unchanged. Empty or non-numeric text fails TryParse, and
        /// m_width keeps its last value.
        /// </summary>
        private void SWWidthTextBx_TextChanged(object sender, EventArgs e)
        {
            int width = 0;

            if (int.TryParse(SWWidthTextBx.Text, out width) == true)
            {
                if (width < 0)
                {
                    SWWidthTextBx.Text = "0";
                    m_width = 0;
                }
                else
                {
                    SWWidthTextBx.Text = width.ToString();
                    m_width = width;
                }
            }
        }

        private void SWLengthTextBx_TextChanged(object sender, EventArgs e)
        {
            int length = 0;

            if (int.TryParse(SWLengthTextBx.Text, out length) == true)
            {
                if (length < 0)
                {
                    SWLengthTextBx.Text = "0";
                    m_length = 0;
                }
                else
                {
                    SWLengthTextBx.Text = length.ToString();
                    m_length = length;
                }
            }
        }

        private void SWAreaChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWAreaTextBx.Enabled = SWAreaChkBx.Checked;
            m_is_enable_area = SWAreaChkBx.Checked;
        }

        private void SWAccLengthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWAccLengthTextBx.Enabled = SWAccLengthChkBx.Checked;
            m_is_enable_accum = SWAccLengthChkBx.Checked;
        }

        private void SWAreaTextBx_TextChanged(object sender, EventArgs e)
        {
            int area = 0;

            if (int.TryParse(SWAreaTextBx.Text, out area) == true)
            {
                if (area < 0)
                {
                    SWAreaTextBx.Text = "0";
                    m_area = 0;
                }
                else
                {
                    SWAreaTextBx.Text = area.ToString();
                    m_area = area;
                }
            }
        }

        /// <summary>
        /// Same parse-and-normalise pattern, but clamped to 0..100. Example: "150" becomes "100"
        /// with m_accum = 100; "-5" becomes "0" with m_accum = 0.
        /// </summary>
        private void SWAccLengthTextBx_TextChanged(object sender, EventArgs e)
        {
            int accum = 0;

            if (int.TryParse(SWAccLengthTextBx.Text, out accum) == true)
            {
                if (accum < 0)
                {
                    SWAccLengthTextBx.Text = "0";
                    m_accum = 0;
                }
                else if (accum > 100)
                {
                    SWAccLengthTextBx.Text = "100";
                    m_accum = 100;
                }
                else
                {
                    SWAccLengthTextBx.Text = accum.ToString();
                    m_accum = accum;
                }
            }
        }

        /// <summary>
        /// The mode is derived from the new label text rather than flipped separately, so the label
        /// and m_is_and_condition cannot drift apart. Example: the label shows "AND", a click
        /// changes it to "OR", and the flag becomes false.
        /// </summary>
        private void SWAndCondition_Click(object sender, EventArgs e)
        {
            if (SWAndCondition.Text.CompareTo("AND") == 0) SWAndCondition.Text = "OR";
            else SWAndCondition.Text = "AND";

            m_is_and_condition = (SWAndCondition.Text.CompareTo("AND") == 0);
        }

        /// <summary>
        /// Filter text boxes follow only this checkbox here; the master checkbox handler
        /// additionally requires the master box to be ticked.
        /// </summary>
        private void SWFilterChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWFilterAreaTxbx.Enabled = SWFilterChkBx.Checked;
            SWFilterLengthTxbx.Enabled = SWFilterChkBx.Checked;
            m_is_enable_filter = SWFilterChkBx.Checked;
        }

        /// <summary>
        /// Same parse, clamp-negatives-to-zero, and write-back pattern as the chip size boxes;
        /// invalid text keeps the previous m_filter_area.
        /// </summary>
        private void SWFilterAreaTxbx_TextChanged(object sender, EventArgs e)
        {
            int area = 0;

            if (int.TryParse(SWFilterAreaTxbx.Text, out area) == true)
            {
                if (area < 0)
                {
                    SWFilterAreaTxbx.Text = "0";
                    m_filter_area = 0;
                }
                else
                {
                    SWFilterAreaTxbx.Text = area.ToString();
                    m_filter_area = area;
                }
            }
        }

        private void SWFilterLengthTxbx_TextChanged(object sender, EventArgs e)
        {
            int length = 0;

            if (int.TryParse(SWFilterLengthTxbx.Text, out length) == true)
            {
                if (length < 0)
                {
                    SWFilterLengthTxbx.Text = "0";
                    m_filter_length = 0;
                }
                else
                {
                    SWFilterLengthTxbx.Text = length.ToString();
                    m_filter_length = length;
                }
            }
        }

        /// <summary>
        /// Any index other than 0 counts as white, including -1 if the selection is cleared.
        /// </summary>
        private void SWChipColorCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SWChipColorCB.SelectedIndex == 0)   m_is_white_chip = false;
            else m_is_white_chip = true;
        }

        /// <summary>
        /// NumericUpDown keeps Value within its Minimum/Maximum range, so the converted integer is
        /// at least 30.
        /// </summary>
        private void TopIntensityDifference_ValueChanged(object sender, EventArgs e)
        {
            m_top_intensity_difference = Decimal.ToInt32(SWTopIntensityDifference.Value);
        }

        private void BottomIntensityDifference_ValueChanged(object sender, EventArgs e)
        {
            m_bottom_intensity_difference = Decimal.ToInt32(SWBottomIntensityDifference.Value);
        }

        private void SWLeftIntensityDifference_ValueChanged(object sender, EventArgs e)
        {
            m_left_intensity_difference = Decimal.ToInt32(SWLeftIntensityDifference.Value);
        }

        private void SWRightIntensityDifference_ValueChanged(object sender, EventArgs e)
        {
            m_right_intensity_difference = Decimal.ToInt32(SWRightIntensityDifference.Value);
        }

        /// <summary>
        /// Toggles editing of the compensation value; the stored m_compensation is kept while the
        /// box is unchecked.
        /// </summary>
        private void SWCompensationChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SWCompensationTextBx.Enabled = SWCompensationChkBx.Checked;
            m_is_enable_compensation = SWCompensationChkBx.Checked;
        }

        /// <summary>
        /// Same parse and non-negative clamp as the other text boxes. Example: "-3" becomes "0" and
        /// m_compensation = 0; "abc" leaves m_compensation unchanged.
        /// </summary>
        private void SWCompensationTextBx_TextChanged(object sender, EventArgs e)
        {
            int compensation = 0;

            if (int.TryParse(SWCompensationTextBx.Text, out compensation) == true)
            {
                if (compensation < 0)
                {
                    SWCompensationTextBx.Text = "0";
                    m_compensation = 0;
                }
                else
                {
                    SWCompensationTextBx.Text = compensation.ToString();
                    m_compensation = compensation;
                }
            }
        }
    }
}
