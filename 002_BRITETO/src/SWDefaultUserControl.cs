/*
 * Keeps the sidewall inspection settings in private fields behind plain properties and mirrors
 * them in the controls laid out by the designer part. These settings are the score, the thickness
 * check, the chip check with its bump-side and back-side zones, and the saw line filter. The
 * caller sets the properties and then calls Initialization, which picks the zone layout through
 * ZoneMethodToggle and writes each field into its control. From then on the control events parse,
 * range-check and copy edits back into the fields, so the properties return the last accepted
 * value. The Disable methods lock parts of the form and record lock flags, which
 * SideWallChipChkBox_CheckedChanged reads later when it works out which chip controls may be
 * enabled. Two values read from SMMain shape the layout: IsNonFlip swaps the bump and back
 * captions, and r_Is5sZoneSideLength chooses between the zone length boxes and the L/R tolerance
 * boxes.
 */
using System;
using System.Windows.Forms;
using Common;
using VisionCommon;
using MIEALGO;

namespace BRITETO
{
    public partial class SWDefaultUserControl : UserControl
    {
        /// <summary>
        /// The constructor creates two BackSideUserControl instances, one for bump and one for
        /// back, and gives each its own caption.
        /// </summary>
        private BackSideUserControl m_bump_side = null;
        private BackSideUserControl m_back_side = null;
        /// <summary>
        /// Defaults to 50, but TxtBox4SidesScore starts empty in the designer, so the box shows
        /// nothing until Initialization writes this value. The field is a float while the text
        /// handler accepts only whole numbers. A value such as 50.5 therefore fails the parse when
        /// written into the box and stays 50.5.
        /// </summary>
        private float m_score = 50;
        /// <summary>
        /// Defaults to false while the designer starts chbUnithickness4Sides checked.
        /// Initialization's assignment therefore changes the checkbox, and its handler disables the
        /// four thickness boxes.
        /// </summary>
        private bool m_enable_thickness_check = false;
        /// <summary>
        /// These four defaults (200, 400, 5, 100) match the texts the designer puts in the matching
        /// boxes.
        /// </summary>
        private int m_min_thickness = 200;
        private int m_max_thickness = 400;
        private int m_no_partition = 5;
        private int m_thickness_diff = 100;
        /// <summary>
        /// Same situation as the thickness flag: the designer starts SideWallChipChkBox checked, so
        /// writing false raises its handler and disables the chip section.
        /// </summary>
        private bool m_enable_sidewall_chip = false;
        /// <summary>
        /// false maps to combo index 0 (Black) and true to index 1 (White). Initialization and
        /// SWChipColorCB_SelectedIndexChanged keep the two in step.
        /// </summary>
        private bool m_is_white_chip = false;
        // New Requirment @Bump Side
        private bool m_enable_bump_side = false;
        private bool m_enable_back_side = false;
        private int m_bump_side_depth = 10;
        private int m_bump_side_tolerance = 0;

        /// <summary>
        /// The length fields apply when r_Is5sZoneSideLength shows the length boxes.
        /// m_bump_side_toleranceLR is fed from txbBumpSideCompensate, which is shown in the other
        /// mode.
        /// </summary>
        private int m_bump_side_TBLength = 100;
        private int m_bump_side_LRLength = 100;
        private int m_bump_side_toleranceLR = 0;

        private int m_back_side_depth = 10;
        private int m_back_side_tolerance = 0;

        /// <summary>
        /// The back-side counterparts of the bump zone lengths and L/R tolerance, fed by the
        /// matching back-side boxes.
        /// </summary>
        private int m_back_side_TBLength = 100;
        private int m_back_side_LRLength = 100;
        private int m_back_side_toleranceLR = 0;

        /// <summary>
        /// Lock flags recorded by DisableChip, DisableChipBumpSetting and DisableChipBackSetting.
        /// SideWallChipChkBox_CheckedChanged reads all three, so toggling the master checkbox does
        /// not re-enable a locked section.
        /// </summary>
        private bool m_disable_sw_chip = false;
        private bool m_disable_sw_chip_bump = false;
        private bool m_disable_sw_chip_back = false;
        /// <summary>
        /// Saw line filter on/off state and value, fed by chbSWLFilter and nudSWLFilter.
        /// </summary>
        private bool m_enable_SWLF = false;
        private int m_SWLF = 0;

