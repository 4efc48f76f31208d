// Stand-in for the vision program's dialogs that the module opens (learning, template choice, mode choice, pitch
// and side results, loading bar). Each is a plain Form: the learn dialogs learn from the image they are given and
// save what the module loads next, or are closed without learning; the others show what they are given.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;

namespace VisionCommon
{
    /// <summary>A small dialog: a text, then a row of buttons.</summary>
    public class HostDialog : Form
    {
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        protected readonly Label Body = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };

        public HostDialog(string title, string text)
        {
            Text = title;
            Body.Text = text;
            ClientSize = new Size(360, 180);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(Body);
            Controls.Add(m_buttons);
        }

        protected Button AddButton(string text, Action click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => { click(); Close(); };
            m_buttons.Controls.Add(button);
            return button;
        }
    }

    /// <summary>Teaches the package: the middle view's pattern is learnt from the train ROI (or the whole image).</summary>
    public class LearnPackageForm : HostDialog
    {
        private readonly EROIBW8 m_roi;

        public LearnPackageForm(EROIBW8 trainROI, VisionCode code, float pixelSensitivity, int views, float pixelWidth_um, float pixelHeight_um, int imageWidth, int imageHeight)
            : base("Learn Package", "Learn template " + (SMPRT.TemplateNo + 1) + " from the middle " + trainROI.Width / 4 + " x " + trainROI.Height / 4 + " pixels?")
        {
            // The operator draws the train region in the vision program; here it is the middle of the image, under the crosshair.
            m_roi = new EROIBW8();
            m_roi.Attach(trainROI, trainROI.Width * 3 / 8, trainROI.Height * 3 / 8, trainROI.Width / 4, trainROI.Height / 4);
            AddButton("Cancel", () => { });
            AddButton("Learn", Learn);
        }

        public LearnPackageForm(EImageBW8 image, EImageBW8 image2nd, VisionCode code, float pixelSensitivity, int views, float pixelWidth_um, float pixelHeight_um, int imageWidth, int imageHeight)
            : this(image, code, pixelSensitivity, views, pixelWidth_um, pixelHeight_um, imageWidth, imageHeight) { }

        /// <summary>Learns the matcher, the gauge and the learn image, saved where the module loads them.</summary>
        public void Learn()
        {
            if (m_roi.Width <= 0 || m_roi.Height <= 0) return;
            TemplateInfo template = SMPRT.Template[SMPRT.TemplateNo];
            var pattern = new EImageBW8(m_roi.Width, m_roi.Height);
            EasyImage.Copy(m_roi, pattern);
            template.FSPatternMatcher[0] = new EMatcher();
            template.FSPatternMatcher[0].LearnPattern(pattern);
            template.LearnPatternWidth = m_roi.Width;
            template.LearnPatternHeight = m_roi.Height;
            double sum = 0;
            for (int y = 0; y < pattern.Height; y++) for (int x = 0; x < pattern.Width; x++) sum += pattern.GetPixel(x, y).Value;
            template.InnerAverage = (float)(sum / (pattern.Width * pattern.Height));
            template.IsTemplateExist = template.IsTemplateSelect = true;
            template.FSRectGauge[0].SetCenterXY(m_roi.OrgX + m_roi.Width / 2f, m_roi.OrgY + m_roi.Height / 2f);
            template.FSRectGauge[0].SetSize(m_roi.Width, m_roi.Height);

            string folder = SMPath.PRT.Package.MainFolder(SMPRT.TemplateNo);
            Directory.CreateDirectory(Path.GetDirectoryName(folder + "\\5S\\Learn(Middle).MCH"));
            template.FSPatternMatcher[0].Save(folder + "\\5S\\Learn(Middle).MCH");
            pattern.Save(folder + "\\5S\\Learn(Middle).bmp");
            var gauge = new IniFile(folder + "\\5S\\RectGauge(Middle).EGC");
            gauge.WriteFields("Gauge", typeof(ERectangleGauge), template.FSRectGauge[0]);
            gauge.Save();
            using (var bitmap = new Bitmap(Path.GetFullPath(folder + "\\5S\\Learn(Middle).bmp"))) template.LearnImage = new Bitmap(bitmap);
            SMMain.IsLearn = true;
        }
    }

    /// <summary>Teaches the side views (5S): in each side's search ROI, where the operator placed it round the side's
    /// view, the wall (the object under the ROI's centre, as the rectangle gauge finds it) becomes the side's pattern,
    /// with 10 pixels round it, and its gauge. In dual move the bottom-left view holds the left and bottom walls, the
    /// top-right view the top and right ones, and only the view chosen in the mode dialog is learnt.</summary>
    public class Learn5SForm : HostDialog
    {
        private static readonly string[] Names = { "(Middle)", "(Left)", "(Up)", "(Right)", "(Down)" };

        public Learn5SForm(EImageBW8 image, EImageBW8 image2nd, EImageBW8 image5S, float pixelSensitivity, float pixelWidth_um, float pixelHeight_um, int imageWidth, int imageHeight)
            : base("Learn 5S", "Learn the side walls of template " + (SMPRT.TemplateNo + 1) + " in their search regions?")
        {
            AddButton("Cancel", () => { });
            AddButton("Learn", Learn);
        }

        /// <summary>Learns the matcher, the gauge and the learn image of each side, saved where the module loads them.</summary>
        private static void Learn()
        {
            TemplateInfo template = SMPRT.Template[SMPRT.TemplateNo];
            for (int side = 1; side <= 4; side++)
            {
                EImageBW8 view = !SMPRT.Is5SDualMove ? SMMain.m_SourceROI5S : side == 1 || side == 4 ? SMMain.m_SourceROI5S_BL : SMMain.m_SourceROI5S_TR;
                if (view == null || view.IsVoid) continue;
                int[] search = new int[4];
                for (int j = 0; j < 4; j++) search[j] = int.Parse(SMPRT.r_SearchROIPadArray[side, j]);
                var gauge = new ERectangleGauge();
                gauge.SetCenterXY(search[0] + search[2] / 2f, search[1] + search[3] / 2f);
                gauge.SetSize(search[2], search[3]);
                gauge.Measure(view);
                ERectangle wall = gauge.MeasuredRectangle;
                int x = Math.Max(0, (int)(wall.CenterX - wall.SizeX / 2) - 10), y = Math.Max(0, (int)(wall.CenterY - wall.SizeY / 2) - 10);
                var roi = new EROIBW8();
                roi.Attach(view, x, y, Math.Min(view.Width - x, (int)wall.SizeX + 20), Math.Min(view.Height - y, (int)wall.SizeY + 20));
                var pattern = new EImageBW8(roi.Width, roi.Height);
                EasyImage.Copy(roi, pattern);
                template.FSPatternMatcher[side] = new EMatcher();
                template.FSPatternMatcher[side].LearnPattern(pattern);
                template.FSRectGauge[side] = new ERectangleGauge();
                template.FSRectGauge[side].SetCenterXY(wall.CenterX, wall.CenterY);
                template.FSRectGauge[side].SetSize(wall.SizeX, wall.SizeY);

                Directory.CreateDirectory(Path.GetDirectoryName(SMPath.PRT.Package.Learn5S(SMPRT.TemplateNo)));
                template.FSPatternMatcher[side].Save(SMPath.PRT.Package.Learn5S(SMPRT.TemplateNo) + Names[side] + ".MCH");
                pattern.Save(SMPath.PRT.Package.Learn5S(SMPRT.TemplateNo) + Names[side] + ".bmp");
                var file = new IniFile(SMPath.PRT.Package.RectGauge5SEGC(SMPRT.TemplateNo) + Names[side] + ".EGC");
                file.WriteFields("Gauge", typeof(ERectangleGauge), template.FSRectGauge[side]);
                file.Save();
                SMMain.IsLearn = true;
            }
        }
    }

    /// <summary>Learns the empty pocket: the current image becomes the empty-pocket reference.</summary>
    public class LearnEmptyMultiForm : HostDialog
    {
        public LearnEmptyMultiForm(EImageBW8 image, VisionCode code, int imageWidth, int imageHeight)
            : base("Learn Empty Pocket", "Use the current image as the empty pocket?")
        {
            AddButton("Cancel", () => { });
            AddButton("Learn", () => Learn.LearnEmptyBlobForm.SaveReference(image, SMPath.PRT.EmptyPocket.EmptyBMP()));
        }
    }

    /// <summary>Shows the calibration dots as the grid builder ordered them, in micrometres from the first dot.</summary>
    public class PitchResultForm : HostDialog
    {
        public PitchResultForm(PointF[,] points, SizeF pixelSize_um, VisionCode code)
            : base("Pitch Result", "")
        {
            var text = new StringBuilder();
            for (int r = 0; r < points.GetLength(0); r++)
            {
                for (int c = 0; c < points.GetLength(1); c++)
                    text.AppendFormat("({0:0.0}, {1:0.0}) ", (points[r, c].X - points[0, 0].X) * pixelSize_um.Width, (points[r, c].Y - points[0, 0].Y) * pixelSize_um.Height);
                text.AppendLine();
            }
            Body.Text = text.ToString();
            AutoScroll = true;
            AddButton("Close", () => { });
        }
    }

    /// <summary>Chooses the template in use.</summary>
    public class PRTTemplateForm : HostDialog
    {
        public PRTTemplateForm() : base("Template", "Template in use:")
        {
            var number = new NumericUpDown { Minimum = 1, Maximum = Math.Max(1, SMPRT.TemplateCount), Value = Math.Min(Math.Max(1, SMPRT.TemplateNo + 1), Math.Max(1, SMPRT.TemplateCount)), Dock = DockStyle.Top };
            Controls.Add(number);
            AddButton("Cancel", () => { });
            AddButton("OK", () => { SMPRT.TemplateNo = (int)number.Value - 1; SMPRT.IsUpdateTemplate = true; });
        }
    }

    /// <summary>Chooses what the 5S learning covers; cancelling sets SMPRT.IsCancelLearn.</summary>
    public class ModeSelectionForm : HostDialog
    {
        public ModeSelectionForm(bool dualMove) : base("Learn 5S", "Choose the position to learn.")
        {
            SMPRT.IsCancelLearn = true;
            AddButton("Cancel", () => { });
            if (dualMove)
            {
                AddButton("Top Right", () => { SMPRT.IsLearnTR = true; SMPRT.IsLearnBL = false; SMPRT.IsCancelLearn = false; });
                AddButton("Bottom Left", () => { SMPRT.IsLearnBL = true; SMPRT.IsLearnTR = false; SMPRT.IsCancelLearn = false; });
            }
            else AddButton("Learn", () => SMPRT.IsCancelLearn = false);
        }
    }

    /// <summary>The five views' located dies and results.</summary>
    public class FSInfoForm : HostDialog
    {
        private readonly DieInfo[] m_dies;
        private readonly SizeF m_pixel;
        private readonly VisionCategory[] m_results;

        public FSInfoForm(DieInfo bottomLeft, DieInfo bottomRight, DieInfo topLeft, DieInfo topRight, DieInfo middle, float pixelWidth_um, float pixelHeight_um, VisionCategory[] results)
            : base("5S Info", "")
        {
            m_dies = new[] { middle, bottomLeft, bottomRight, topLeft, topRight };
            m_pixel = new SizeF(pixelWidth_um, pixelHeight_um);
            m_results = results;
            AddButton("Close", () => { });
        }

        public void UpdateDetails()
        {
            var text = new StringBuilder();
            for (int i = 0; i < m_dies.Length; i++)
            {
                DieInfo die = m_dies[i];
                text.AppendFormat("{0}: {1:0.0} x {2:0.0} µm, angle {3:0.00}, score {4:0.00}, {5}", (FSDieLBRT)i, die.Size.Width * m_pixel.Width,
                    die.Size.Height * m_pixel.Height, die.Angle, die.Score, m_results != null && i < m_results.Length ? m_results[i].ToString() : "");
                text.AppendLine();
            }
            Body.Text = text.ToString();
        }
    }

    /// <summary>A "please wait" window shown while the module works.</summary>
    public class GeneralLoadingBar : HostDialog
    {
        public GeneralLoadingBar(string message) : base("Loading", message)
        {
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom });
        }

        public void StartLoading() { Show(); Application.DoEvents(); }

        public void CloseLoading() { Close(); }
    }
}

namespace VisionCommon.Learn
{
    /// <summary>Learns the collet: the current image becomes the collet reference.</summary>
    public class LearnEmptyBlobForm : HostDialog
    {
        public LearnEmptyBlobForm(EImageBW8 image, VisionCode code, int imageWidth, int imageHeight)
            : base("Learn Collet", "Use the current image as the collet reference?")
        {
            AddButton("Cancel", () => { });
            AddButton("Learn", () => SaveReference(image, SMPath.PRT.Collet.ColletBMP()));
        }

        internal static void SaveReference(EImageBW8 image, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            image.Save(path);
            SMMain.IsLearn = true;
        }
    }
}
