// Stand-in for the vision program's model of the PRT vision: VisionProcess (images, ROIs, gauges, matchers and the
// located dies), Calibration (dot-grid pixel size), DieInfo (one located die) and TemplateInfo (one learnt
// package). Matching runs through the image library; the program's own surface and side inspection engines are
// not here and report no defect.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Euresys.Open_eVision_2_8;
using VisionCommon.BGA;
using VisionCommon.SubROI;

namespace VisionCommon
{
    public class VisionProcess
    {
        public Graphics AllVisionGraphics;
        public EImageBW8 bwAdhesive = new EImageBW8();
        public EImageBW8 bwCalibration = new EImageBW8();
        public EImageBW8 bwExtraMark = new EImageBW8();
        public EImageBW8 bwMain = new EImageBW8();
        public EImageBW8 bwMain2nd = new EImageBW8();
        public EImageBW8 bwMain5S = new EImageBW8();
        public EImageBW8 bwMain5SBL = new EImageBW8();
        public EImageBW8 bwMain5STR = new EImageBW8();
        public EImageBW8 bwRotated = new EImageBW8();
        public EImageBW8 bwRotated2nd = new EImageBW8();
        public EImageBW8 bwSideCrack = new EImageBW8();
        public Calibration Calibration = new Calibration();
        public ECircleGauge CalibrationCircleGauge1 = new ECircleGauge();
        public ECircleGauge CalibrationCircleGauge2 = new ECircleGauge();
        public EDragHandle CalibrationCircleGaugeHandle1;
        public EDragHandle CalibrationCircleGaugeHandle2;
        public EROIBW8 CalibrationSearchROI = new EROIBW8();
        public EDragHandle CalibrationSearchROIHandler;
        public int[] ChipAccumLength = new int[4];
        public Graphics ChipDebugGraphics;
        public int ChipDepthCount;
        public int ChipLengthCount;
        public int ChipOutThreshold;
        public float ChipPerc;
        public int ChipThreshold;
        public Graphics Contam2ndDebugGraphics;
        public Graphics ContamDebugGraphics;
        public Graphics CrackDebugGraphics;
        public float CrackLength;
        public int CrackThreshold;
        public PointF CrosshairPoint;
        // The crosshair's other names (the activity log reads them): the same point.
        public int CrosshairPointX { get { return Convert.ToInt32(CrosshairPoint.X); } }
        public int CrosshairPointY { get { return Convert.ToInt32(CrosshairPoint.Y); } }
        public EROIBW8 CrosshairROI = new EROIBW8();
        public EDragHandle CrossHairROIHandler;
        public DieInfo CurrentDieInfo = new DieInfo();
        public float EmptyOffsetX;
        public float EmptyOffsetY;
        public EROIBW8 FocusROI = new EROIBW8();
        public EDragHandle FocusROIHandler;
        public DieInfo[] FSDieInfo = Make.New<DieInfo>(5);
        public EPatternFinder[] FSPatternFinder = new EPatternFinder[5];
        public EMatcher[] FSPatternMatcher = new EMatcher[5];
        public ERectangleGauge[] FSRectGauge = Make.New<ERectangleGauge>(5);
        public EROIBW8[] FSSearchROI = Make.New<EROIBW8>(5);
        public EDragHandle[] FSSearchROIHandler = new EDragHandle[5];
        public PointF[,] GriddedPoints;
        public float InnerAverage;
        public int InnerX;
        public int InnerY;
        public int IntensityDifference;
        public int IntensityDifference2nd;
        public bool IsBlackChip;
        public bool IsBlackChipOut;
        public bool IsBlackSWChip;
        public bool IsBlackWhiteChip;
        public bool IsCheckChipAccum;
        public bool IsCheckChipArea;
        public bool IsCheckChipLength;
        public bool IsCheckChipWidth;
        public bool IsCheckContam;
        public bool IsCheckContam2nd;
        public bool IsCheckCrack;
        public bool IsCheckElongation;
        public bool IsCheckRedZoneChip;
        public bool IsCheckSideWallChip;
        public bool IsCheckSideWallCrack;
        public bool IsCheckSubROI;
        public bool IsCheckYellowZoneChip;
        public bool IsChipAnd;
        public bool[] IsFailCornerChip = new bool[4];
        public int LearnPatternHeight;
        public int LearnPatternWidth;
        public PointF[] m_RotatedCorners = new PointF[4];
        public List<MatcherFinderInfo> MatcherFinderInfo = new List<MatcherFinderInfo>();
        public int MinChipAccum;
        public int MinChipAccumComp;
        public int MinChipAccumDepth;
        public int MinChipArea;
        public int MinChipDepth;
        public int MinChipLength;
        public int MinRealChipArea;
        public int MinRealChipLength;
        public int MinRealChipWidth;
        public DieInfo NextDieInfo = new DieInfo();
        public PointF[] PitchEWorldShape;
        public SubROIs subROIs;
        public int SWBottomChipThreshold;
        public Graphics SWBottomGraphics;
        public Graphics SWChipBottomGraphics;
        public Graphics SWChipLeftGraphics;
        public Graphics SWChipRightGraphics;
        public Graphics SWChipTopGraphics;
        public Graphics SWCrackBottomGraphics;
        public Graphics SWCrackLeftGraphics;
        public Graphics SWCrackRightGraphics;
        public Graphics SWCrackTopGraphics;
        public int SWFilterSensitivity;
        public int SWFilterSize;
        public int SWLeftChipThreshold;
        public Graphics SWLeftGraphics;
        public int SWRightChipThreshold;
        public Graphics SWRightGraphics;
        public int SWTopChipThreshold;
        public Graphics SWTopGraphics;
        public EROIBW8 TrainROI = new EROIBW8();
        public EDragHandle TrainROIHandler;
        public int WhiteChipThreshold;
        public EROIBW8 ZoomROI = new EROIBW8();
        public EDragHandle ZoomROIHandler;