        /// <summary>
        /// These properties store and return fields directly, with no range checks and no control
        /// update. A value set here reaches the controls only when Initialization runs.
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

        public bool EnableSWLFilter
        {
            get { return m_enable_SWLF; }
            set { m_enable_SWLF = value; }
        }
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
        public int BumpSideToleranceLR
        {
            get { return m_bump_side_toleranceLR; }
            set { m_bump_side_toleranceLR = value; }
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
        public int BackSideToleranceLR
        {
            get { return m_back_side_toleranceLR; }
            set { m_back_side_toleranceLR = value; }
        }

        public int SWLFilter
        {
            get { return m_SWLF; }
            set { m_SWLF = value; }
        }

        /// <summary>
        /// InitializeComponent runs first so that the designer defaults are in place before the two
        /// setting controls are created. The null checks pass on every construction because both
        /// fields start as null.
        /// </summary>
        public SWDefaultUserControl()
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
        /// Writes every field into its control. When a value differs, the assignment raises that
        /// control's change handler, so the same validation as typed input runs and the field is
        /// rewritten with the parsed value. Visibility is settled first by ZoneMethodToggle.
        /// </summary>
        public void Initialization()
        {
            ZoneMethodToggle();

            TxtBox4SidesScore.Text = m_score.ToString();
            chbUnithickness4Sides.Checked = m_enable_thickness_check;
            txbMinThickness.Text = m_min_thickness.ToString();
            txbMaxThickness.Text = m_max_thickness.ToString();
            txbThicknessPartition.Text = m_no_partition.ToString();
            txbThicknessDiff.Text = m_thickness_diff.ToString();
            SideWallChipChkBox.Checked = m_enable_sidewall_chip;
            
            // Selecting the index raises SelectedIndexChanged, which writes the same flag back.
            if (m_is_white_chip) SWChipColorCB.SelectedIndex = 1;
            else SWChipColorCB.SelectedIndex = 0;

            // This changes captions only. When IsNonFlip is true, the checkbox tied to the bump
            // fields reads Enable Back Side and the other reads Enable Bump Side, while the fields
            // and properties behind each checkbox stay the same.
            if (!SMMain.IsNonFlip)
            {
                EnableBumpSideChkBx.Text = "Enable Bump Side";
                EnableBackSideChkBx.Text = "Enable Back Side";
            }
            else 
            {
                EnableBumpSideChkBx.Text = "Enable Back Side";
                EnableBackSideChkBx.Text = "Enable Bump Side";
            }

            // These checkboxes are set after SideWallChipChkBox, so a master handler that ran
            // above saw the old per-side states. On change, this assignment raises
            // EnableBumpSideChkBx_CheckedChanged, which enables the bump boxes from this checkbox
            // alone.
            EnableBumpSideChkBx.Checked = m_enable_bump_side;
            txbBumpSideWidthCoverage.Text = m_bump_side_depth.ToString();
            txbBumpSideTolerance.Text = m_bump_side_tolerance.ToString();

            txbBumpSideLengthTopBtmCoverage.Text = m_bump_side_TBLength.ToString();
            txbBumpSideLengthLeftRightCoverage.Text = m_bump_side_LRLength.ToString();
            txbBumpSideCompensate.Text = m_bump_side_toleranceLR.ToString();

            EnableBackSideChkBx.Checked = m_enable_back_side;
            txbBackSideWidthCoverage.Text = m_back_side_depth.ToString();
            txbBackSideTolerance.Text = m_back_side_tolerance.ToString();

            txbBackSideLengthTopBtmCoverage.Text = m_back_side_TBLength.ToString();
            txbBackSideLengthLeftRightCoverage.Text = m_back_side_LRLength.ToString();
            txbBackSideCompensate.Text = m_back_side_toleranceLR.ToString();

            chbSWLFilter.Checked = m_enable_SWLF;
            // The designer sets no Minimum or Maximum on nudSWLFilter, so its range is the control
            // default of 0 to 100.
            nudSWLFilter.Text = m_SWLF.ToString();
        }

        /// <summary>
        /// In the designer each compensate box sits at the same position as an L/R length box, and
        /// label9 and label10 overlap label154 and label2. This method decides which control of
        /// each stacked pair is shown. With the flag true, the T/B and L/R length boxes, their
        /// captions and the µm labels label135 and label3 are visible.
        /// </summary>
        public void ZoneMethodToggle()
        {
            label136.Visible = SMMain.r_Is5sZoneSideLength;
            txbBumpSideLengthTopBtmCoverage.Visible = SMMain.r_Is5sZoneSideLength;
            label154.Visible = SMMain.r_Is5sZoneSideLength;
            txbBumpSideLengthLeftRightCoverage.Visible = SMMain.r_Is5sZoneSideLength;
            label5.Visible = SMMain.r_Is5sZoneSideLength;
            txbBackSideLengthTopBtmCoverage.Visible = SMMain.r_Is5sZoneSideLength;
            label2.Visible = SMMain.r_Is5sZoneSideLength;
            txbBackSideLengthLeftRightCoverage.Visible = SMMain.r_Is5sZoneSideLength;
            label135.Visible = SMMain.r_Is5sZoneSideLength;
            label3.Visible = SMMain.r_Is5sZoneSideLength;

            // The compensate boxes and their Tolerance (L/R) captions get the opposite value, so
            // only one control of each overlapping pair is visible.
            label9.Visible = !SMMain.r_Is5sZoneSideLength;
            txbBumpSideCompensate.Visible = !SMMain.r_Is5sZoneSideLength;
            label10.Visible = !SMMain.r_Is5sZoneSideLength;
            txbBackSideCompensate.Visible = !SMMain.r_Is5sZoneSideLength;
        }
        
        /// <summary>
        /// With the default argument the score box is disabled; passing false enables it again.
        /// </summary>
        public void DisableScore(bool i_disable = true)
        {
            TxtBox4SidesScore.Enabled = !i_disable;
        }
        
        /// <summary>
        /// Only Enabled changes, while the checkbox state and m_enable_thickness_check are kept.
        /// Passing false enables all four value boxes whether or not chbUnithickness4Sides is
        /// checked.
        /// </summary>
        public void DisableThickness(bool i_disable = true)
        {
            chbUnithickness4Sides.Enabled = !i_disable;
            txbMinThickness.Enabled = !i_disable;
            txbMaxThickness.Enabled = !i_disable;
            txbThicknessPartition.Enabled = !i_disable;
            txbThicknessDiff.Enabled = !i_disable;
        }
        
        /// <summary>
        /// Recomputes the chip section from the master checkbox. A dependent control is enabled
        /// only when SideWallChipChkBox is both checked and enabled, and the per-side zone boxes
        /// also need their own side checkbox. The bump and back lock flags are not read here, so
        /// DisableChipBumpSetting or DisableChipBackSetting must be called afterwards to keep those
        /// sections locked. Example: with i_disable false, master checked and bump unchecked, the
        /// bump checkbox is enabled, its four zone boxes are disabled, and txbBumpSideCompensate is
        /// enabled.
        /// </summary>
        public void DisableChip(bool i_disable = true)
        {
            SideWallChipChkBox.Enabled = !i_disable;

            SWChipColorCB.Enabled = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled ;
            EnableBumpSideChkBx.Enabled = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled;
            EnableBackSideChkBx.Enabled = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled;

            txbBumpSideWidthCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBumpSideLengthTopBtmCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBumpSideTolerance.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBumpSideLengthLeftRightCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && SideWallChipChkBox.Enabled;
            
            txbBackSideWidthCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBackSideLengthTopBtmCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBackSideTolerance.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && SideWallChipChkBox.Enabled;
            txbBackSideLengthLeftRightCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && SideWallChipChkBox.Enabled;

            // The chip flag becomes false whenever the section is disabled, even if the checkbox
            // stays checked, so EnableSidewallChip reports false.
            m_enable_sidewall_chip = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled;

            // Stored for later reads by SideWallChipChkBox_CheckedChanged and
            // DisableChipBackSetting.
            m_disable_sw_chip = i_disable;
            
            // The compensate boxes follow the master alone, not the per-side checkboxes.
            txbBumpSideCompensate.Enabled = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled;
            txbBackSideCompensate.Enabled = SideWallChipChkBox.Checked && SideWallChipChkBox.Enabled;
        }

        /// <summary>
        /// Sets every bump control from i_disable alone, without reading the master checkbox or
        /// EnableBumpSideChkBx. Calling it with false therefore enables the bump boxes even when
        /// the master is unchecked. The flag stored here stops a later master toggle from
        /// re-enabling them.
        /// </summary>
        public void DisableChipBumpSetting(bool i_disable = true)
        {
            EnableBumpSideChkBx.Enabled = !i_disable;
            
            txbBumpSideWidthCoverage.Enabled = !i_disable;
            txbBumpSideLengthTopBtmCoverage.Enabled = !i_disable;
            txbBumpSideTolerance.Enabled = !i_disable;
            txbBumpSideLengthLeftRightCoverage.Enabled = !i_disable;

            m_disable_sw_chip_bump = i_disable;

            txbBumpSideCompensate.Enabled = !i_disable;
        }
        
        /// <summary>
        /// Back-side counterpart of DisableChipBumpSetting, acting on the back checkbox and its
        /// five boxes.
        /// </summary>
        public void DisableChipBackSetting(bool i_disable = true)
        {
            EnableBackSideChkBx.Enabled = !i_disable;
            
            txbBackSideWidthCoverage.Enabled = !i_disable;
            txbBackSideLengthTopBtmCoverage.Enabled = !i_disable;
            txbBackSideTolerance.Enabled = !i_disable;
            txbBackSideLengthLeftRightCoverage.Enabled = !i_disable;

            // Unlike the bump variant, this also writes the sidewall chip flag, from the master
            // checkbox and the section lock.
            m_enable_sidewall_chip = SideWallChipChkBox.Checked && !m_disable_sw_chip;

            m_disable_sw_chip_back = i_disable;

            txbBackSideCompensate.Enabled = !i_disable;
        }

        /// <summary>
        /// Switches the four thickness boxes between editable and locked, and records the flag that
        /// EnableSidewallThickness returns.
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
        /// Recomputes the chip section when the master checkbox flips. The chained assignment gives
        /// the color combo, chbSWLFilter and nudSWLFilter the same state, so here nudSWLFilter
        /// follows the master and not chbSWLFilter. Example: master checked, m_disable_sw_chip
        /// false, m_disable_sw_chip_bump true and back side checked. The color and filter controls
        /// are enabled, every bump control is disabled, and the back checkbox and its five boxes
        /// are enabled.
        /// </summary>
        private void SideWallChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SWChipColorCB.Enabled = chbSWLFilter.Enabled = nudSWLFilter.Enabled = SideWallChipChkBox.Checked && !m_disable_sw_chip;
            EnableBumpSideChkBx.Enabled = SideWallChipChkBox.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;
            EnableBackSideChkBx.Enabled = SideWallChipChkBox.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;

            txbBumpSideWidthCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;
            txbBumpSideLengthTopBtmCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;
            txbBumpSideTolerance.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;
            txbBumpSideLengthLeftRightCoverage.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;
            txbBumpSideCompensate.Enabled = SideWallChipChkBox.Checked && EnableBumpSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_bump;

            txbBackSideWidthCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;
            txbBackSideLengthTopBtmCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;
            txbBackSideTolerance.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;
            txbBackSideLengthLeftRightCoverage.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;
            txbBackSideCompensate.Enabled = SideWallChipChkBox.Checked && EnableBackSideChkBx.Checked && !m_disable_sw_chip && !m_disable_sw_chip_back;

            // Follows the same rule as DisableChip: a locked section reports the chip check as
            // off.
            m_enable_sidewall_chip = SideWallChipChkBox.Checked && !m_disable_sw_chip;
        }

