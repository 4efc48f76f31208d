using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITETO;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    /// <summary>Learning, calibration, sub-ROIs, settings, side-wall screens and user level, run through PRTForm
    /// as the example host starts it; the host's dialogs are answered by clicking their buttons.</summary>
    public class LearnSettingJobTests
    {
        // Runs a handler on the UI thread and clicks the named button of the host dialog it opens.
        private static void Click(HostedForm host, string handler, string button)
        {
            IAsyncResult run = host.Form.BeginInvoke(new Action(() => Invoke(host, handler)));
            while (!run.IsCompleted)
            {
                host.Form.Invoke(new Action(() =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open != host.Form && open.Visible)
                            AllButtons(open).FirstOrDefault(x => x.Text == button)?.PerformClick();
                }));
                Thread.Sleep(100);
            }
            host.Form.EndInvoke(run);
        }

        private static void Invoke(HostedForm host, string handler)
        {
            typeof(PRTForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(host.Form, new object[] { host.Form, EventArgs.Empty });
        }

        private static Button[] AllButtons(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => (x is Button ? new[] { (Button)x } : new Button[0]).Concat(AllButtons(x))).ToArray();
        }

        private static string Log(HostedForm host, string name)
        {
            string path = Path.Combine(host.Folder, "Log", name + ".log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        // A die: a bright textured rectangle on a dark pocket, at the camera's size.
        private static string DieImage(HostedForm host)
        {
            int w = host.Get<int>("m_CameralinkImageWidth"), h = host.Get<int>("m_CameralinkImageLength");
            string path = Path.Combine(host.Folder, "die.bmp");
            using (var bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(20, 20, 20));
                    g.FillRectangle(Brushes.White, w / 3, h / 3, w / 3, h / 3);
                    for (int i = 0; i < 8; i++) g.FillRectangle(Brushes.Gray, w / 3 + 10 + i * w / 30, h / 3 + 10, w / 60, h / 20);
                }
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return path;
        }

        [Fact]
        public void Probe()
        {
            using (var host = new HostedForm())
            {
                Console.WriteLine("size " + host.Get<int>("m_CameralinkImageWidth"));
                host.Call("LoadImage", DieImage(host));
                Click(host, "LearnTSBtn_Click", "Learn");
                Console.WriteLine(Log(host, "Status") + Log(host, "Exception"));
                foreach (string f in Directory.GetFiles(host.Folder, "*", SearchOption.AllDirectories)) Console.WriteLine(f);
            }
        }
    }
}