        /// <summary>The PRT vision's process, whose current image the program's setting windows work on.</summary>
        internal static VisionProcess PRT;

        public VisionProcess(VisionCode code, int imageWidth, int imageHeight)
        {
            if (code == VisionCode.PRT) PRT = this;
            foreach (EImageBW8 image in new[] { bwMain, bwMain2nd, bwMain5S, bwMain5SBL, bwMain5STR, bwCalibration, bwRotated, bwRotated2nd, bwAdhesive, bwExtraMark, bwSideCrack })
                image.SetSize(imageWidth, imageHeight);
            CrosshairPoint = new PointF(imageWidth / 2f, imageHeight / 2f);
        }

        /// <summary>Runs the learnt matchers of the first <paramref name="views"/> views in their search ROIs and keeps each best match.</summary>
        public void FSPatternMatching(int views, float minAngle, float maxAngle, float minScore, bool reserved1, bool reserved2, bool reserved3)
        {
            MatcherFinderInfo.Clear();
            for (int i = 0; i < views && i < FSPatternMatcher.Length; i++)
            {
                FSDieInfo[i].Clear();
                EMatcher matcher = FSPatternMatcher[i];
                if (matcher == null || !matcher.PatternLearnt || FSSearchROI[i].Parent == null) continue;
                matcher.MinAngle = minAngle;
                matcher.MaxAngle = maxAngle;
                matcher.Match(FSSearchROI[i]);
                if (matcher.NumPositions == 0) continue;
                for (uint p = 0; p < matcher.NumPositions; p++)
                {
                    EMatchPosition position = matcher.GetPosition(p);
                    if (position.Score < minScore) continue;
                    MatcherFinderInfo.Add(new MatcherFinderInfo { CenterPoint = new PointF(FSSearchROI[i].OrgX + position.CenterX, FSSearchROI[i].OrgY + position.CenterY), Width = matcher.PatternWidth, Height = matcher.PatternHeight, Angle = position.Angle, Score = position.Score });
                }
                EMatchPosition best = matcher.GetPosition(0);
                FSDieInfo[i].Center = new PointF(FSSearchROI[i].OrgX + best.CenterX, FSSearchROI[i].OrgY + best.CenterY);
                FSDieInfo[i].Angle = best.Angle;
                FSDieInfo[i].Score = best.Score;
                FSDieInfo[i].Size = new SizeF(matcher.PatternWidth * best.Scale, matcher.PatternHeight * best.Scale);
            }
        }