        /// <summary>
        /// Enables the five bump boxes from this checkbox alone; the master state and the lock
        /// flags are not read here.
        /// </summary>
        private void EnableBumpSideChkBx_CheckedChanged(object sender, EventArgs e)
        {
            txbBumpSideWidthCoverage.Enabled = EnableBumpSideChkBx.Checked;
            txbBumpSideLengthTopBtmCoverage.Enabled = EnableBumpSideChkBx.Checked;
            txbBumpSideTolerance.Enabled = EnableBumpSideChkBx.Checked;
            txbBumpSideLengthLeftRightCoverage.Enabled = EnableBumpSideChkBx.Checked;

            m_enable_bump_side = EnableBumpSideChkBx.Checked;

            txbBumpSideCompensate.Enabled = EnableBumpSideChkBx.Checked;
        }

        /// <summary>
        /// Back-side counterpart: enables the five back boxes from this checkbox alone and records
        /// m_enable_back_side.
        /// </summary>
        private void EnableBackSideChkBx_CheckedChanged(object sender, EventArgs e)
        {
            txbBackSideWidthCoverage.Enabled = EnableBackSideChkBx.Checked;
            txbBackSideLengthTopBtmCoverage.Enabled = EnableBackSideChkBx.Checked;
            txbBackSideTolerance.Enabled = EnableBackSideChkBx.Checked;
            txbBackSideLengthLeftRightCoverage.Enabled = EnableBackSideChkBx.Checked;

            m_enable_back_side = EnableBackSideChkBx.Checked;

            txbBackSideCompensate.Enabled = EnableBackSideChkBx.Checked;
        }

