/*
 * Keeps the side-wall inspection defaults (score, thickness limits, chip colour, bump and back
 * side zone settings) in private fields and exposes them through plain properties. The controls
 * built in InitializeComponent edit those fields. Callers set the properties, then call
 * Initialization, which copies the fields that have a control into it; the setters never touch the
 * UI. Each TextChanged handler parses the text as an int and range-checks it, then either stores
 * it or writes the field's last accepted value back into the box. The check boxes enable or
 * disable their group of inputs and store the checked state.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.User_Interface
{
    public partial class SWAutoDefaultUserControl : UserControl
    {
        #region Set/Get Methods
        /// <summary>
        /// Stored as a float, but edits arrive through an int parse, so typed input only ever
        /// stores a whole number from 0 to 100 or VisionCommon.SMPRT.ScoreLowerLimit.
        /// </summary>
        public float SidewallScore
        {
            get { return m_score; }
            set { m_score = value; }
        }

        public bool EnableSidewallThickness
        {
            get { return m_enable_thickness_check; }
            set { m_enable_thickness_check = value; }
        }

        public bool EnableSidewallChip
        {
            get { return m_enable_sidewall_chip; }
            set { m_enable_sidewall_chip = value; }
        }

        public bool IsWhiteChip
        {
            get { return m_is_white_chip; }
            set { m_is_white_chip = value; }
        }

        /// <summary>
        /// EnableBackSideChip and EnableBumpSideChip are not tied to any control here; the Side
        /// Wall Chip check box drives EnableSidewallChip only.
        /// </summary>
        public bool EnableBackSideChip
        {
            get { return m_enable_back_side; }
            set { m_enable_back_side = value; }
        }

        public bool EnableBumpSideChip
        {
            get { return m_enable_bump_side; }
            set { m_enable_bump_side = value; }
        }

        /// <summary>
        /// These setters apply no range checks and do not refresh the text boxes; only values typed
        /// into the boxes are checked, and a set value shows only after Initialization runs.
        /// </summary>
        public int MinThickness
        {
            get { return m_min_thickness; }
            set { m_min_thickness = value; }
        }

        public int MaxThickness
        {
            get { return m_max_thickness; }
            set { m_max_thickness = value; }
        }

        public int NoPartition
        {
            get { return m_no_partition; }
            set { m_no_partition = value; }
        }

        public int ThicknessDiff
        {
            get { return m_thickness_diff; }
            set { m_thickness_diff = value; }
        }

        /// <summary>
        /// BumpSideDepth, BackSideDepth, BackSideTBLength and BackSideLRLength have no box on this
        /// panel, so they keep their defaults (10, 10, 100, 100) unless set through these
        /// properties.
        /// </summary>
        public int BumpSideDepth
        {
            get { return m_bump_side_depth; }
            set { m_bump_side_depth = value; }
        }

        public int BumpSideTolerance
        {
            get { return m_bump_side_tolerance; }
            set { m_bump_side_tolerance = value; }
        }

        public int BumpSideTBLength
        {
            get { return m_bump_side_TBLength; }
            set { m_bump_side_TBLength = value; }
        }

        public int BumpSideLRLength
        {
            get { return m_bump_side_LRLength; }
            set { m_bump_side_LRLength = value; }
        }

        public int BackSideDepth
        {
            get { return m_back_side_depth; }
            set { m_back_side_depth = value; }
        }

        public int BackSideTolerance
        {
            get { return m_back_side_tolerance; }
            set { m_back_side_tolerance = value; }
        }

        public int BackSideTBLength
        {
            get { return m_back_side_TBLength; }
            set { m_back_side_TBLength = value; }
        }
        public int BackSideLRLength
        {
            get { return m_back_side_LRLength; }
            set { m_back_side_LRLength = value; }
        }
        #endregion

        #region Private Variables
        BackSideUserControl m_bump_side = null;
        BackSideUserControl m_back_side = null;

        /// <summary>
        /// The thickness defaults match the designer's initial texts (200, 400, 5, 100), but the
        /// designer starts both check boxes checked while these flags start false until
        /// Initialization copies them over.
        /// </summary>
        float m_score = 50.0f;
        bool m_enable_thickness_check = false;
        int m_min_thickness = 200;
        int m_max_thickness = 400;
        int m_no_partition = 5;
        int m_thickness_diff = 100;
        bool m_enable_sidewall_chip = false;
        bool m_is_white_chip = false;
        bool m_enable_bump_side = false;
        bool m_enable_back_side = false;
        int m_bump_side_depth = 10;
        int m_bump_side_tolerance = 0;
        int m_bump_side_TBLength = 100;
        int m_bump_side_LRLength = 100;
        int m_back_side_depth = 10;
        int m_back_side_tolerance = 0;
        int m_back_side_TBLength = 100;
        int m_back_side_LRLength = 100;
        #endregion

        #region Construction
        public SWAutoDefaultUserControl()
        {
            InitializeComponent();

            if (m_bump_side == null)
            {
                m_bump_side = new BackSideUserControl();
                m_bump_side.Label = "Bump Side Setting";
            }
            if (m_back_side == null)
            {
                m_back_side = new BackSideUserControl();
                m_back_side.Label = "Back Side Setting";
            }
        }

        /// <summary>
        /// Must run after the properties are set and before the user edits. Each assignment raises
        /// the matching handler when it changes what the control shows. If a flag is false, setting
        /// Checked fires CheckedChanged and disables the inputs. If it is true, nothing changes and
        /// the inputs stay enabled. Either way, the inputs end up enabled exactly when the flag is
        /// true.
        /// </summary>
        public void Initialization()
        {
            TxtBox4SidesScore.Text = m_score.ToString();

            chbUnithickness4Sides.Checked = m_enable_thickness_check;
            txbMinThickness.Text = m_min_thickness.ToString();
            txbMaxThickness.Text = m_max_thickness.ToString();
            txbThicknessPartition.Text = m_no_partition.ToString();
            txbThicknessDiff.Text = m_thickness_diff.ToString();

            SideWallChipChkBox.Checked = m_enable_sidewall_chip;
            // Index 0 is the designer's "Black" item and 1 is "White"; the list starts with no
            // selection, so this always raises SelectedIndexChanged, which writes the same flag
            // back.
            if (m_is_white_chip == true)
                SWChipColorCB.SelectedIndex = 1;
            else
                SWChipColorCB.SelectedIndex = 0;
            txbBumpSideTolerance.Text = m_bump_side_tolerance.ToString();
            txbBumpSideLengthTopBtmCoverage.Text = m_bump_side_TBLength.ToString();
            txbBumpSideLengthLeftRightCoverage.Text = m_bump_side_LRLength.ToString();

            txbBackSideTolerance.Text = m_back_side_tolerance.ToString();
        }
        #endregion

        #region Callback Functions
        /// <summary>
        /// Unchecking disables the four thickness boxes and stores false; their text and fields
        /// keep their values, so re-checking restores the same limits.
        /// </summary>
        private void chbUnithickness4Sides_CheckedChanged(object sender, EventArgs e)
        {
            txbMinThickness.Enabled = chbUnithickness4Sides.Checked;
            txbMaxThickness.Enabled = chbUnithickness4Sides.Checked;
            txbThicknessPartition.Enabled = chbUnithickness4Sides.Checked;
            txbThicknessDiff.Enabled = chbUnithickness4Sides.Checked;
            m_enable_thickness_check = chbUnithickness4Sides.Checked;
        }

        /// <summary>
        /// Turns the colour list and all bump and back side zone boxes on or off together; disabled
        /// boxes keep their last accepted values.
        /// </summary>
        private void SideWallChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWChipColorCB.Enabled = SideWallChipChkBox.Checked;
            txbBumpSideLengthTopBtmCoverage.Enabled = SideWallChipChkBox.Checked;
            txbBumpSideTolerance.Enabled = SideWallChipChkBox.Checked;
            txbBumpSideLengthLeftRightCoverage.Enabled = SideWallChipChkBox.Checked;
            txbBackSideTolerance.Enabled = SideWallChipChkBox.Checked;
            m_enable_sidewall_chip = SideWallChipChkBox.Checked;
        }

        /// <summary>
        /// Text that is empty, fractional or not a number fails TryParse, so m_score stays
        /// unchanged and the box keeps what was typed. Examples: "150" becomes 100, and "075" is
        /// rewritten as "75". Writing the text back can raise this handler again, but the second
        /// pass parses the same number and writes the same text.
        /// </summary>
        private void TxtBox4SidesScore_TextChanged(object sender, EventArgs e)
        {
            int iScore = 0;
            if (int.TryParse(TxtBox4SidesScore.Text, out iScore))
            {
                if (iScore < 0)
                {
                    // A negative score is replaced by VisionCommon.SMPRT.ScoreLowerLimit rather
                    // than by 0.
                    TxtBox4SidesScore.Text = VisionCommon.SMPRT.ScoreLowerLimit.ToString();
                    m_score = VisionCommon.SMPRT.ScoreLowerLimit;
                }
                else if (iScore > 100)
                {
                    m_score = 100;
                    TxtBox4SidesScore.Text = m_score.ToString();
                }
                else
                {
                    TxtBox4SidesScore.Text = iScore.ToString();
                    m_score = iScore;
                }
            }
        }

        /// <summary>
        /// Only values below 1 are rejected; the minimum is not compared with m_max_thickness here,
        /// so a minimum above the maximum is stored. Example: typing "0" after 200 was accepted
        /// shows the message, then the box reads 200 again.
        /// </summary>
        private void txbMinThickness_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbMinThickness.Text, out iValue))
            {
                if (iValue < 1)
                {
                    MessageBox.Show("Max Thickness Must be SET more than 1 and Must be more than Min Thickness.");
                    txbMinThickness.Text = m_min_thickness.ToString();
                }
                else
                {
                    txbMinThickness.Text = iValue.ToString();
                    m_min_thickness = iValue;
                }
            }
        }

        /// <summary>
        /// A negative maximum is reverted without a message, and 0 is accepted.
        /// </summary>
        private void txbMaxThickness_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbMaxThickness.Text, out iValue))
            {
                if (iValue < 0)
                    txbMaxThickness.Text = m_max_thickness.ToString();
                else
                {
                    txbMaxThickness.Text = iValue.ToString();
                    m_max_thickness = iValue;
                }
            }
        }

        /// <summary>
        /// Accepts 1 to 50; "0" or "51" shows the message and restores the previous count, such as
        /// the default 5.
        /// </summary>
        private void txbThicknessPartition_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbThicknessPartition.Text, out iValue))
            {
                if (iValue < 1 || iValue > 50)
                {
                    MessageBox.Show("No. of Partition Must be SET between 1 and 50.");
                    txbThicknessPartition.Text = m_no_partition.ToString();
                }
                else
                {
                    txbThicknessPartition.Text = iValue.ToString();
                    m_no_partition = iValue;
                }
            }
        }

        /// <summary>
        /// The box is restored before the modal message opens, so the old value is already visible
        /// while the message is shown.
        /// </summary>
        private void txbThicknessDiff_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbThicknessDiff.Text, out iValue))
            {
                if (iValue < 1)
                {
                    txbThicknessDiff.Text = m_thickness_diff.ToString();
                    MessageBox.Show("Thickness Diff Must be SET more than 1.");

                }
                else
                {
                    txbThicknessDiff.Text = iValue.ToString();
                    m_thickness_diff = iValue;
                }
            }
        }

        /// <summary>
        /// Any other index, such as -1 when nothing is selected, leaves the flag unchanged.
        /// </summary>
        private void SWChipColorCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SWChipColorCB.SelectedIndex == 0)
                m_is_white_chip = false;
            else if (SWChipColorCB.SelectedIndex == 1)
                m_is_white_chip = true;
        }

        /// <summary>
        /// Zone lengths must be at least 1, while the tolerance boxes below accept 0.
        /// </summary>
        private void txbBumpSideLengthTopBtmCoverage_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbBumpSideLengthTopBtmCoverage.Text, out iValue))
            {
                if (iValue < 1)
                {
                    MessageBox.Show("Bump Side Length (T/B) Coverage Must be SET More Than 0.");
                    txbBumpSideLengthTopBtmCoverage.Text = m_bump_side_TBLength.ToString();
                }
                else
                {
                    txbBumpSideLengthTopBtmCoverage.Text = iValue.ToString();
                    m_bump_side_TBLength = iValue;
                }
            }
        }

        /// <summary>
        /// Only negative values restore the last accepted tolerance; 0 is stored.
        /// </summary>
        private void txbBumpSideTolerance_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbBumpSideTolerance.Text, out iValue))
            {
                if (iValue < 0)
                {
                    MessageBox.Show("Bump Side Tolerance Must be SET More Than 0.");
                    txbBumpSideTolerance.Text = m_bump_side_tolerance.ToString();
                }
                else
                {
                    txbBumpSideTolerance.Text = iValue.ToString();
                    m_bump_side_tolerance = iValue;
                }
            }
        }

        /// <summary>
        /// Same rule as the T/B length: values below 1 restore m_bump_side_LRLength.
        /// </summary>
        private void txbBumpSideLengthLeftRightCoverage_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbBumpSideLengthLeftRightCoverage.Text, out iValue))
            {
                if (iValue < 1)
                {
                    MessageBox.Show("Bump Side Length (L/R) Coverage Must be SET More Than 0.");
                    txbBumpSideLengthLeftRightCoverage.Text = m_bump_side_LRLength.ToString();
                }
                else
                {
                    txbBumpSideLengthLeftRightCoverage.Text = iValue.ToString();
                    m_bump_side_LRLength = iValue;
                }
            }
        }

        /// <summary>
        /// Feeds m_back_side_tolerance, read through BackSideTolerance; 0 is stored and only
        /// negatives are rejected.
        /// </summary>
        private void txbBackSideTolerance_TextChanged(object sender, EventArgs e)
        {
            int iValue = 0;
            if (int.TryParse(txbBackSideTolerance.Text, out iValue))
            {
                if (iValue < 0)
                {
                    MessageBox.Show("Back Side Tolerance Must be SET More Than 0.");
                    txbBackSideTolerance.Text = m_back_side_tolerance.ToString();
                }
                else
                {
                    txbBackSideTolerance.Text = iValue.ToString();
                    m_back_side_tolerance = iValue;
                }
            }
        }
        #endregion
    }
}