        /// <summary>The die used for inspection is the middle view's; a second match, if any, is the next die.</summary>
        public void DieSort()
        {
            CurrentDieInfo = FSDieInfo[0];
            NextDieInfo = new DieInfo();
            if (MatcherFinderInfo.Count >= 2)
            {
                NextDieInfo.Center = MatcherFinderInfo[1].CenterPoint;
                NextDieInfo.Angle = MatcherFinderInfo[1].Angle;
                NextDieInfo.Score = MatcherFinderInfo[1].Score;
                NextDieInfo.Size = CurrentDieInfo.Size;
            }
        }

        /// <summary>The program's surface inspection engine is not here: the die keeps no chip, crack or contamination.</summary>
        public void SurfaceInspection()
        {
            CurrentDieInfo.ChipInDepth = CurrentDieInfo.ChipInLength = 0;
            CurrentDieInfo.Contam = CurrentDieInfo.Crack = 0;
            ChipDepthCount = ChipLengthCount = 0;
        }

        /// <summary>The program's side inspection engine is not here: the side views keep no side-wall defect.</summary>
        public void SideInspection()
        {
            for (int i = 1; i < FSDieInfo.Length; i++)
                FSDieInfo[i].SWChipArea = FSDieInfo[i].SWChipLength = FSDieInfo[i].SWChipWidth = 0;
        }

        /// <summary>Looks for the empty pocket: the centre of the pixels above mid-grey of the image (halfway between its darkest and brightest).</summary>
        public bool CheckEmpty2()
        {
            RectangleF box;
            PointF centre;
            if (!BrightRegion(bwMain, out box, out centre)) return false;
            EmptyOffsetX = centre.X;
            EmptyOffsetY = centre.Y;
            return true;
        }

        /// <summary>Measures the collet: the extent of the pixels above mid-grey of the image, in pixels.</summary>
        public bool CheckColletSize()
        {
            RectangleF box;
            PointF centre;
            if (!BrightRegion(bwMain, out box, out centre)) return false;
            SMPRT.fColletMeasuredWidth = box.Width;
            SMPRT.fColletMeasuredHeight = box.Height;
            return true;
        }

        private static bool BrightRegion(EImageBW8 image, out RectangleF box, out PointF centre)
        {
            box = RectangleF.Empty;
            centre = PointF.Empty;
            if (image == null || image.IsVoid) return false;
            int step = Math.Max(1, Math.Max(image.Width, image.Height) / 256);
            int low = 255, high = 0;
            for (int y = 0; y < image.Height; y += step)
                for (int x = 0; x < image.Width; x += step)
                {
                    int value = image.GetPixel(x, y).Value;
                    low = Math.Min(low, value); high = Math.Max(high, value);
                }
            int middle = (low + high) / 2;
            int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
            double sx = 0, sy = 0; long bright = 0;
            for (int y = 0; y < image.Height; y += step)
                for (int x = 0; x < image.Width; x += step)
                {
                    if (image.GetPixel(x, y).Value <= middle) continue;
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x); minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                    sx += x; sy += y; bright++;
                }
            if (bright == 0) return false;
            box = RectangleF.FromLTRB(minX, minY, maxX + step, maxY + step);
            centre = new PointF((float)(sx / bright), (float)(sy / bright));
            return true;
        }