        /// <summary>
        /// Accepts whole numbers only. Text that fails Int32.TryParse, such as empty text, a lone
        /// minus sign or a decimal, leaves m_score unchanged, so partial typing is not reset.
        /// Writing Text inside the handler raises TextChanged again when the text differs. For
        /// example, 150 becomes 100, the second pass parses 100 and writes the same text, and the
        /// handler stops. Leading zeros are dropped the same way: 007 becomes 7.
        /// </summary>
        private void TxtBox4SidesScore_TextChanged(object sender, EventArgs e)
        {
            int score = 0;

            if (Int32.TryParse(TxtBox4SidesScore.Text, out score))
            {
                // A negative input is replaced by SMPRT.ScoreLowerLimit, not by 0.
                if (score < 0)
                {
                    TxtBox4SidesScore.Text = SMPRT.ScoreLowerLimit.ToString();
                    m_score = SMPRT.ScoreLowerLimit;
                }
                else if (score > 100)
                {
                    m_score = 100;
                    TxtBox4SidesScore.Text = m_score.ToString();
                }
                else
                {
                    TxtBox4SidesScore.Text = score.ToString();
                    m_score = score;
                }
            } 
        }

        /// <summary>
        /// Any whole number of 1 or more is accepted. Zero or a negative value shows a message and
        /// restores the last accepted value.
        /// </summary>
        private void txbMinThickness_TextChanged(object sender, EventArgs e)
        {
            int thickness = 0;

            if (Int32.TryParse(txbMinThickness.Text, out thickness))
            {
                if (thickness < 1)
                {
                    MessageBox.Show("Max Thickness Must be SET more than 1 and Must be more than Min Thickness.");
                    txbMinThickness.Text = m_min_thickness.ToString();
                }
                else
                {
                    txbMinThickness.Text = thickness.ToString();
                    m_min_thickness = thickness;
                }
            } 
        }

