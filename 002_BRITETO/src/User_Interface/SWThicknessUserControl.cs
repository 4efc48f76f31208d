/*
 * Holds sidewall score and thickness-check settings in private fields, exposes them through
 * properties, and mirrors them in the designer's text boxes and check box. Initialization pushes
 * the fields into the controls, and each control's change handler parses user input, clamps or
 * rejects it, and writes it back to the field. Text that does not parse as an int leaves both the
 * field and the box untouched. The owner should set the properties before calling Initialization,
 * then read them back after editing.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.User_Interface
{
    public partial class SWThicknessUserControl : UserControl
    {
        /// <summary>
        /// Default score until Initialization or a valid edit replaces it.
        /// </summary>
        float m_score = 0.6f;

        // Thickness Check
        bool   m_enable_thickness_check = false;
        /// <summary>
        /// Unit for the three thickness values is micrometres, matching the μm labels beside their
        /// boxes.
        /// </summary>
        int    m_min_thickness          = 50;    // um
        int    m_max_thickness          = 100;   // um
        int    m_no_partition           = 5;
        int    m_thickness_diff         = 50;    // um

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

        public SWThicknessUserControl()
        {
            // The designer sets the box texts and the check box state before attaching their
            // handlers, so its defaults of 200/400/5/100 do not reach these fields.
            InitializeComponent();
        }

        /// <summary>
        /// Each assignment below can raise the matching change handler, which parses the text and
        /// stores it back into the same field.
        /// </summary>
        public void Initialization()
        {
            // Sidewall Score
            TxtBox4SidesScore.Text = m_score.ToString();

            // Unit Thickness 
            chbUnithickness4Sides.Checked = m_enable_thickness_check;
            // Unchecking here raises CheckedChanged and disables these boxes, because the designer
            // leaves the check box checked.
            txbMinThickness.Text          = m_min_thickness.ToString();
            txbMaxThickness.Text          = m_max_thickness.ToString();
            txbThicknessPartition.Text    = m_no_partition.ToString();
            txbThicknessDiff.Text         = m_thickness_diff.ToString();
        }

        private void chbUnithickness4Sides_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the four thickness inputs together when the check is off, but their stored
            // values are kept.
            txbMinThickness.Enabled       = chbUnithickness4Sides.Checked;
            txbMaxThickness.Enabled       = chbUnithickness4Sides.Checked;
            txbThicknessPartition.Enabled = chbUnithickness4Sides.Checked;
            txbThicknessDiff.Enabled      = chbUnithickness4Sides.Checked;

            m_enable_thickness_check      = chbUnithickness4Sides.Checked;
        }

        private void TxtBox4SidesScore_TextChanged(object sender, EventArgs e)
        {
            // The text must be a whole number: "0.6" fails int.TryParse and leaves m_score
            // unchanged.
            int score = 0;

            if (int.TryParse(TxtBox4SidesScore.Text, out score))
            {
                // Negative values fall back to the shared ScoreLowerLimit, and values above 100
                // are capped, so "150" stores 100 and shows "100".
                if (score < 0)
                {
                    TxtBox4SidesScore.Text = VisionCommon.SMPRT.ScoreLowerLimit.ToString();
                    m_score                = VisionCommon.SMPRT.ScoreLowerLimit;
                }
                else if (score > 100)
                {
                    m_score = 100;
                    TxtBox4SidesScore.Text = m_score.ToString();
                }
                else
                {
                    // Rewriting the text normalizes it, so "007" becomes "7".
                    TxtBox4SidesScore.Text = score.ToString();
                    m_score = score;
                }
            }
        }

        private void txbMinThickness_TextChanged(object sender, EventArgs e)
        {
            int value = 0;

            if (int.TryParse(txbMinThickness.Text, out value))
            {
                // Values below 1 are rejected with a message, and the box reverts to the last
                // stored minimum.
                if (value < 1)
                {
                    System.Windows.Forms.MessageBox.Show("Max Thickness Must be SET more than 1 and Must be more than Min Thickness.");
                    txbMinThickness.Text = m_min_thickness.ToString();
                }
                else
                {
                    txbMinThickness.Text = value.ToString();
                    m_min_thickness = value;
                }
            }
        }

        private void txbMaxThickness_TextChanged(object sender, EventArgs e)
        {
            int value = 0;

            if (int.TryParse(txbMaxThickness.Text, out value))
            {
                // Negative input reverts silently to the last stored maximum, while zero is
                // accepted.
                if (value < 0)
                    txbMaxThickness.Text = m_max_thickness.ToString();
                else
                {
                    txbMaxThickness.Text = value.ToString();
                    m_max_thickness = value;
                }
            }
        }

        private void txbThicknessPartition_TextChanged(object sender, EventArgs e)
        {
            int value = 0;

            if (int.TryParse(txbThicknessPartition.Text, out value))
            {
                // Partition count must lie in 1 to 50; for example 60 shows the message and
                // restores the previous count.
                if (value < 1 || value > 50)
                {
                    System.Windows.Forms.MessageBox.Show("No. of Partition Must be SET between 1 and 50.");
                    txbThicknessPartition.Text = m_no_partition.ToString();
                }
                else
                {
                    txbThicknessPartition.Text = value.ToString();
                    m_no_partition = value;
                }
            }
        }

        private void txbThicknessDiff_TextChanged(object sender, EventArgs e)
        {
            int value = 0;

            if (int.TryParse(txbThicknessDiff.Text, out value))
            {
                // Values below 1 revert first and then show the message, so the box already holds
                // the old value while the dialog is open.
                if (value < 1)
                {
                    txbThicknessDiff.Text = m_thickness_diff.ToString();
                    System.Windows.Forms.MessageBox.Show("Thickness Diff Must be SET more than 1.");
                }
                else
                {
                    txbThicknessDiff.Text = value.ToString();
                    m_thickness_diff = value;
                }
            }
        }
    }
}