        public void ClearProcessedPoints()
        {
            Array.Clear(m_RotatedCorners, 0, m_RotatedCorners.Length);
            GriddedPoints = null;
        }

        /// <summary>Blank the synthesis (rotated) images at the size of the main image.</summary>
        public void ResetSynthesisImages()
        {
            bwRotated.SetSize(bwMain.Width, bwMain.Height);
            bwSideCrack.SetSize(bwMain.Width, bwMain.Height);
        }

        public void ResetSynthesis2ndImages()
        {
            bwRotated2nd.SetSize(bwMain2nd.Width, bwMain2nd.Height);
        }

        public void CalcRotatedMaxEdgeDepth(float depth) { }

        public void CalcRotatedPointGauge(float depth) { }

        /// <summary>The focus ROI: the middle quarter of the main image.</summary>
        public void SetFocusROI()
        {
            FocusROI.Attach(bwMain);
            FocusROI.SetPlacement(bwMain.Width * 3 / 8, bwMain.Height * 3 / 8, bwMain.Width / 4, bwMain.Height / 4);
        }

        /// <summary>The zoom ROI: the middle half of the main image.</summary>
        public void SetZoomROI()
        {
            ZoomROI.Attach(bwMain);
            ZoomROI.SetPlacement(bwMain.Width / 4, bwMain.Height / 4, bwMain.Width / 2, bwMain.Height / 2);
        }

        // The module's Graphics carry its display scale, so everything is drawn in image coordinates.
        public void Redraw(Graphics g)
        {
            bwMain.Draw(g);
            // The crosshair, as the module draws it over the main image: a line across the image each way.
            using (var pen = new Pen(Color.FromArgb(50, 50, 255)))
            {
                g.DrawLine(pen, 0, CrosshairPoint.Y, bwMain.Width, CrosshairPoint.Y);
                g.DrawLine(pen, CrosshairPoint.X, 0, CrosshairPoint.X, bwMain.Height);
            }
            DrawDies(g);
            // The ROIs being edited in setup mode: the zoom ROI, or the search ROIs.
            if (SMPRT.IsDrawZoomROI) ZoomROI.DrawFrame(g, new ERGBColor(255, 255, 0), true, 1f, 1f);
            if (SMMain.IsShowSearchROI) foreach (EROIBW8 roi in FSSearchROI) if (roi.Width > 0) roi.DrawFrame(g, new ERGBColor(0, 128, 255), true, 1f, 1f);
        }
        public void Redraw2nd(Graphics g) { bwMain2nd.Draw(g); }
        public void Redraw3rd(Graphics g) { bwMain5S.Draw(g); }
        public void Redraw5SBL(Graphics g) { bwMain5SBL.Draw(g); }
        public void Redraw5STR(Graphics g) { bwMain5STR.Draw(g); }
        public void RedrawCalib(Graphics g) { bwCalibration.Draw(g); }
        public void RedrawChipThreshold(Graphics g) { bwRotated.Draw(g); }
        public void RedrawMissingBump(Graphics g) { bwMain.Draw(g); }

        public void RedrawCircleGauge(Graphics g)
        {
            bwCalibration.Draw(g);
            CalibrationCircleGauge1.Measure(bwCalibration);
            CalibrationCircleGauge2.Measure(bwCalibration);
            CalibrationCircleGauge1.Draw(g, new ERGBColor(0, 255, 0), EDrawingMode.Actual);
            CalibrationCircleGauge2.Draw(g, new ERGBColor(0, 255, 0), EDrawingMode.Actual);
        }

        /// <summary>Marks the gridded (or else the calibration) dot centres with small crosses.</summary>
        public void RedrawPitch(Graphics g)
        {
            var points = new List<PointF>();
            if (GriddedPoints != null) foreach (PointF p in GriddedPoints) points.Add(p);
            else if (PitchEWorldShape != null) points.AddRange(PitchEWorldShape);
            using (var pen = new Pen(Color.Lime))
                foreach (PointF p in points)
                {
                    float x = p.X, y = p.Y;
                    g.DrawLine(pen, x - 3, y, x + 3, y);
                    g.DrawLine(pen, x, y - 3, x, y + 3);
                }
        }