        /// <summary>
        /// A negative value is replaced silently by the previous one. Zero is accepted here, while
        /// the minimum box requires at least 1.
        /// </summary>
        private void txbMaxThickness_TextChanged(object sender, EventArgs e)
        {
            int thickness = 0;

            if (Int32.TryParse(txbMaxThickness.Text, out thickness))
            {
                if (thickness < 0)
                    txbMaxThickness.Text = m_max_thickness.ToString();
                else
                {
                    txbMaxThickness.Text = thickness.ToString();
                    m_max_thickness = thickness;
                }
            }
        }

        /// <summary>
        /// The accepted range is 1 to 50 inclusive. Entering 51 shows the message and restores the
        /// previous count, for example 5.
        /// </summary>
        private void txbThicknessPartition_TextChanged(object sender, EventArgs e)
        {
            int no_partition = 0;

            if (Int32.TryParse(txbThicknessPartition.Text, out no_partition))
            {
                if ((no_partition < 1) || (no_partition > 50))
                {
                    MessageBox.Show("No. of Partition Must be SET between 1 and 50.");
                    txbThicknessPartition.Text = m_no_partition.ToString();
                }
                else
                {
                    txbThicknessPartition.Text = no_partition.ToString();
                    m_no_partition = no_partition;
                }
            }
        }

