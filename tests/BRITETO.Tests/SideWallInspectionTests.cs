using System.Drawing;
using BRITETO;
using Euresys.Open_eVision_2_8;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    public class SideWallInspectionTests
    {
        // The bottom-left image shows the left (1) and bottom (4) walls of the die, the top-right
        // image the top (2) and right (3) walls: bright faces on a dark pocket.
        private static readonly Rectangle[] Wall =
        {
            Rectangle.Empty,
            new Rectangle(40, 50, 50, 120),   // left, in the bottom-left image
            new Rectangle(40, 80, 120, 50),   // top, in the top-right image
            new Rectangle(240, 50, 50, 120),  // right, in the top-right image
            new Rectangle(220, 80, 120, 50),  // bottom, in the bottom-left image
        };

        private static EImageBW8 Draw(int first, int second, Rectangle chip)
        {
            using (var bmp = new Bitmap(400, 220))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    g.FillRectangle(Brushes.White, Wall[first]);
                    g.FillRectangle(Brushes.White, Wall[second]);
                    g.FillRectangle(new SolidBrush(Color.FromArgb(30, 30, 30)), chip);
                }
                string path = System.IO.Path.GetTempFileName() + ".bmp";
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                var image = new EImageBW8();
                image.Load(path);
                System.IO.File.Delete(path);
                return image;
            }
        }

        [Fact]
        public void SideInspectionFindsTheChipOnTheLeftWallOnly()
        {
            // The recipe, as the learning step leaves it: one template whose matchers learnt each
            // wall from a good die, and whose rectangle gauges hold the wall sizes.
            EImageBW8 goodBL = Draw(1, 4, Rectangle.Empty), goodTR = Draw(2, 3, Rectangle.Empty);
            SMPRT.TemplateNo = 0;
            SMPRT.TemplateCount = 1;
            TemplateInfo template = SMPRT.Template[0];
            template.IsTemplateSelect = true;
            template.IsBlackSWChip = true;
            for (int side = 1; side <= 4; side++)
            {
                var roi = new EROIBW8();
                Rectangle r = Rectangle.Inflate(Wall[side], 10, 10);
                roi.Attach(side == 1 || side == 4 ? goodBL : goodTR, r.X, r.Y, r.Width, r.Height);
                template.FSPatternMatcher[side].LearnPattern(roi);
                template.FSRectGauge[side].SetSize(Wall[side].Width, Wall[side].Height);
            }
            SMMain.r_IsWith5SFeature = true;
            SMPRT.IsCheckSideWallChip = true;
            SMPRT.IsHandlerGoCenter = true;
            SMPRT.m_SnapMode = SnapMode.VerticalTopLeft;
            SMPRT.Is5SDualMove = true;
            SMPRT.ProductionMode = eProductionMode.With5S;
            SMPRT.IsEnableSideWallBumpSide = true;
            SMPRT.BumpSideCoverage = 1;
            SMPRT.BumpSideWidthCoverage = 1000;
            SMPRT.IsCheckSWChipArea = true;
            for (int side = 1; side <= 4; side++)
            {
                Rectangle r = Rectangle.Inflate(Wall[side], 30, 30);
                SMPRT.r_SearchROIPadArray[side, 0] = r.X.ToString();
                SMPRT.r_SearchROIPadArray[side, 1] = r.Y.ToString();
                SMPRT.r_SearchROIPadArray[side, 2] = r.Width.ToString();
                SMPRT.r_SearchROIPadArray[side, 3] = r.Height.ToString();
            }

            // A dark notch on the outer edge of the left wall.
            EImageBW8 bottomLeft = Draw(1, 4, new Rectangle(40, 100, 8, 12)), topRight = Draw(2, 3, Rectangle.Empty);

            // The sequence of PRTForm.ProductionSideWall.
            var algo = new SideWallAlgorithm();
            algo.SetSideWallImage(topRight, bottomLeft);
            algo.SetSWLeftChipThreshold(100);
            algo.SetSWTopChipThreshold(100);
            algo.SetSWRightChipThreshold(100);
            algo.SetSWBottomChipThreshold(100);
            algo.SetEnableAutothreshold(false);
            for (int side = 1; side <= 4; side++)
                algo.SetSearchROI(side, int.Parse(SMPRT.r_SearchROIPadArray[side, 0]), int.Parse(SMPRT.r_SearchROIPadArray[side, 1]),
                    int.Parse(SMPRT.r_SearchROIPadArray[side, 2]), int.Parse(SMPRT.r_SearchROIPadArray[side, 3]));
            algo.SetIsBlackSWChip(true);
            algo.SetCalibration(1);
            algo.Pri_SortTemplate();
            algo.FSPatternMatching(1, -10, 10, 0f, false, false, true);
            algo.DieSortSideWall();
            algo.SideInspection();

            DieInfo[] result = algo.GetSW_Result();
            Assert.InRange(result[1].SWChipArea, 80, 110);
            Assert.Single(SMPRT.alChipPositions[1]);
            for (int side = 2; side <= 4; side++)
            {
                Assert.Equal(0, result[side].SWChipArea);
                Assert.Empty(SMPRT.alChipPositions[side]);
            }
        }
    }
}
