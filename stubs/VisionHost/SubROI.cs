// Stand-in for the vision program's sub-ROI feature: the sub-ROIs learnt with a template (SubROIs, a table saved as
// SubROI.xml in the template's sub-ROI folder), its setting window and its result window, each a table view.
using System.Data;
using System.IO;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;

namespace VisionCommon.SubROI
{
    public class SubROIs
    {
        private readonly DataTable m_table = NewTable();

        private static DataTable NewTable()
        {
            var table = new DataTable("SubROI");
            table.Columns.Add("Name", typeof(string));
            foreach (string column in new[] { "X", "Y", "Width", "Height" }) table.Columns.Add(column, typeof(int));
            table.Columns.Add("MinScore", typeof(float));
            return table;
        }

        /// <summary>Loads the sub-ROIs saved in the folder; none when it holds no SubROI.xml.</summary>
        public void Load(EImageBW8 image, string folder)
        {
            m_table.Clear();
            string path = Path.Combine(folder, "SubROI.xml");
            if (File.Exists(path)) m_table.ReadXml(path);
        }

        /// <summary>The sub-ROIs with their minimum scores.</summary>
        public DataTable ReturnScore() { return m_table; }
    }

    /// <summary>A window that shows a table; the module embeds it (TopLevel = false).</summary>
    public class SubROITableForm : Form
    {
        public SubROITableForm(DataTable table, string title, bool readOnly)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            Controls.Add(new DataGridView { DataSource = table, Dock = DockStyle.Fill, ReadOnly = readOnly });
        }
    }

    public class SubROISettingForm : SubROITableForm
    {
        public SubROISettingForm(DataTable subROIs, VisionCode code) : base(subROIs, "Sub ROI Setting", false) { }
    }

    public class SubROIResult : SubROITableForm
    {
        public SubROIResult(DataTable result, VisionCode code) : base(result, "Sub ROI Result", true) { }
    }
}