        /// <summary>
        /// Values below 1 are rejected. Here the previous value is restored before the message is
        /// shown, the reverse of the other handlers.
        /// </summary>
        private void txbThicknessDiff_TextChanged(object sender, EventArgs e)
        {
            int thickness_diff = 0;

            if (Int32.TryParse(txbThicknessDiff.Text, out thickness_diff))
            {
                if (thickness_diff < 1)
                {
                    txbThicknessDiff.Text = m_thickness_diff.ToString();
                    MessageBox.Show("Thickness Diff Must be SET more than 1.");
                }
                else
                {
                    txbThicknessDiff.Text = thickness_diff.ToString();
                    m_thickness_diff = thickness_diff;
                }
            }
        }
        /// <summary>
        /// The indexes follow the designer's Items order, Black then White. Index -1 (no selection)
        /// leaves the flag as it was.
        /// </summary>
        private void SWChipColorCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SWChipColorCB.SelectedIndex == 0)
                m_is_white_chip = false;
            else if (SWChipColorCB.SelectedIndex == 1)
                m_is_white_chip = true;
        }

        /// <summary>
        /// The bump zone depth must be at least 1; otherwise the previous depth is restored.
        /// </summary>
        private void txbBumpSideWidthCoverage_TextChanged(object sender, EventArgs e)
        {
            int depth = 0;

            if (Int32.TryParse(txbBumpSideWidthCoverage.Text, out depth))
            {
                if (depth < 1)
                {
                    MessageBox.Show("Bump Side Width Coverage Must be SET More Than 0.");
                    txbBumpSideWidthCoverage.Text = m_bump_side_depth.ToString();
                }
                else
                {
                    txbBumpSideWidthCoverage.Text = depth.ToString();
                    m_bump_side_depth = depth;
                }
            }
        }
        /// <summary>
        /// The bump T/B zone length must be at least 1.
        /// </summary>
        private void txbBumpSideLengthTopBtmCoverage_TextChanged(object sender, EventArgs e)
        {
            int TBlength = 0;

            if (Int32.TryParse(txbBumpSideLengthTopBtmCoverage.Text, out TBlength))
            {
                if (TBlength < 1)
                {
                    MessageBox.Show("Bump Side Length (T/B) Coverage Must be SET More Than 0.");
                    txbBumpSideLengthTopBtmCoverage.Text = m_bump_side_TBLength.ToString();
                }
                else
                {
                    txbBumpSideLengthTopBtmCoverage.Text = TBlength.ToString();
                    m_bump_side_TBLength = TBlength;
                }
            }
        }

        /// <summary>
        /// Zero is accepted here; only negative values are rejected and replaced by the stored
        /// tolerance.
        /// </summary>
        private void txbBumpSideTolerance_TextChanged(object sender, EventArgs e)
        {
            int length = 0;

            if (Int32.TryParse(txbBumpSideTolerance.Text, out length))
            {
                if (length < 0)
                {
                    MessageBox.Show("Bump Side Tolerance Must be SET More Than 0.");
                    txbBumpSideTolerance.Text = m_bump_side_tolerance.ToString();
                }
                else
                {
                    txbBumpSideTolerance.Text = length.ToString();
                    m_bump_side_tolerance = length;
                }
            }
        }

        /// <summary>
        /// The bump L/R zone length must be at least 1.
        /// </summary>
        private void txbBumpSideLengthLeftRightCoverage_TextChanged(object sender, EventArgs e)
        {
            int LRlength = 0;

            if (Int32.TryParse(txbBumpSideLengthLeftRightCoverage.Text, out LRlength))
            {
                if (LRlength < 1)
                {
                    MessageBox.Show("Bump Side Length (L/R) Coverage Must be SET More Than 0.");
                    txbBumpSideLengthLeftRightCoverage.Text = m_bump_side_LRLength.ToString();
                }
                else
                {
                    txbBumpSideLengthLeftRightCoverage.Text = LRlength.ToString();
                    m_bump_side_LRLength = LRlength;
                }
            }
        }

        /// <summary>
        /// The back-side zone depth follows the same at-least-1 rule as the bump side.
        /// </summary>
        private void txbBackSideWidthCoverage_TextChanged(object sender, EventArgs e)
        {
            int depth = 0;

            if (Int32.TryParse(txbBackSideWidthCoverage.Text, out depth))
            {
                if (depth < 1)
                {
                    MessageBox.Show("Back Side Width Coverage Must be SET More Than 0");
                    txbBackSideWidthCoverage.Text = m_back_side_depth.ToString();
                }
                else
                {
                    txbBackSideWidthCoverage.Text = depth.ToString();
                    m_back_side_depth = depth;
                }
            }
        }

        /// <summary>
        /// The back T/B zone length must be at least 1.
        /// </summary>
        private void txbBackSideLengthTopBtmCoverage_TextChanged(object sender, EventArgs e)
        {
            int TBlength = 0;

            if (Int32.TryParse(txbBackSideLengthTopBtmCoverage.Text, out TBlength))
            {
                if (TBlength < 1)
                {
                    MessageBox.Show("Back Side Length (T/B) Coverage Must be SET More Than 0");
                    txbBackSideLengthTopBtmCoverage.Text = m_back_side_TBLength.ToString();
                }
                else
                {
                    txbBackSideLengthTopBtmCoverage.Text = TBlength.ToString();
                    m_back_side_TBLength = TBlength;
                }
            }
        }

        /// <summary>
        /// As on the bump side, zero is accepted and only negative values are rejected.
        /// </summary>
        private void txbBackSideTolerance_TextChanged(object sender, EventArgs e)
        {
            int length = 0;

            if (Int32.TryParse(txbBackSideTolerance.Text, out length))
            {
                if (length < 0)
                {
                    MessageBox.Show("Back Side Tolerance Must be SET More Than 0.");
                    txbBackSideTolerance.Text = m_back_side_tolerance.ToString();
                }
                else
                {
                    txbBackSideTolerance.Text = length.ToString();
                    m_back_side_tolerance = length;
                }
            }
        }

        /// <summary>
        /// The back L/R zone length must be at least 1.
        /// </summary>
        private void txbBackSideLengthLeftRightCoverage_TextChanged(object sender, EventArgs e)
        {
            int LRlength = 0;

            if (Int32.TryParse(txbBackSideLengthLeftRightCoverage.Text, out LRlength))
            {
                if (LRlength < 1)
                {
                    MessageBox.Show("Back Side Length (L/R) Coverage Must be SET More Than 0");
                    txbBackSideLengthLeftRightCoverage.Text = m_back_side_LRLength.ToString();
                }
                else
                {
                    txbBackSideLengthLeftRightCoverage.Text = LRlength.ToString();
                    m_back_side_LRLength = LRlength;
                }
            }
        }

        /// <summary>
        /// Feeds m_bump_side_toleranceLR, which BumpSideToleranceLR returns. Zero is allowed and
        /// negative values are rejected.
        /// </summary>
        private void txbBumpSideCompensate_TextChanged(object sender, EventArgs e)
        {
            int Compensate = 0;

            if (Int32.TryParse(txbBumpSideCompensate.Text, out Compensate))
            {
                if (Compensate < 0)
                {
                    MessageBox.Show("Bump Side Compensate Must be POSITIVE.");
                    txbBumpSideCompensate.Text = m_bump_side_toleranceLR.ToString();
                }
                else
                {
                    txbBumpSideCompensate.Text = Compensate.ToString();
                    m_bump_side_toleranceLR = Compensate;
                }
            }
        }

        /// <summary>
        /// Feeds m_back_side_toleranceLR, which BackSideToleranceLR returns, with the same rule of
        /// zero or more.
        /// </summary>
        private void txbBackSideCompensate_TextChanged(object sender, EventArgs e)
        {
            int Compensate = 0;

            if (Int32.TryParse(txbBackSideCompensate.Text, out Compensate))
            {
                if (Compensate < 0)
                {
                    MessageBox.Show("Back Side Compensate Must be POSITIVE.");
                    txbBackSideCompensate.Text = m_back_side_toleranceLR.ToString();
                }
                else
                {
                    txbBackSideCompensate.Text = Compensate.ToString();
                    m_back_side_toleranceLR = Compensate;
                }
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The flag and the editability of nudSWLFilter follow this checkbox.
        /// SideWallChipChkBox_CheckedChanged can later set nudSWLFilter.Enabled from the master
        /// checkbox instead.
        /// </summary>
        private void chbSWLFilter_CheckedChanged(object sender, EventArgs e)
        {
            m_enable_SWLF = chbSWLFilter.Checked;
            nudSWLFilter.Enabled = chbSWLFilter.Checked;
        }

        /// <summary>
        /// Value is a decimal. With the default of zero decimal places it holds whole numbers, and
        /// the cast keeps the integer part.
        /// </summary>
        private void nudSWLFilter_ValueChanged(object sender, EventArgs e)
        {
            m_SWLF = (int)nudSWLFilter.Value;
        }
    }
}
