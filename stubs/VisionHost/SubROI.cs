// Stand-in for the vision program's sub-ROI feature: the sub-ROIs learnt with a template (SubROIs, a table saved as
// SubROI.xml in the template's sub-ROI folder; regions in the learnt pattern's coordinates), its setting window
// (a table view that saves there) and its result window, each a table view.
using System.Data;
using System.IO;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;

namespace VisionCommon.SubROI
{
    public class SubROIs
    {
        internal const string FileName = "SubROI.xml";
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
            string path = Path.Combine(folder, FileName);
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

    /// <summary>Edits the sub-ROIs of the template in use; Save writes them where the template's sub-ROIs are loaded from.</summary>
    public class SubROISettingForm : SubROITableForm
    {
        public SubROISettingForm(DataTable subROIs, VisionCode code) : base(subROIs, "Sub ROI Setting", false)
        {
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += (s, e) =>
            {
                BindingContext[subROIs].EndCurrentEdit();
                string folder = SMPath.PRT.Package.SubROIFolder(SMPRT.TemplateNo);
                Directory.CreateDirectory(folder);
                subROIs.WriteXml(Path.Combine(folder, SubROIs.FileName), XmlWriteMode.WriteSchema);
            };
            Controls.Add(save);
        }
    }

    public class SubROIResult : SubROITableForm
    {
        public SubROIResult(DataTable result, VisionCode code) : base(result, "Sub ROI Result", true) { }
    }
}
