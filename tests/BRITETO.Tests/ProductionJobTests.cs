using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    /// <summary>
    /// The module as the vision program runs it: the example host's Prepare, then PRTForm on its own UI thread.
    /// Jobs are driven through the shared flags or the form's own handlers, on the UI thread.
    /// </summary>
    internal sealed class HostedForm : IDisposable
    {
        public PRTForm Form;
        public readonly string Folder;
        private readonly Thread m_ui;
        private readonly FOVMode m_fov = SMPRT.m_FOVMode;

        /// <summary>configure runs after the host's preparation, before the form is created.</summary>
        public HostedForm(string folder = null, Action configure = null)
        {
            Folder = folder ?? Path.Combine(Path.GetTempPath(), "prt-" + Guid.NewGuid().ToString("N"));
            var ready = new ManualResetEvent(false);
            m_ui = new Thread(() =>
            {
                VisionHostExample.Program.Prepare(Folder);
                configure?.Invoke();
                Form = new PRTForm();
                // X starts its pointer at the screen's centre, over the picture box, where Mono would turn its
                // events into mouse moves in the middle of a test's drag. It goes to the screen's last corner,
                // off the form, before the form is shown.
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                Cursor.Position = new Point(screen.Right - 1, screen.Bottom - 1);
                Form.Shown += (s, e) => ready.Set();
                Application.Run(Form);
            });
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.Start();
            Assert.True(ready.WaitOne(60000), "the form did not start");
        }

        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(PRTForm).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return Form.Invoke(new Func<object>(() => m.Invoke(Form, args)));
        }

        public T Get<T>(string field)
        {
            return (T)typeof(PRTForm).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
        }

        public VisionProcess VP { get { return Get<VisionProcess>("m_VPPRT"); } }

        public void Ui(Action action) { Form.Invoke(action); }

        /// <summary>A die-like image of the camera's size: dark pocket, bright textured die centred on the crosshair, and what draw adds.</summary>
        public string MakeImage(string name, Action<Graphics, Rectangle> draw = null, int dx = 0, int dy = 0)
        {
            int w = Get<int>("m_CameralinkImageWidth"), h = Get<int>("m_CameralinkImageLength");
            PointF c = VP.CrosshairPoint;
            var die = new Rectangle((int)c.X - 60 + dx, (int)c.Y - 40 + dy, 120, 80);
            string path = Path.Combine(Folder, name + ".bmp");
            using (var bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    for (int y = die.Top; y < die.Bottom; y += 8)
                        for (int x = die.Left; x < die.Right; x += 8)
                        {
                            int v = ((x - die.Left) / 8 + (y - die.Top) / 8) % 2 == 0 ? 190 : 220;
                            using (var b = new SolidBrush(Color.FromArgb(v, v, v)))
                                g.FillRectangle(b, Rectangle.Intersect(die, new Rectangle(x, y, 8, 8)));
                        }
                    draw?.Invoke(g, die);
                }
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>What the module draws on its picture box at its next update, caught in a bitmap through a Graphics
        /// scaled as the module scales the box's.</summary>
        public Bitmap Shown()
        {
            FieldInfo redraw = typeof(PRTForm).GetField("m_gRedraw", BindingFlags.Instance | BindingFlags.NonPublic);
            Size size = Get<PictureBox>("RedrawPicBox").Size;
            var shown = new Bitmap(size.Width, size.Height);
            object screen = null;
            using (Graphics g = Graphics.FromImage(shown))
            {
                g.ScaleTransform(SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);
                Ui(() => { screen = redraw.GetValue(Form); redraw.SetValue(Form, g); SMPRT.IsUpdateUI = true; });
                for (int i = 0; i < 100 && SMPRT.IsUpdateUI; i++) Thread.Sleep(20);
                Ui(() => redraw.SetValue(Form, screen));
            }
            return shown;
        }

        /// <summary>Whether a pixel of the colour is shown within two screen pixels of the image point (x, y).</summary>
        public static bool ShownNear(Bitmap shown, float x, float y, Func<Color, bool> colour)
        {
            int sx = (int)Math.Round(x * SMPRT.DisplayZoomScaleX), sy = (int)Math.Round(y * SMPRT.DisplayZoomScaleY);
            for (int j = sy - 2; j <= sy + 2; j++)
                for (int i = sx - 2; i <= sx + 2; i++)
                    if (i >= 0 && j >= 0 && i < shown.Width && j < shown.Height && colour(shown.GetPixel(i, j))) return true;
            return false;
        }

        public void Dispose()
        {
            // The program closes the form, then its socket (CloseSocket), as the vision program does on exit.
            Form.Invoke(new Action(() => Form.Close()));
            m_ui.Join(30000);
            Form.CloseSocket();
            SMPRT.m_FOVMode = m_fov;
        }
    }

    public class ProductionJobTests
    {
        /// <summary>The module on a quarter of the sensor, which keeps each inspection short.</summary>
        internal static HostedForm Start()
        {
            return new HostedForm(configure: () => SMPRT.m_FOVMode = FOVMode.FOV_25);
        }

        internal static readonly Brush Pocket = new SolidBrush(Color.FromArgb(30, 30, 30));

        internal static void SurfaceRecipe()
        {
            SMMain.r_IsWith5SFeature = false;
            SMPRT.IsNewBSWSequence = false;
            SMPRT.IsSeperateBSWResult = false;
            SMPRT.IsHandlerGoCenter = false;
            SMPRT.IsCheckPUHOffset = false;
            SMPRT.Is5SDualMove = true;
            SMPRT.bIsLongerPRTProcess = false;
            SMPRT.m_fPassScore = 0.5f;
            SMPRT.IsCheckRedZoneChip = true;
            SMPRT.IsCheckCrack = true;
            SMPRT.IsCheckContam = false;
            SMPRT.Template[0].IsBlackChip = true;
            SMPRT.Template[0].ChipInThreshold = 100;
            SMPRT.Template[0].CrackThreshold = 100;
            SMPRT.Template[0].CrackValue = 5;
        }

        /// <summary>The handler's side of the socket: connects to the module and reads one 16-character result.</summary>
        internal static string ReadResult(TcpClient handler, int length = 16)
        {
            handler.Client.Blocking = true;
            handler.ReceiveTimeout = 20000;
            var buffer = new byte[length];
            int n = 0;
            while (n < length)
            {
                int read = handler.GetStream().Read(buffer, n, length - n);
                Assert.True(read > 0, "the module closed the socket");
                n += read;
            }
            return Encoding.ASCII.GetString(buffer);
        }

        internal static TcpClient Connect(HostedForm host)
        {
            var handler = new TcpClient("127.0.0.1", 9003);
            SynServerComm server = host.Get<SynServerComm>("m_WinsockServer");
            for (int i = 0; i < 200 && server.SocketVision3 == null; i++) Thread.Sleep(10);
            return handler;
        }

        [Fact]
        public void EntryMethodSendsPassForAGoodDieAndFailForAChippedOne()
        {
            using (var host = Start())
            using (TcpClient handler = Connect(host))
            {
                SurfaceRecipe();
                host.Call("LoadImage", host.MakeImage("good"));
                SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                string good = ReadResult(handler);
                host.Call("LoadImage", host.MakeImage("chip", (g, d) => g.FillRectangle(Pocket, d.Left, d.Top + 30, 12, 14)));
                SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                string chip = ReadResult(handler);
                Assert.Equal("03PP00000P00000Y", good);
                Assert.Equal("03H", chip.Substring(0, 3));
                // The handler's reply to a unit, and a result it asks for later from the queue.
                host.Form.SendUnitAcceptWinsock();
                SMMain.IsProductionMode = true;
                SMPRT.alVisionResult.Add("03FN00012P00034Y");
                SMPRT.bIsProvideResult = true;
                Assert.Equal("03UNITACCEPTED03FN00012P00034Y", ReadResult(handler, 30));
                SMMain.IsProductionMode = false;
                // The handler asks for the 5S pusher, then bypasses a unit: its image is kept and the end is reported.
                SMPRT.IsCheck5SCondition = true;
                Assert.Equal("V035SPUSHERDOWN", ReadResult(handler, 15));
                SnapMode snap = SMPRT.m_SnapMode;
                SMPRT.m_SnapMode = SnapMode.PRT_PTH;
                SMMain.IsSavePassBMP = true;
                SMPRT.ProductionImageFileName = "bypassed";
                SMPRT.IsBypassResult = true;
                Assert.Equal("V03ENDBYPASSRESULT", ReadResult(handler, 18));
                SMPRT.m_SnapMode = snap;
                Assert.True(File.Exists(SMPath.PRT.Image.Bypass1stFolder() + "bypassed.bmp"));
            }
        }

        internal static string Inspect(HostedForm host, string image)
        {
            host.Call("LoadImage", image);
            SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
            for (int i = 0; i < 2000 && SMPRT.m_bEntryMethod; i++) Thread.Sleep(10);
            return host.Get<string>("m_strProductionMessage");
        }

        [Fact]
        public void SurfaceInspectionFindsCrackContaminationAndEmptyPocket()
        {
            using (var host = Start())
            {
                SurfaceRecipe();
                SMPRT.IsCheckRedZoneChip = false;
                string crack = Inspect(host, host.MakeImage("crack", (g, d) => g.DrawLine(new Pen(Color.FromArgb(40, 40, 40), 2), d.Left + 20, d.Top + 20, d.Left + 70, d.Top + 50)));
                SMPRT.IsCheckCrack = false;
                SMPRT.IsCheckContam = SMPRT.IsCheckContamArea = true;
                SMPRT.Template[0].InnerAverage = 205;
                SMPRT.Template[0].PixelSensitivity = 1;
                SMPRT.Template[0].IntensityDifference = 40;
                SMPRT.Template[0].ContamValue = 10;
                string contam = Inspect(host, host.MakeImage("contam", (g, d) => g.FillEllipse(Brushes.Black, d.Left + 50, d.Top + 30, 10, 10)));
                string empty = Inspect(host, host.MakeImage("empty", (g, d) => g.FillRectangle(Pocket, d)));
                // A die turned by 8 degrees, where 0 +/- 3 passes.
                SMPRT.IsCheckAngle = true;
                SMPRT.m_fPassAngle = 3;
                string turned = Inspect(host, host.MakeImage("turned", (g, d) =>
                {
                    g.FillRectangle(Pocket, d);
                    g.TranslateTransform(d.X + 60, d.Y + 40);
                    g.RotateTransform(8);
                    g.FillRectangle(Brushes.LightGray, -60, -40, 120, 80);
                }));
                float angle = host.VP.FSDieInfo[0].Angle;
                // Turned 2 degrees, within the limit: the chips are looked for on the die turned upright.
                SMPRT.IsCheckRedZoneChip = true;
                string[] turned2 = new[] { 0, 12 }.Select(notch => Inspect(host, host.MakeImage("turned2", (g, d) =>
                {
                    g.FillRectangle(Pocket, d);
                    g.TranslateTransform(d.X + 60, d.Y + 40);
                    g.RotateTransform(2);
                    g.FillRectangle(Brushes.LightGray, -60, -40, 120, 80);
                    g.FillRectangle(Pocket, -60, -10, notch, 14);
                })).Substring(0, 3)).ToArray();
                SMPRT.IsCheckRedZoneChip = false;
                SMPRT.IsCheckAngle = false;
                // A BGA die: the bumps are inspected on the rotated die and their mask kept for the crack check.
                SMPRT.IsCheckContam = false;
                SMPRT.IsCheckBump = true;
                SnapMode snap = SMPRT.m_SnapMode;
                SMPRT.m_SnapMode = SnapMode.WF___WF;
                string bump = Inspect(host, host.MakeImage("bga"));
                // The crack check erases a dilated copy of the kept mask: inspecting again offline leaves the mask as it was.
                var mask = SMPRT.Template[0].BGA.GetBumpMask();
                Func<int> masked = () => Enumerable.Range(0, mask.Width * mask.Height).Count(i => mask.GetPixel(i % mask.Width, i / mask.Width).Value != 0);
                int maskedOnce = masked();
                SMPRT.IsCheckBump = false;
                host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                Assert.Equal(maskedOnce, masked());
                SMPRT.m_SnapMode = snap;
                Assert.Equal("03K", crack.Substring(0, 3));
                Assert.Equal("03N", contam.Substring(0, 3));
                // No die in the pocket: no match, a fail with no offset.
                Assert.Equal("03FP00000P00000Y", empty);
                Assert.Equal("03T", turned.Substring(0, 3));
                Assert.InRange(angle, 7.7f, 8.3f);
                Assert.Equal(new[] { "03P", "03H" }, turned2);
                Assert.Equal("03PP00000P00000Y", bump);
                Assert.NotNull(SMPRT.Template[0].BGA.GetBumpMask());
            }
        }

        [Fact]
        public void SideWallInspectionFailsTheUnitWithAChippedWall()
        {
            // Bottom-left view: left (1) and bottom (4) walls; top-right view: top (2) and right (3) walls.
            Rectangle[] wall = { Rectangle.Empty, new Rectangle(40, 50, 50, 120), new Rectangle(240, 50, 50, 120), new Rectangle(340, 230, 120, 50), new Rectangle(140, 230, 120, 50) };
            // A machine with the 5S feature: the module is loaded in its five-view mode.
            using (var host = new HostedForm(configure: () => { SMPRT.m_FOVMode = FOVMode.FOV_25; SMMain.r_IsWith5SFeature = true; }))
            {
                Func<string, int, int, Rectangle, string> view = (name, a, b, chip) => host.MakeImage(name, (g, d) =>
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    g.FillRectangle(Brushes.White, wall[a]);
                    g.FillRectangle(Brushes.White, wall[b]);
                    g.FillRectangle(Pocket, chip);
                });
                SurfaceRecipe();
                SMMain.r_IsWith5SFeature = true;
                SMPRT.IsHandlerGoCenter = true;
                SMPRT.ProductionMode = eProductionMode.With5S;
                SnapMode snap = SMPRT.m_SnapMode;
                SMPRT.IsCheckSideWallChip = SMPRT.IsCheckSWChipArea = SMPRT.IsEnableSideWallBumpSide = true;
                SMPRT.BumpSideCoverage = 1;
                SMPRT.BumpSideWidthCoverage = 1000;
                TemplateInfo template = SMPRT.Template[0];
                template.IsTemplateSelect = template.IsBlackSWChip = true;
                template.SWLeftChipThreshold = template.SWTopChipThreshold = template.SWRightChipThreshold = template.SWBottomChipThreshold = 100;
                SMPRT.TemplateNo = 0;
                SMPRT.TemplateCount = 1;
                // Each side's search region round its wall, then Learn 5S on a good die's two views, in a snap mode it learns in.
                for (int side = 1; side <= 4; side++)
                {
                    Rectangle r = Rectangle.Inflate(wall[side], 30, 30);
                    SMPRT.r_SearchROIPadArray[side, 0] = r.X.ToString();
                    SMPRT.r_SearchROIPadArray[side, 1] = r.Y.ToString();
                    SMPRT.r_SearchROIPadArray[side, 2] = r.Width.ToString();
                    SMPRT.r_SearchROIPadArray[side, 3] = r.Height.ToString();
                }
                SMPRT.m_SnapMode = SnapMode.V_DARK;
                host.Call("LoadImage5SBL", view("goodbl", 1, 4, Rectangle.Empty));
                host.Call("LoadImage5STR", view("goodtr", 2, 3, Rectangle.Empty));
                Assert.Contains("Learn 5S:Learn the side walls", LearnSettingJobTests.Click(host, "TSBLearn5S_Click", "Bottom Left", "Learn"));
                LearnSettingJobTests.Click(host, "TSBLearn5S_Click", "Top Right", "Learn");
                Assert.True(File.Exists(SMPath.PRT.Package.Learn5S(0) + "(Right).MCH"));
                // The walls are cut out of the two views in the vertical snap modes.
                SMPRT.m_SnapMode = SnapMode.VerticalTopLeft;
                // 2 x 2 um pixels and a 300 um² chip limit: the chip below (96 px², 384 um²) fails.
                host.VP.Calibration.PixelWidth_um = host.VP.Calibration.PixelHeight_um = 2;
                template.IsMicronSideWallChipArea = true;
                template.SideWallChipArea = 300;
                // The unit's surface, then its four walls.
                host.Call("LoadImage", host.MakeImage("top"));
                host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                string good = host.Get<string>("m_strProductionMessage");
                host.Call("LoadImage5SBL", view("chipbl", 1, 4, new Rectangle(40, 100, 8, 12)));
                host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                string chip = host.Get<string>("m_strProductionMessage");
                Assert.InRange(host.VP.FSDieInfo[1].SWChipArea, 80, 110);
                Assert.Single(SMPRT.alChipPositions[1]);
                for (int side = 2; side <= 4; side++)
                {
                    Assert.Equal(0, host.VP.FSDieInfo[side].SWChipArea);
                    Assert.Empty(SMPRT.alChipPositions[side]);
                }
                // The same unit from the handler in the new sequence (EntryMethodNew, ProcessResultNew).
                string newSequence;
                using (TcpClient handler = Connect(host))
                {
                    SMPRT.IsNewBSWSequence = true;
                    SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                    newSequence = ReadResult(handler);
                    for (int i = 0; i < 500 && SMPRT.m_bEntryMethod; i++) Thread.Sleep(10);
                    SMPRT.IsNewBSWSequence = false;
                }
                SMPRT.m_SnapMode = snap;
                SMMain.r_IsWith5SFeature = false;
                Assert.Equal("03P", good.Substring(0, 3));
                Assert.Equal("03H", chip.Substring(0, 3));
                Assert.Equal("03H", newSequence.Substring(0, 3));
            }
        }

        [Fact]
        public void OfflineInspectionButtonInspectsTheLoadedImage()
        {
            using (var host = Start())
            {
                SurfaceRecipe();
                SMPRT.Is5SDualMove = false;
                host.Call("LoadImage", host.MakeImage("chip", (g, d) => g.FillRectangle(Pocket, d.Left, d.Top + 30, 12, 14)));
                host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                Assert.Equal("03H", host.Get<string>("m_strProductionMessage").Substring(0, 3));
                // The red chip box is drawn on the chip (12 x 14 px at the die's left edge), in the normal view and over the
                // unit's image in the chipping view.
                PointF c = host.VP.CrosshairPoint;
                foreach (string view in new[] { "DisplayNormalRdButton", "DisplayChippingRdButton" })
                {
                    host.Ui(() => host.Get<RadioButton>(view).Checked = true);
                    using (Bitmap shown = host.Shown())
                    {
                        foreach (var corner in new[] { new PointF(c.X - 60, c.Y - 10), new PointF(c.X - 48, c.Y + 4) })
                            Assert.True(HostedForm.ShownNear(shown, corner.X, corner.Y, p => p.R > 150 && p.G < 100 && p.B < 100), "no chip box at " + corner + " in " + view);
                        Assert.True(HostedForm.ShownNear(shown, c.X - 50, c.Y + 20, p => p.R > 150 && p.G > 150), "no die edge in " + view);
                    }
                }
                // The collet check on the same image: 120 x 80 px, measured against the die size plus 250 um. With
                // 5 um high pixels the collet is 400 um high and fails.
                host.VP.Calibration.PixelHeight_um = 5;
                SMMain.fDieWidth = SMMain.fDieHeight = 0;
                host.Call("ColletTSMI_Click", null, EventArgs.Empty);
                host.Call("FunctionTSDDB_ButtonClick", null, EventArgs.Empty);
                Assert.Contains("\tCollet Check Fail.Measured Size = 400.00um", File.ReadAllText(Path.Combine(host.Folder, "Log", "Status.log")));
            }
        }

        [Fact]
        public void RepeatabilityInspectsTheUnitAgainAndShowsTheCpk()
        {
            using (var host = Start())
            {
                SurfaceRecipe();
                host.Call("LoadImage", host.MakeImage("good"));
                // The operator answers the CPK message box with No.
                Assert.Contains("Repeatability Test", LearnSettingJobTests.Click(host, "RepeatabilityTSBtn_Click", "No"));
                var values = (System.Collections.IList)typeof(CPK).GetField("m_values", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host.Get<CPK>("m_CpkDieWidth"));
                Assert.Equal(33, values.Count);
                Assert.All(values.Cast<double>(), w => Assert.Equal(120, w));
            }
        }

        [Fact]
        public void YieldCountersFollowTheUnitAndManualPassAndAreKeptAcrossARestart()
        {
            string folder;
            using (var host = Start())
            {
                SurfaceRecipe();
                SMMain.IsHandlerProduction = SMMain.IsProductionMode = true;
                int pass = SMPRT.PassCounter, chip = SMPRT.RedZoneChipCounter;
                Inspect(host, host.MakeImage("chip", (g, d) => g.FillRectangle(Pocket, d.Left, d.Top + 30, 12, 14)));
                Assert.Equal(chip + 1, SMPRT.RedZoneChipCounter);
                SMPRT.m_bIsManualPASS = true;
                for (int i = 0; i < 200 && SMPRT.m_bIsManualPASS; i++) Thread.Sleep(10);
                Assert.Equal(pass + 1, SMPRT.PassCounter);
                SMMain.IsHandlerProduction = SMMain.IsProductionMode = false;
                // Each saved image is counted under its category (pass 0, red zone chip 5) and the counts are kept.
                Thread.Sleep(300);
                folder = host.Folder;
            }
            using (var host = new HostedForm(folder, () => SMPRT.m_FOVMode = FOVMode.FOV_25))
            {
                int[] images = host.Get<int[]>("m_ImageSaveCounters");
                Assert.Equal(new[] { 1, 1 }, new[] { images[0], images[5] });
            }
        }

        [Fact]
        public void NonSquarePixelsScaleThePocketAndDieByTheirOwnAxis()
        {
            using (var host = Start())
            using (TcpClient handler = Connect(host))
            {
                SurfaceRecipe();
                SMPRT.IsCheckPUHOffset = true;
                host.VP.Calibration.PixelWidth_um = 2;
                host.VP.Calibration.PixelHeight_um = 5;
                host.Call("LoadImage", host.MakeImage("offset", null, 48, 48));
                SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                // The pocket is found 48 px right and down of the crosshair, to within the stand-in's sampling of 16 px.
                string result = ReadResult(handler);
                Assert.Equal("03PN", result.Substring(0, 4));
                Assert.InRange(int.Parse(result.Substring(4, 5)), 2 * 40, 2 * 56);
                Assert.InRange(int.Parse(result.Substring(10, 5)), 5 * 40, 5 * 56);
                // The die itself, 120 x 80 px.
                Assert.Equal(new[] { 240f, 400f }, new[] { SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength });
            }
        }

        [Fact]
        public void FiveSOffsetScalesYByThePixelHeight()
        {
            using (var host = Start())
            {
                SurfaceRecipe();
                SMMain.r_IsWith5SFeature = true;
                SMMain.r_IsWith5SSurfaceInspection = false;
                host.VP.Calibration.PixelWidth_um = 2;
                host.VP.Calibration.PixelHeight_um = 5;
                SMPRT2.fCurrentDieOffsetX_pixel = 10;
                SMPRT2.fCurrentDieOffsetY_pixel = 20;
                SMPRT2.fCurrentDieWidth_pixel = 100;
                SMPRT2.fCurrentDieLength_pixel = 80;
                host.Call("EntryMethod");
                Assert.Equal(new[] { 20f, 100f, 200f, 400f }, new[] { SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY, SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength });
                SMMain.r_IsWith5SFeature = false;
            }
        }
    }
}
