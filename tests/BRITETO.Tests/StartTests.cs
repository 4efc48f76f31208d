/*
 * Starts the PRT module in a HostedForm with no camera and checks the offline image sizing, the
 * exception log, the pages, controls and tool strip items, the handler's socket and three worker
 * threads. Control checks run on the form's own thread through Invoke. After the host is disposed,
 * those threads must end and port 9003 must bind again.
 */
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VisionCommon;
using Xunit;

// Windows Forms under Mono runs one message loop at a time: the tests that host PRTForm on their own UI thread run one
// after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRITETO.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Searches the whole tree under root by name: Assert.Single fails on no match or several,
        /// and the type check fails unless the match is a T.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return Assert.IsAssignableFrom<T>(Assert.Single(root.Controls.Find(name, true)));
        }

        [Fact]
        public void ModuleStartsOfflineInTheHostWithItsPagesAndStopsItsThreadsOnClose()
        {
            // Declared outside the using block so the threads can still be joined after the host
            // is disposed.
            Thread[] threads;
            using (var host = new HostedForm())
            {
                // No camera: the offline path sizes the image from the configured resolution.
                Assert.False(SMPRT.IsCameraConnected);
                Assert.True(SMPRT.IsOfflineMode);
                Assert.Equal(SMPRT.CameraResolutionWidth, host.Get<int>("m_CameralinkImageWidth"));
                Assert.Equal(SMPRT.CameraResolutionWidth, host.VP.bwMain.Width);
                // A fresh data folder's recipe holds the default search ROIs: the start places them and logs no exception for them.
                string log = Path.Combine(host.Folder, "Log", "Exception.log");
                // A missing log counts as empty, so only a log naming this exception fails here.
                Assert.DoesNotContain("ArgumentNullException", File.Exists(log) ? File.ReadAllText(log) : "");

                // Controls may only be touched on the thread that created them; Invoke runs the
                // checks there and rethrows any failed assertion to the test thread.
                host.Form.Invoke(new MethodInvoker(() =>
                {
                    PRTForm form = host.Form;
                    var pages = Find<TabControl>(form, "InfoTabControl");
                    // Compared as a sequence, so page order matters as well as names.
                    Assert.Equal(new[] { "SettingPage", "InfoPage", "tpSetup", "CalibrationTabPage", "CameraPage" },
                        pages.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.Equal("InfoPage", pages.SelectedTab.Name);

                    TabPage info = pages.TabPages["InfoPage"];
                    // A TabPage's parent is its TabControl, so tpInfoMain must sit in a tab
                    // control placed directly on InfoPage.
                    Assert.Same(info, Find<TabPage>(form, "tpInfoMain").Parent.Parent);
                    foreach (string name in new[] { "TrainDieT1PicBox", "OffsetScoreLbl", "OffsetStatusLbl", "btnSubROIs" })
                        Find<Control>(info, name);

                    TabPage setting = pages.TabPages["SettingPage"];
                    Find<TabControl>(setting, "tcSetting");
                    Find<SWGeneralSettingUserControl>(setting, "SWGeneralSettingUserControl");
                    Find<SWAutoGeneralSettingUserControl>(setting, "SWAutoGeneralSettingUserControl");
                    Find<Button>(pages.TabPages["tpSetup"], "btnUp");
                    Find<Button>(pages.TabPages["CalibrationTabPage"], "btnCalibrate");
                    Find<Button>(pages.TabPages["CameraPage"], "btnSaveCamera");
                    Find<PictureBox>(Find<Panel>(form, "PicBoxPanel"), "RedrawPicBox");

                    // Tool strip items are not controls, so Find cannot reach them; the name
                    // indexer returns null for a missing item, hence NotNull.
                    ToolStripItemCollection tools = Find<ToolStrip>(form, "toolStrip1").Items, functions = Find<ToolStrip>(form, "FunctionToolStrip").Items;
                    foreach (string name in new[] { "GrabTsBtn", "LiveTsBtn", "LearnTSBtn" })
                        Assert.NotNull(tools[name]);
                    foreach (string name in new[] { "CalibrationTSBtn", "SettingTSBtn", "CameraTSBtn", "SetupTSBtn" })
                        Assert.NotNull(functions[name]);
                    Assert.True(host.Get<System.Windows.Forms.Timer>("UpdateTimer").Enabled);
                }));

                // The handler's socket listens on this machine.
                using (var handler = new TcpClient("127.0.0.1", 9003))
                    Assert.True(handler.Connected);

                PRTIO io = host.Get<PRTIO>("m_PRTIO");
                // PRTIO keeps its thread in a private field, read through reflection.
                threads = new[] { host.Get<Thread>("ResultThread"), host.Get<Thread>("DualMoveSWProcessThread"),
                    (Thread)typeof(PRTIO).GetField("m_Thread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(io) };
                Assert.All(threads, t => Assert.True(t.IsAlive));
            }
            // Closing the form stops the result, side-wall and IO threads.
            Assert.All(threads, t => Assert.True(t.Join(10000)));
            // and frees the handler's port.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 9003);
            // Start throws if the port is still bound, so a clean start and stop shows it was
            // released.
            listener.Start();
            listener.Stop();
        }
    }
}