        /// <summary>The debug views of the side walls show the rotated image at their own scale.</summary>
        public void RedrawDebug()
        {
            foreach (Graphics g in new[] { SWLeftGraphics, SWTopGraphics, SWRightGraphics, SWBottomGraphics, ChipDebugGraphics, CrackDebugGraphics, ContamDebugGraphics, Contam2ndDebugGraphics })
                if (g != null) bwRotated.Draw(g);
        }

        /// <summary>The all-vision overview draws the main image at the overview's scale.</summary>
        public void RedrawVision(float zoomX, float zoomY)
        {
            if (AllVisionGraphics != null) bwMain.Draw(AllVisionGraphics, zoomX, zoomY);
        }

        private void DrawDies(Graphics g)
        {
            using (var pen = new Pen(Color.Lime))
                foreach (DieInfo die in FSDieInfo)
                    if (die.Score > 0)
                        g.DrawRectangle(pen, (die.Center.X - die.Size.Width / 2), (die.Center.Y - die.Size.Height / 2), die.Size.Width, die.Size.Height);
        }

    }

    public class DieInfo
    {
        public float Angle;
        public float BackSWChipArea;
        public float BackSWChipLength;
        public float BackSWChipWidth;
        public PointF Center;
        public float ChipInDepth;
        public float ChipInLength;
        public float Contam;
        public float Contam2nd;
        public float ContamLength;
        public float ContamLength2nd;
        public float ContamWidth;
        public float ContamWidth2nd;
        public float ContamX;
        public float ContamY;
        public PointF[] Corners = new PointF[4];
        public float Crack;
        public float CrackDepth;
        public float CrackLength;
        public List<EROIBW8> FailedSubROI;
        public bool IsChipInFail;
        public bool IsChipOutFail;
        public bool IsEdgeFail;
        public bool IsEmpty;
        public bool IsSubROIPass;
        public float Score;
        public SizeF Size;
        public DataTable SubROIResult;
        public float SWBackInnerLength;
        public float SWBumpInnerLength;
        public float SWChipArea;
        public float SWChipLength;
        public float SWChipWidth;
        public float SWCrackAxialLength;
        public float SWCrackAxialWidth;
        public float SWCrackLength;
        public float SWCrackWidth;

        public void Clear()
        {
            var blank = new DieInfo();
            foreach (var field in typeof(DieInfo).GetFields()) field.SetValue(this, field.GetValue(blank));
        }
    }

    public class TemplateInfo
    {
        public DPE_Pad BGA = new DPE_Pad();
        public int ChipInThreshold = 100;
        public int ChipOutThreshold = 100;
        public float Contam2ndValue;
        public float ContamLength2ndValue;
        public float ContamLengthValue;
        public float ContamValue;
        public float ContamWidth2ndValue;
        public float ContamWidthValue;
        public int CornerChipThreshold = 100;
        public int CrackThreshold = 100;
        public float CrackValue;
        public EPatternFinder[] FSPatternFinder = Make.New<EPatternFinder>(5);
        public EMatcher[] FSPatternMatcher = Make.New<EMatcher>(5);
        public ERectangleGauge[] FSRectGauge = Make.New<ERectangleGauge>(5);
        public float InnerAverage;
        public int InnerX;
        public int InnerY;
        public int IntensityDifference;
        public int IntensityDifference2nd;
        public bool IsBlackChip;
        public bool IsBlackChipOut;
        public bool IsBlackSWChip;
        public bool IsBlackWhiteChip;
        public bool IsEnableDontCare;
        public bool IsMicronSideWallAdvanceChipArea;
        public bool IsMicronSideWallAdvanceChipLength;
        public bool IsMicronSideWallAdvanceChipWidth;
        public bool IsMicronSideWallBackAdvanceChipArea;
        public bool IsMicronSideWallBackAdvanceChipLength;
        public bool IsMicronSideWallBackAdvanceChipWidth;
        public bool IsMicronSideWallBackChipAccum;
        public bool IsMicronSideWallBackChipArea;
        public bool IsMicronSideWallBackChipLength;
        public bool IsMicronSideWallBackChipWidth;
        public bool IsMicronSideWallChipAccum;
        public bool IsMicronSideWallChipArea;
        public bool IsMicronSideWallChipLength;
        public bool IsMicronSideWallChipWidth;
        public bool IsSWBackInnerLengthChipDepthUnit_um;
        public bool IsSWBackInnerLengthChipLengthUnit_um;
        public bool IsSWBackInnerlengthCompUnit_um;
        public bool IsSWBumpInnerLengthChipDepthUnit_um;
        public bool IsSWBumpInnerLengthChipLengthUnit_um;
        public bool IsSWBumpInnerlengthCompUnit_um;
        public bool IsTemplateExist;
        public bool IsTemplateSelect;
        public Image LearnImage;
        public int LearnPatternHeight;
        public int LearnPatternWidth;
        public int MinChipAccumCompValue;
        public int MinChipAccumDepthValue = 10;
        public int MinChipAccumValue = 10;
        public int MinChipAreaValue = 10;
        public int MinChipLengthValue = 10;
        public int MinChipWidthValue = 10;
        public float PixelSensitivity;
        public int SideWallAdvanceChipAccum;
        public float SideWallAdvanceChipArea;
        public int SideWallAdvanceChipAreaPerc;
        public float SideWallAdvanceChipLength;
        public int SideWallAdvanceChipLengthPerc;
        public float SideWallAdvanceChipWidth;
        public int SideWallAdvanceChipWidthPerc;
        public int SideWallBackAdvanceChipArea;
        public int SideWallBackAdvanceChipAreaPerc;
        public int SideWallBackAdvanceChipLength;
        public int SideWallBackAdvanceChipLengthPerc;
        public int SideWallBackAdvanceChipWidth;
        public int SideWallBackAdvanceChipWidthPerc;
        public int SideWallBackChipAccum;
        public int SideWallBackChipAccumPerc;
        public int SideWallBackChipArea;
        public int SideWallBackChipAreaPerc;
        public int SideWallBackChipLength;
        public int SideWallBackChipLengthPerc;
        public int SideWallBackChipWidth;
        public int SideWallBackChipWidthPerc;
        public int SideWallChipAccum;
        public int SideWallChipAccumPerc;
        public float SideWallChipArea;
        public int SideWallChipAreaPerc;
        public float SideWallChipLength;
        public int SideWallChipLengthPerc;
        public float SideWallChipWidth;
        public int SideWallChipWidthPerc;
        public float SideWallCrackBackSideValue;
        public float SideWallCrackLengthBackSideLeftRightValue;
        public float SideWallCrackLengthBackSideTopBtmValue;
        public float SideWallCrackLengthLeftRightValue;
        public float SideWallCrackLengthTopBtmValue;
        public float SideWallCrackLengthValue;
        public float SideWallCrackValue;
        public float SideWallCrackWidthValue;
        public SubROIs subROIs = new SubROIs();
        public int SWBackBottomChipThreshold;
        public int SWBackInnerLengthChipDepth;
        public int SWBackInnerLengthChipDepthPerc;
        public int SWBackInnerLengthChipLength;
        public int SWBackInnerLengthChipLengthPerc;
        public int SWBackInnerLengthCompPerc;
        public int SWBackInnerLengthCompValue;
        public int SWBackLeftChipThreshold;
        public int SWBackRightChipThreshold;
        public int SWBackTopChipThreshold;
        public int SWBottomChipThreshold = 100;
        public int SWBumpInnerLengthChipDepth;
        public int SWBumpInnerLengthChipDepthPerc;
        public int SWBumpInnerLengthChipLength;
        public int SWBumpInnerLengthChipLengthPerc;
        public int SWBumpInnerLengthCompPerc;
        public int SWBumpInnerLengthCompValue;
        public int SWChipThreshold;
        public int SWFilterSensitivity = 70;
        public int SWFilterSize = 250;
        public int SWLeftChipThreshold = 100;
        public int SWRightChipThreshold = 100;
        public int SWTopChipThreshold = 100;
        public int WhiteChipInThreshold;

        private static void Require(string path)
        {
            if (!File.Exists(IniFile.Local(path))) throw new EException("Missing file: " + path);
        }

        private static EMatcher LoadMatcher(string path)
        {
            Require(path);
            var matcher = new EMatcher();
            matcher.Load(path);
            return matcher;
        }

        private static ERectangleGauge LoadGauge(string path)
        {
            Require(path);
            var gauge = new ERectangleGauge();
            new IniFile(path).ReadFields("Gauge", typeof(ERectangleGauge), gauge);
            return gauge;
        }

        // Views: 0 middle, 1 left, 2 up, 3 right, 4 down.
        public void LoadTemplateMatcherMiddle(string path) { FSPatternMatcher[0] = LoadMatcher(path); }
        public void LoadTemplateMatcherLeft(string path) { FSPatternMatcher[1] = LoadMatcher(path); }
        public void LoadTemplateMatcherUp(string path) { FSPatternMatcher[2] = LoadMatcher(path); }
        public void LoadTemplateMatcherRight(string path) { FSPatternMatcher[3] = LoadMatcher(path); }
        public void LoadTemplateMatcherDown(string path) { FSPatternMatcher[4] = LoadMatcher(path); }
        public void LoadRectGaugeMiddle(string path) { FSRectGauge[0] = LoadGauge(path); }
        public void LoadRectGaugeLeft(string path) { FSRectGauge[1] = LoadGauge(path); }
        public void LoadRectGaugeUp(string path) { FSRectGauge[2] = LoadGauge(path); }
        public void LoadRectGaugeRight(string path) { FSRectGauge[3] = LoadGauge(path); }
        public void LoadRectGaugeDown(string path) { FSRectGauge[4] = LoadGauge(path); }

        public void LoadTemplateFinderMiddle(string path)
        {
            Require(path);
            FSPatternFinder[0].Load(path);
        }

        public void LoadPatternFinder(string path) { LoadTemplateFinderMiddle(path); }

        /// <summary>The learn image shown for the template; the flag asks for a copy kept apart from the file.</summary>
        public void LoadLearnImage(string path, bool keepFileOpen)
        {
            Require(path);
            using (var image = Image.FromFile(Path.GetFullPath(path))) LearnImage = new Bitmap(image);
        }

        public void LoadSubROI(EImageBW8 image, string folder) { subROIs.Load(image, folder); }

        public void LoadBGA(string path) { Require(path); BGA.Load(path); }

        public void LoadCommonBGAInsp(string path) { Require(path); BGA.LoadBGASetting(path); }
    }

    /// <summary>Pixel size from a grid of dots of known pitch (millimetres) seen in the calibration image.</summary>
    public class Calibration
    {
        public double BiggestArea;
        public EROIBW8 DotROI;
        public PointF[] EEWorldShape;
        public float PixelHeight_um = 1f;
        public float PixelWidth_um = 1f;
        public EROIBW8 SearchROI;

        private double m_pitchX = 1, m_pitchY = 1;
        private int m_minArea = 1, m_maxArea = int.MaxValue;
        private EImageBW8 m_image;

        public void SetGridPitchX(double pitch_mm) { m_pitchX = pitch_mm; }
        public void SetGridPitchY(double pitch_mm) { m_pitchY = pitch_mm; }
        public void SetMinArea(int area) { m_minArea = area; }
        public void SetMaxArea(int area) { m_maxArea = area; }
        public void SetImage(EImageBW8 image) { m_image = image; }

        /// <summary>The dark blobs in the search ROI (or the whole image): area and centre of each.</summary>
        private List<KeyValuePair<int, PointF>> Dots()
        {
            var dots = new List<KeyValuePair<int, PointF>>();
            if (m_image == null || m_image.IsVoid) return dots;
            EROIBW8 roi = SearchROI != null && SearchROI.Parent != null ? SearchROI : m_image;
            int ox = roi == m_image ? 0 : roi.OrgX, oy = roi == m_image ? 0 : roi.OrgY;
            var coded = new ECodedImage { WhiteClass = 0, BlackClass = 1, Connexity = EConnexity.Connexity4 };
            coded.BuildObjects(roi);
            for (EListItem dot = coded.FirstObjPtr; dot != null; dot = coded.GetNextObjPtr(dot))
            {
                float area = 0, x = 0, y = 0;
                coded.GetObjectFeature(ELegacyFeature.EArea, dot, ref area);
                coded.GetObjectFeature(ELegacyFeature.EXBarycenter, dot, ref x);
                coded.GetObjectFeature(ELegacyFeature.EYBarycenter, dot, ref y);
                dots.Add(new KeyValuePair<int, PointF>((int)area, new PointF(ox + x, oy + y)));
            }
            return dots;
        }

        public void FindBiggestDotArea()
        {
            BiggestArea = 0;
            foreach (var dot in Dots()) BiggestArea = Math.Max(BiggestArea, dot.Key);
        }

        /// <summary>The centres of the dots whose area lies within the set limits.</summary>
        public PointF[] CalVerification()
        {
            var centres = new List<PointF>();
            foreach (var dot in Dots())
                if (dot.Key >= m_minArea && dot.Key <= m_maxArea) centres.Add(dot.Value);
            return centres.ToArray();
        }

        /// <summary>Pixel size = pitch / mean neighbour spacing along X and along Y; needs four dots.</summary>
        public bool Calibrate()
        {
            PointF[] dots = CalVerification();
            if (dots.Length < 4) return false;
            double dx = 0, dy = 0; int nx = 0, ny = 0;
            foreach (PointF a in dots)
            {
                double bestX = double.MaxValue, bestY = double.MaxValue;
                foreach (PointF b in dots)
                {
                    float ddx = Math.Abs(b.X - a.X), ddy = Math.Abs(b.Y - a.Y);
                    if (ddx > 0 && ddy < ddx / 2) bestX = Math.Min(bestX, ddx);
                    if (ddy > 0 && ddx < ddy / 2) bestY = Math.Min(bestY, ddy);
                }
                if (bestX < double.MaxValue) { dx += bestX; nx++; }
                if (bestY < double.MaxValue) { dy += bestY; ny++; }
            }
            if (nx == 0 || ny == 0) return false;
            PixelWidth_um = (float)(m_pitchX * 1000 / (dx / nx));
            PixelHeight_um = (float)(m_pitchY * 1000 / (dy / ny));
            EEWorldShape = dots;
            return true;
        }

        public void SaveCalibParameter(string path)
        {
            var ini = new IniFile(path);
            ini.Section("Calibration")["PixelWidth_um"] = PixelWidth_um.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ini.Section("Calibration")["PixelHeight_um"] = PixelHeight_um.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ini.Save();
        }

        public void LoadCalibration(string path)
        {
            var ini = new IniFile(path);
            if (ini.Get("Calibration", "PixelWidth_um") == null) throw new FileNotFoundException("No calibration file", path);
            PixelWidth_um = float.Parse(ini.Get("Calibration", "PixelWidth_um"), System.Globalization.CultureInfo.InvariantCulture);
            PixelHeight_um = float.Parse(ini.Get("Calibration", "PixelHeight_um"), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
