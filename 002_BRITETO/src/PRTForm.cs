/*
 * Sets up the PRT vision form that drives one camera, its lens motor and its lighting for surface,
 * bump and side-wall ("5S") inspection. All of the setup work happens in the constructor, and only
 * when SMMain.IsPRTVisionON is set. It runs in a fixed order: motor controller, camera detection,
 * flip and field of view, display scale, the VisionProcess sized to the image, registry values and
 * ROIs, production mode, IO and lights, a first grab, search ROIs, templates, image counters, and
 * finally the worker threads and setting controls. Most fields are public settings shared with the
 * rest of the partial class, grouped by capture mode. An early return or an exception stops the
 * sequence, and every later step is then left undone.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Euresys.Open_eVision_2_8;
using Common;
using VisionCommon;
using VisionCommon.Interface;
using SRMControl;
using Microsoft.VisualBasic.FileIO;
using SideWallComponent;
using SideWallComponent.Component;
using Navitar;

namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, IVisionModule
    {
        #region Global declaration
        /// <summary>
        /// Exposes the form's redraw graphics object, m_gRedraw, read-only.
        /// </summary>
        public Graphics GRedraw
        {
            get { return m_gRedraw; }
        }

        /// <summary>
        /// Reads through m_VPPRT, which the constructor creates only after the image width and
        /// length are known to be positive.
        /// </summary>
        public EImageBW8 bwMain
        {
            get { return m_VPPRT.bwMain; }
        }

        /// <summary>
        /// Read-only view of m_IsLive; the backing field is public too and can be written directly.
        /// </summary>
        public bool IsLive
        {
            get { return m_IsLive; }
        }

        /// <summary>
        /// Read-only view of m_IsGrabLinkLive, which is public and can also be set directly.
        /// </summary>
        public bool IsGrablinkLive
        {
            get { return m_IsGrabLinkLive; }
        }

        /// <summary>
        /// Created with the form, so it exists even when PRT vision is off.
        /// </summary>
        public MitsLib m_MitsLib = new MitsLib();

        #region Production Thread
        private int nTimer = 0;
        #endregion

        #region Side Wall Algo
        /// <summary>
        /// Starts null, unlike m_swAlgorithm further down, which is created when the form is
        /// constructed.
        /// </summary>
        SideWallAlgorithm m_SideWallAlgo = null;
        #endregion

        #region Dual Move Thread
        private int nTimer2 = 0;
        #endregion

        #region Thread Method
        /// <summary>
        /// IsStart* and IsComplete* come in pairs for the surface, bump and 5S checks; each starts
        /// false.
        /// </summary>
        public bool IsUsingThread = false;
        public bool IsStartCheckSurface = false;
        public bool IsStartCheckBump = false;
        public bool IsStartCheck5S = false;
        public bool IsCompleteCheckSurface = false;
        public bool IsCompleteCheckBump = false;
        public bool IsCompleteCheck5S = false;
        #endregion Thread Method

        #region Itemplate Declaration
        public HiPerfTimer m_hptThread = new HiPerfTimer();
        string m_strResultToProvide = string.Empty;
        bool bIsStartProcess = false;
        /// <summary>
        /// Starts true, so the vision thread counts as ready before any processing has run.
        /// </summary>
        public bool bIsVisionThreadReady = true;
        #endregion

        #region Display Declaration Start
        /// <summary>
        /// Display selection flags; the first image is shown by default and every other view is
        /// off.
        /// </summary>
        public bool IsShow1stImage = true;
        public bool IsShowBumpImage = false;
        public bool IsShow5SImage = false;
        public bool IsShow5SBL = false;
        public bool IsShow5STR = false;
        //Warning Image
        public bool IsShowChippingImage = false;
        public bool IsEnterCameraPage = false;

        /// <summary>
        /// Plus/minus request pairs, one pair per adjustable quantity (shutter, gain, CL, RL, zoom,
        /// focus, CB gain and offset, BL1-4, and each ABL side); all start false.
        /// </summary>
        public bool IsPlusShutter = false;
        public bool IsMinusShutter = false;
        public bool IsPlusGain = false;
        public bool IsMinusGain = false;
        public bool IsPlusCL = false;
        public bool IsMinusCL = false;
        public bool IsPlusRL = false;
        public bool IsMinusRL = false;
        public bool IsPlusZoom = false;
        public bool IsMinusZoom = false;
        public bool IsPlusFocus = false;
        public bool IsMinusFocus = false;
        public bool IsPlusCBGain = false;
        public bool IsMinusCBGain = false;
        public bool IsPlusCBOffset = false;
        public bool IsMinusCBOffset = false;
        /// <summary>
        /// Reference and speed values both start at 1.
        /// </summary>
        public int nReferenceValue = 1;
        public int nSpeedValue = 1;
        public bool IsMinusBL1 = false;
        public bool IsMinusBL2 = false;
        public bool IsMinusBL3 = false;
        public bool IsMinusBL4 = false;
        public bool IsPlusBL1 = false;
        public bool IsPlusBL2 = false;
        public bool IsPlusBL3 = false;
        public bool IsPlusBL4 = false;
        public bool IsMinusABLTop = false;
        public bool IsMinusABLRight = false;
        public bool IsMinusABLBottom = false;
        public bool IsMinusABLLeft = false;
        public bool IsPlusABLTop = false;
        public bool IsPlusABLRight = false;
        public bool IsPlusABLBottom = false;
        public bool IsPlusABLLeft = false;

        #region Calibrated Pitch Grid
        /// <summary>
        /// Calibrated pitch grid: pitch in X and Y, a vertical angle and an origin point, all zero
        /// by default.
        /// </summary>
        public float PitchX = 0;
        public float PitchY = 0;
        public float VerAngle = 0;
        public PointF OriPoint = new PointF();
        /// <summary>
        /// Null until a grid of points is built; the grid overlay starts hidden.
        /// </summary>
        private PointF[,] m_BuildedPoints = null;
        private bool m_IsShowCalPitchGrid = false;
        #endregion
        #endregion Display Declaration End

        #region 2nd Pad Declaration
        /// <summary>
        /// ROIs and found-pattern arrays for the second pad and empty-pocket search; none are
        /// created here.
        /// </summary>
        private EROIBW8 m_FSRotatedROI;
        private EROIBW8 m_FSRotated2ndROI;
        private EROIBW8 m_RotatedEmptyInspROI;
        private EFoundPattern[] m_2ndFoundPattern;
        private EFoundPattern[] m_EmptyFoundPattern;
        #endregion

        #region 2nd Pad Template Declaration
        /// <summary>
        /// Channel gain and offset start at 0.
        /// </summary>
        private int m_nChannelGain = 0;
        private int m_nChannelOffset = 0;
        private bool m_IsPreviousPUHOffset = false;
        #endregion

        #region Surface Inspection (FS)
        /// <summary>
        /// Auto-property whose default is false.
        /// </summary>
        public bool IsSwap2ndImage
        {
            get;
            set;
        }
        #endregion

        #region Output File Format
        public StringBuilder SBGeneral = new StringBuilder();
        #endregion

        #region Zoom
        /// <summary>
        /// A factor of 1 means the display is not scaled.
        /// </summary>
        private float fZoomPlus = 1.0f;
        private float m_DisplayZoomScale = 1f;
        #endregion

        #region Global Object
        /// <summary>
        /// Default picture-box size of 580 by 580, the same figure used as the default of
        /// m_nCameraResolution.
        /// </summary>
        private Size m_DefaultPBSize = new Size(580, 580);
        private Point m_ptOriginal = new Point(0, 0);
        #endregion

        #region Crack width calculation
        /// <summary>
        /// Working values for the crack-width calculation: origin, size, a temporary point and
        /// width/height ratios.
        /// </summary>
        private float fCrackValue = 0;

        private Int32 nTempOrgX;
        private Int32 nTempOrgY;

        private Int32 nTempWidth;
        private Int32 nTempHeight;


        private PointF pfTemp = new PointF();

        private float WidthRatio = 0;
        private float HeightRatio = 0;

        private Int32 m_nSettingCrackThreshold = 0;
        #endregion

        #region TemplatePad
        /// <summary>
        /// Holds 75 slots; each element stays null until a pattern search fills it.
        /// </summary>
        public EFoundPattern[] m_FoundPattern = new EFoundPattern[75];

        private Point m_ClickPoint = new Point();

        /// <summary>
        /// Refresh request flags for the template, empty pocket and collet; all start false.
        /// </summary>
        public bool IsRefreshTemplate = false;

        public bool IsRefreshEmptyPocket = false;

        public bool IsRefreshCollet = false;

        /// <summary>
        /// Starts true, so the entry method counts as ready before any snap has run.
        /// </summary>
        public bool IsEntryMethodReady = true;

        private float MaxScore = 0;
        #endregion

        #region Misc. Control
        private Pen m_PenOSM = new Pen(Color.BlueViolet);
        private Pen m_PenTrain = new Pen(Color.Red);
        #endregion

        #region Server
        /// <summary>
        /// Socket server object created with the form; the constructor later configures it through
        /// SetWinsocProtocol("9003").
        /// </summary>
        public VisionCommon.SynServerComm m_WinsockServer = new VisionCommon.SynServerComm();
        #endregion

        #region Calibration
        /// <summary>
        /// Matcher and mouse-drag state used for calibration; m_Learn and the drag flag start
        /// false.
        /// </summary>
        private EMatcher m_EmptyMatcher = new EMatcher();

        private bool m_isDrag = false;
        private Point m_endPoint = new Point();
        private Point m_startPoint = new Point();

        private bool m_Learn = false;
        private Rectangle m_Rectangle = new Rectangle();
        #endregion

        #region 5S Algorithm
        #region Linegauge Tool
        /// <summary>
        /// Loaded from SMPRT.fSettingMaxEdgeDepth near the end of the constructor.
        /// </summary>
        private float m_fSettingMaxEdgeDepth = 0;
        public bool IsShowMaxEdgeDepth = false;
        #endregion
        #endregion 5S Algorithm

        #region PRT 5S
        /// <summary>
        /// Drawing resources for the 5S line gauge, crosshair and errors; the inner length and
        /// depth both default to 50.
        /// </summary>
        Pen m_PenLinegauge = new Pen(Color.LightGreen, 2f);
        ERGBColor m_PenLinegauge1 = new ERGBColor(0, 1, 0);
        Pen m_PenCrossHair = new Pen(Color.FromArgb(50, 50, 255));
        EROIBW8 m_CrosshairROI = new EROIBW8();
        Pen m_PenError = new Pen(Color.Red, 1);
        int m_inner_length = 50;
        int m_inner_length_depth = 50;
        string msg;

        /// <summary>
        /// Coded images for side-wall chip blobs, one for the bump side and one for the back side.
        /// </summary>
        public ECodedImage m_SWChipBlob = new ECodedImage();
        public ECodedImage m_SWChipBlob_backside = new ECodedImage();

        /// <summary>
        /// An AutoResetEvent starts unsignaled, and each Set releases a single waiting thread
        /// before the event resets itself.
        /// </summary>
        AutoResetEvent m_entryMehtod_event = new AutoResetEvent(false);
        /// <summary>
        /// Null until StartResultThread runs near the end of the constructor.
        /// </summary>
        public Thread ResultThread = null;

        #region File Export
        public StringBuilder m_sbProductionMsg = new StringBuilder();
        /// <summary>
        /// Sized by ImageSaveTotalIndex; the constructor either zeroes it or fills it from the
        /// registry counters.
        /// </summary>
        public int[] m_ImageSaveCounters = new int[ImageSaveTotalIndex];
        public string CombineImageCounter = string.Empty;
        /// <summary>
        /// Set by the constructor when the stored counter count does not match ImageSaveTotalIndex
        /// and the counters are reset.
        /// </summary>
        public bool IsUpdateImageCounterRegistry = false;
        #endregion File Export

        #region Manual Offset
        /// <summary>
        /// Manual offset direction and value strings for the unit and for the empty pocket; all
        /// start empty.
        /// </summary>
        public string m_strDirX = "";
        public string m_strDirY = "";
        public string m_strX = "";
        public string m_strY = "";
        public string m_strEmptyOffsetDirX = "";
        public string m_strEmptyOffsetDirY = "";
        public string m_strEmptyOffsetX = "";
        public string m_strEmptyOffsetY = "";
        public StringBuilder m_sbStatus = new StringBuilder();
        public string m_strStatus = "";
        #endregion

        /// <summary>
        /// Live-view flags, one per view; all start false while the grab button starts enabled.
        /// </summary>
        public bool m_IsLive = false;
        public bool m_IsLive5S = false;
        public bool m_IsLive5SBL = false;
        public bool m_IsLive5STR = false;
        public bool m_IsEnableGrabBtn = true;
        public int m_nLearning = 0;
        public bool m_IsDrawingUI = false;
        public bool m_IsUpdateProcess = false;

        #region SettingContainer
        /// <summary>
        /// Settings container holding offsets, scores, crack, chip, contamination and coverage
        /// limits, all zero by default.
        /// </summary>
        public float m_fOffsetX = 0f;
        public float m_fOffsetY = 0f;
        public float m_fSettingEmpty = 0f;
        public float m_fSettingAngle = 0f;
        public float m_fSettingAngleShift = 0f;

        public float m_fSettingScore = 0f;
        public float m_fSettingSWScore = 0f;
        public float m_fSettingCrack = 0f;
        public float m_fSettingCrackCompensation = 0f;

        public float m_fSettingSideWallCrackWidth = 0f;
        public float m_fSettingSideWallCrackLength = 0f;
        public float m_fSettingSideWallCrackLengthTopBtm = 0f;
        public float m_fSettingSideWallCrackLengthLeftRight = 0f;
        public float m_fSettingSideWallCrack = 0f;

        public float m_fSettingSideWallChipArea = 0f;
        public float m_fSettingSideWallChipWidth = 0,
                     m_fSettingSideWallChipLength = 0;
        public int m_nSettingSideWallChipAccum = 0;

        public float m_fSettingLeftRightSideWallChipArea = 0f;
        public float m_fSettingLeftRightSideWallChipWidth = 0,
                     m_fSettingLeftRightSideWallChipLength = 0;
        public int m_nSettingLeftRightSideWallChipAccum = 0;

        public float m_fSettingUnitCoverage = 0;
        public float m_fSettingSideWallCrackBackSide = 0f;
        public float m_fSettingSideWallCrackLengthBackSideTopBtm = 0f;
        public float m_fSettingSideWallCrackLengthBackSideLeftRight = 0f;

        /// <summary>
        /// Side-wall filter defaults: size 250 and sensitivity 70.
        /// </summary>
        public int m_nSettingSWFilterSize = 250;
        public int m_nSettingSWFilterSensitivity = 70;

        public float m_fSettingBumpSideCoverage = 0, m_fSettingBackSideCoverage = 0;
        public float m_fSettingBumpSideWidthCoverage = 0, m_fSettingBackSideWidthCoverage = 0;
        public float m_fSettingBumpSideLengthTopBtmCoverage = 0, m_fSettingBackSideLengthTopBtmCoverage = 0;
        public float m_fSettingBumpSideLengthLeftRightCoverage = 0, m_fSettingBackSideLengthLeftRightCoverage = 0;
        public int m_fSettingBumpSideTolerance = 0, m_fSettingBackSideTolerance = 0;
        public int m_fSettingChipBumpSideTolerance = 0, m_fSettingChipBackSideTolerance = 0; 

        public float m_fSettingContam = 0;
        public float m_fSettingContamWidth = 0, m_fSettingContamLength = 0;
        public float m_fSettingContam2nd = 0;
        public float m_fSettingContamWidth2nd = 0, m_fSettingContamLength2nd = 0;
        public float m_fSettingChipOutCompensation = 0f;
        public float m_fSettingChipInCompensationLeft = 0f;
        public float m_fSettingChipInCompensationRight = 0f;
        public float m_fSettingChipInCompensationTop = 0f;
        public float m_fSettingChipInCompensationBtm = 0f;
        public float m_fSettingContamCompensation = 0f;

        public int m_nSettingConstantOffsetX = 0;
        public int m_nSettingConstantOffsetY = 0;

        public int m_nSettingThicknessDiff = 0;
        public int m_nSettingMinThickness = 0;
        public int m_nSettingMaxThickness = 0;
        public int m_nSettingThicknessPartitionNo = 0;
        public float m_fSettingTempUnitCoverage = 0;

        /// <summary>
        /// Lighting and camera settings come in sets. The unsuffixed set starts at zero. The
        /// Normal, 2nd, 5S, Collet, TR and BL sets start with shutter and gain at 1, SP/RL/LL and
        /// BL1-4 at 255, and the four ABL sides at 0.
        /// </summary>
        public int m_nSettingGain = 0;
        public int m_nSettingShutter = 0;
        public int m_PRTSPIntensity = 0;
        public int m_PRTRLIntensity = 0;
        public int m_PRTLLIntensity = 0;

        public int m_PRTBL1Intensity = 0;
        public int m_PRTBL2Intensity = 0;
        public int m_PRTBL3Intensity = 0;
        public int m_PRTBL4Intensity = 0;

        public int m_PRTABLTopIntensity = 0;
        public int m_PRTABLRightIntensity = 0;
        public int m_PRTABLBottomIntensity = 0;
        public int m_PRTABLLeftIntensity = 0;



        public int m_nSettingShutterNormal = 1;
        public int m_nSettingGainNormal = 1;
        public int m_PRTSPIntensityNormal = 255;
        public int m_PRTRLIntensityNormal = 255;
        public int m_PRTLLIntensityNormal = 255;

        public int m_PRTBL1IntensityNormal = 255;
        public int m_PRTBL2IntensityNormal = 255;
        public int m_PRTBL3IntensityNormal = 255;
        public int m_PRTBL4IntensityNormal = 255;

        public int m_PRTABLTopIntensityNormal = 0;
        public int m_PRTABLRightIntensityNormal = 0;
        public int m_PRTABLBottomIntensityNormal = 0;
        public int m_PRTABLLeftIntensityNormal = 0;

        public int m_nSettingGain2nd = 1;
        public int m_nSettingShutter2nd = 1;
        public int m_PRTSPIntensity2nd = 255;
        public int m_PRTRLIntensity2nd = 255;
        public int m_PRTLLIntensity2nd = 255;

        public int m_PRTBL1Intensity2nd = 255;
        public int m_PRTBL2Intensity2nd = 255;
        public int m_PRTBL3Intensity2nd = 255;
        public int m_PRTBL4Intensity2nd = 255;

        public int m_PRTABLTopIntensity2nd = 0;
        public int m_PRTABLRightIntensity2nd = 0;
        public int m_PRTABLBottomIntensity2nd = 0;
        public int m_PRTABLLeftIntensity2nd = 0;

        public int m_nSettingShutter5S = 1;
        public int m_nSettingGain5S = 1;
        public int m_PRTSPIntensity5S = 255;
        public int m_PRTRLIntensity5S = 255;
        public int m_PRTLLIntensity5S = 255;

        public int m_PRTBL1Intensity5S = 255;
        public int m_PRTBL2Intensity5S = 255;
        public int m_PRTBL3Intensity5S = 255;
        public int m_PRTBL4Intensity5S = 255;

        public int m_PRTABLTopIntensity5S = 0;
        public int m_PRTABLRightIntensity5S = 0;
        public int m_PRTABLBottomIntensity5S = 0;
        public int m_PRTABLLeftIntensity5S = 0;

        public int m_nSettingShutterCollet = 1;
        public int m_nSettingGainCollet = 1;
        public int m_PRTSPIntensityCollet = 255;
        public int m_PRTRLIntensityCollet = 255;
        public int m_PRTLLIntensityCollet = 255;

        public int m_PRTBL1IntensityCollet = 255;
        public int m_PRTBL2IntensityCollet = 255;
        public int m_PRTBL3IntensityCollet = 255;
        public int m_PRTBL4IntensityCollet = 255;

        public int m_PRTABLTopIntensityCollet = 0;
        public int m_PRTABLRightIntensityCollet = 0;
        public int m_PRTABLBottomIntensityCollet = 0;
        public int m_PRTABLLeftIntensityCollet = 0;

        public int m_nSettingShutterTR = 1;
        public int m_nSettingGainTR = 1;
        public int m_PRTSPIntensityTR = 255;
        public int m_PRTRLIntensityTR = 255;
        public int m_PRTLLIntensityTR = 255;

        public int m_PRTBL1IntensityTR = 255;
        public int m_PRTBL2IntensityTR = 255;
        public int m_PRTBL3IntensityTR = 255;
        public int m_PRTBL4IntensityTR = 255;

        public int m_PRTABLTopIntensityTR = 0;
        public int m_PRTABLRightIntensityTR = 0;
        public int m_PRTABLBottomIntensityTR = 0;
        public int m_PRTABLLeftIntensityTR = 0;

        public int m_nSettingShutterBL = 1;
        public int m_nSettingGainBL = 1;
        public int m_PRTSPIntensityBL = 255;
        public int m_PRTRLIntensityBL = 255;
        public int m_PRTLLIntensityBL = 255;

        public int m_PRTBL1IntensityBL = 255;
        public int m_PRTBL2IntensityBL = 255;
        public int m_PRTBL3IntensityBL = 255;
        public int m_PRTBL4IntensityBL = 255;

        public int m_PRTABLTopIntensityBL = 0;
        public int m_PRTABLRightIntensityBL = 0;
        public int m_PRTABLBottomIntensityBL = 0;
        public int m_PRTABLLeftIntensityBL = 0;



        /// <summary>
        /// Defaults to 580, the same as the side of m_DefaultPBSize.
        /// </summary>
        public int m_nCameraResolution = 580;

        public int m_nSettingIntensityDifferent = 0;

        public int m_nSettingIntensityDifferent2nd = 0;

        #region Image Processing
        /// <summary>
        /// Image-processing thresholds and tolerances, all zero until loaded.
        /// </summary>
        public float m_fSettingPixelSensitivity = 0f;
        public float m_fSettingDieSizeTolerance = 0f;
        public float m_fSettingMinDieSizeTolerance = 0f;
        public int m_nSettingChipThreshold = 0;
        public int m_nSettingCornerChipThreshold = 0;
        public int m_nSettingWhiteChipThreshold = 0;
        public int m_nSettingSWChipThreshold = 0;
        public int m_nSettingSWTopChipThreshold = 0;
        public int m_nSettingSWLeftChipThreshold = 0;
        public int m_nSettingSWRightChipThreshold = 0;
        public int m_nSettingSWBottomChipThreshold = 0;
        public int m_nSettingChipOutThreshold = 0;
        #endregion Image Processing

        #region Template Value
        public float m_fSettingTempEmpty = 0f;
        public float m_fSettingTempScore = 0f;
        public float m_fSettingTempSWScore = 0f;
        #endregion Template Value

        #region PMAlign
        /// <summary>
        /// Minimum chip area, depth, length and accumulation limits, all zero by default.
        /// </summary>
        public int m_SettingMinChipArea = 0;
        public int m_SettingMinChipDepth = 0;
        public int m_SettingMinChipLength = 0;
        public int m_SettingMinChipAccum = 0;
        public int m_SettingMinChipAccumDepth = 0;
        public int m_SettingMinChipAccumComp = 0;

        #region Data Analysis
        /// <summary>
        /// Min/max acceptance limits for area, diameter, pitch, width, length, height, offset and
        /// roundness.
        /// </summary>
        public float m_fSettingMinArea = 0f;
        public float m_fSettingMaxArea = 0f;
        public float m_fSettingMinDiameter = 0f;
        public float m_fSettingMaxDiameter = 0f;
        public float m_fSettingMinPitchX = 0f;
        public float m_fSettingMaxPitchX = 0f;
        public float m_fSettingMinPitchY = 0f;
        public float m_fSettingMaxPitchY = 0f;
        public float m_fSettingMinWidth = 0f;
        public float m_fSettingMaxWidth = 0f;
        public float m_fSettingMinLength = 0f;
        public float m_fSettingMaxLength = 0f;
        public float m_fSettingMaxOffset = 0f;
        public float m_fSettingMinRoundness = 0f;

        public float m_fSettingMinHeight = 0f;
        public float m_fSettingMaxHeight = 0f;
        public int m_nSettingCoplanarityScore = 0;
        #endregion Data Analysis
        #endregion PMAlign

        #region Site Measure
        /// <summary>
        /// Current site offset and size, kept both as separate floats and as PointF/SizeF.
        /// </summary>
        public float m_pfCurrOffsetX;
        public float m_pfCurrOffsetY;
        public PointF m_pfCurrOffset = PointF.Empty;

        public float m_sfCurrWidth;
        public float m_sfCurrHeight;
        public SizeF m_sfCurrSize = SizeF.Empty;
        #endregion

        #region Misc
        public int m_nEdgeWidth;
        public HiPerfTimer TempTimer = new HiPerfTimer();
        public HiPerfTimer m_hptSaveImg = new HiPerfTimer();
        public HiPerfTimer m_ProcessTimer = new HiPerfTimer();
        #endregion

        #region Pixel Intensity Related
        /// <summary>
        /// Pixel intensity statistics: an average plus low, medium and high counts.
        /// </summary>
        public float m_fCurrPixAverage = 0.0f;
        public int m_nCurrPixLowCount = 0;
        public int m_nCurrPixMediumCount = 0;
        public int m_nCurrPixHighCount = 0;
        #endregion

        #endregion Setting Container

        #region Registry access control
        /// <summary>
        /// Starts at user group 5.
        /// </summary>
        public int m_nUserGroup = 5;
        #endregion

        #region Results
        /// <summary>
        /// Handle starts as IntPtr.Zero and the missing-file name starts empty.
        /// </summary>
        public IntPtr findHandle = IntPtr.Zero;
        public string strMissingFile = string.Empty;

        HiPerfTimer m_hptTest = new HiPerfTimer();
        HiPerfTimer m_hptDetail = new HiPerfTimer();
        #endregion SettingContainer

        #region Misc
        /// <summary>
        /// Side-wall corner points, one list for each of the four sides.
        /// </summary>
        List<PointF> m_sw_left_corner_point_list = new List<PointF>();
        List<PointF> m_sw_top_corner_point_list = new List<PointF>();
        List<PointF> m_sw_right_corner_point_list = new List<PointF>();
        List<PointF> m_sw_bottom_corner_point_list = new List<PointF>();
        #endregion

        #region BGA
        VisionCommon.BGA.DPE_Pad m_BGA = new VisionCommon.BGA.DPE_Pad();
        /// <summary>
        /// Starts as ENUM_RESULT_UNINSPECTED until a BGA inspection sets it.
        /// </summary>
        VisionCommon.BGA.InspectResult m_BGAResult = VisionCommon.BGA.InspectResult.ENUM_RESULT_UNINSPECTED;
        string strBGAStringResult = "";
        #endregion

        #region Rotated ROI
        public EROIBW8 RotatedROI = new EROIBW8();
        #endregion

        #region 5S
        /// <summary>
        /// Five slots, all null until they are assigned.
        /// </summary>
        public VisionCommon.BGA.DPE_Pad[] m_PadPRT5S = new VisionCommon.BGA.DPE_Pad[5];
        #endregion
        #endregion

        #region Production
        #region File
        private string name = string.Empty;
        private string StrPocketROI = string.Empty;
        /// <summary>
        /// Four-slot string array; every entry starts null.
        /// </summary>
        private string[] StringArray = new string[4];
        #endregion

        #region Bump
        #region Missing Bump Threshold
        public int m_nSettingMissingBumpThres = 0;
        #endregion

        #region 时间控制
        /// <summary>
        /// Timing-control values: RecGThres is unsigned, and the timeout count starts at 0.
        /// </summary>
        public uint RecGThres = 0;
        public bool IsDotMeasure = false;
        int m_nTimeOutCount = 0;
        #endregion
        #endregion
        #endregion
        #endregion Global declaration

        #region Main Camera Stream Grab
        /// <summary>
        /// Image buffers start null; the constructor creates m_main_image only when the first grab
        /// succeeds.
        /// </summary>
        public float focusIndex = 0f;
        EImageBW8 m_main_image = null;
        EImageBW8 image = null;
        EImagePalette imgpal = null;

        #region GrabLink
        public bool m_IsGrabLinkLive = false;
        #endregion

        /// <summary>
        /// Per-mode snap flags for the entry method, then per-mode grab flags; all start false.
        /// </summary>
        public bool m_EntryMethodSnapNormal = false;
        public bool m_EntryMethodSnapBump = false;
        public bool m_EntryMethodSnap5S = false;
        public bool m_EntryMethodSnap5STR = false;
        public bool m_EntryMethodSnap5SBL = false;

        public bool m_GrabNormal = false;
        public bool m_GrabBump = false;
        public bool m_Grab5S = false;
        public bool m_Grab5SBL = false;
        public bool m_Grab5STR = false;

        public bool m_ButtonGrabSnap = false;
        #endregion

        #region Camera Resolution
        /// <summary>
        /// Zero until set. With no camera detected, the constructor copies SMPRT's resolution here.
        /// Setup stops if either value is still not positive when the vision process is about to be
        /// created.
        /// </summary>
        private int m_CameralinkImageWidth = 0;
        private int m_CameralinkImageLength = 0;
        #endregion

        #region Exposure and Gain
        /// <summary>
        /// Exposure bounds of 1 to 4096; the shutter track bar is given its own range of 50 to
        /// 10000 in the constructor.
        /// </summary>
        private int m_Exposure_Min = 1;
        private int m_Exposure_Max = 4096;
        #endregion

        #region Exposure and Gain on Cslot
        public int m_TempExposure = 0;
        #endregion

        #region Zoom
        /// <summary>
        /// A scale of 1.000 means no zoom.
        /// </summary>
        public float m_AllVision_ZoomScale = 1.000f;
        #endregion

        #region Rotation Compensation (Parallel procesessing)
        /// <summary>
        /// State for rotation compensation: corner points, the rotated image, its first ROI and the
        /// die info.
        /// </summary>
        private List<PointF> m_corner_point_list = new List<PointF>();
        public EImageBW8 m_rotated_image;
        public EROIBW8 m_first_roi;
        public DieInfo m_die_info = new DieInfo();
        #endregion

        #region Chipping
        public List<ECodedImage> m_chipin_objects = new List<ECodedImage>();
        #endregion

        #region Rotated Image Acquire Event and Image
        /// <summary>
        /// The chipping, crack and contamination algorithms start null; the bump event starts
        /// unsignaled.
        /// </summary>
        private MIEALGO.ChipInOutAlgorithm m_chipping_algorithm = null;
        private MIEALGO.CrackAlgorithm m_crack_algorithm = null;
        private MIEALGO.ContamAlgorithm m_contam_algorithm = null;
        AutoResetEvent m_bump_event = new AutoResetEvent(false);
        /// <summary>
        /// Four corners, each at (0,0) until set.
        /// </summary>
        private PointF[] m_corner_list = new PointF[4];
        #endregion

        #region 2nd Rotation Image Acquire Event

        /// <summary>
        /// Second rotated image and its ROI; both are unset here.
        /// </summary>
        public EROIBW8 m_2nd_rotated_image_roi;
        public EImageBW8 m_2nd_rotated_image = null;
        #endregion

        #region 2nd Rotation Image (Surface Inspection)
        public EImageBW8 m_Contam_Image = null;

        #endregion
        private bool m_is_surface_inspection_success = false;
        int m_counter = 0;

        #region 5S Algorithm
        /// <summary>
        /// Created along with the form, unlike m_SideWallAlgo.
        /// </summary>
        SideWallAlgorithm m_swAlgorithm = new SideWallAlgorithm();
        #endregion

        #region SW SETTING
        /// <summary>
        /// Both setting controls are null until the constructor creates them and adds them to
        /// SettingPage.
        /// </summary>
        SWAutoGeneralSettingUserControl m_side_wall_auto_setting = null;
        SWGeneralSettingUserControl m_side_wall_setting = null;
        SideWallBase m_sw_component = new SideWallBase();
        bool m_is_enable_auto = false;
        #endregion

        #region DieInfo for Backside
        /// <summary>
        /// Five back-side die-info slots, all null.
        /// </summary>
        public VisionCommon.DieInfo[] m_FSDieInfo_backside = new VisionCommon.DieInfo[5];
        #endregion

        #region Disable Options
        /// <summary>
        /// Feature disable switches for crack, foreign matter, chip, corner chip and contamination;
        /// every one starts false, so nothing is disabled.
        /// </summary>
        private bool m_crack_disable = false;
        private bool m_crack_threshold_disable = false;
        private bool m_crack_setting_disable = false;

        private bool m_fm_disable = false;
        private bool m_fm_setting_disable = false;
        private bool m_fm_threshold_disable = false;

        private bool m_chip_disable = false;
        private bool m_chip_setting_disable = false;
        private bool m_chip_threshold_disable = false;

        private bool m_corner_chip_disable = false;
        private bool m_corner_setting_disable = false;

        private bool m_contam_disable = false;
        private bool m_contam_setting_disable = false;
        #endregion

        #region Hardware
        /// <summary>
        /// COM3 is opened in the constructor only when PRT vision is on and the legacy board is in use.
        /// </summary>
        public Navitar.ControllerLegacy m_motor_control = null;

        /// <summary>
        /// Taken from NavitarControllerSingleton only when at least one driver is reported;
        /// otherwise it stays null.
        /// </summary>
        public NavitarController m_motor_controlG2 = null;

        public bool m_is_prism_move_start = false;

        /// <summary>
        /// Null until LoadCamera runs in the constructor.
        /// </summary>
        public MIECameraWrapperProj.MIECameraWrapper m_camera = null;

        /// <summary>
        /// A value of -1 marks the camera size and AOI as not yet set.
        /// </summary>
        public int m_default_camera_size = -1;
        public int m_AOI_width = -1;
        public int m_AOI_height = -1;
        #endregion

        /// <summary>
        /// Garbage-collection count starting at 14400; the LED and GC threads are null until
        /// started elsewhere.
        /// </summary>
        int GCCount = 14400;
        private Thread m_LEDiPort1Thread = null;
        private Thread m_LEDiPort11Thread = null;
        private Thread m_GCCollectThread = null;
        bool IsStartGCCollect = false;

        /// <summary>
        /// Does all the setup, but only when PRT vision is on. Otherwise the form gets its designer
        /// controls and nothing else, and m_VPPRT stays unassigned.
        /// </summary>
        public PRTForm()
        {
            // Must run first, because later steps write to designer controls such as
            // ShutterTrackBar, GainTrackBar and RedrawPicBox.
            InitializeComponent();

            if (SMMain.IsPRTVisionON)
            {
                // Any exception below is only logged. Steps that already ran keep their effects,
                // and every step after the failing one is skipped.
                try
                {
                    // The legacy board opens the controller on COM3 directly, while the new board
                    // takes the COM3 controller from the shared singleton.
                    if (!SMMain.NewMotorizedBoard)
                    {
                        m_motor_control = new Navitar.ControllerLegacy("COM3");
                    }
                    else
                    {
                        SMMain.SendDebugMsg("Navita Total Driver : " + NavitarControllerSingleton.GetInstance().GetTotalofDriver().ToString());

                        // With zero drivers, m_motor_controlG2 stays null and setup goes on
                        // without it.
                        if (NavitarControllerSingleton.GetInstance().GetTotalofDriver() != 0)
                        {
                            m_motor_controlG2 = NavitarControllerSingleton.GetInstance().GetController("COM3");
                            SMMain.SendDebugMsg("Navitar: Get total driver done.");
                        }
                    }

                    // Copies the die size from SMMain into SMPRT; fDieHeight becomes the current
                    // die length.
                    SMPRT.fCurrentDieWidth = SMMain.fDieWidth;
                    SMPRT.fCurrentDieLength = SMMain.fDieHeight;

                    SetOfflineMode();

                    #region Exposure tracking bar
                    // The shutter slider range is fixed at 50 to 10000, independent of the camera
                    // limits queried later.
                    ShutterTrackBar.Minimum = 50;
                    ShutterTrackBar.Maximum = 10000;
                    #endregion

                    bool isSuccess = HasCameraDetected();

                    // Offline path: the image size comes from SMPRT's stored resolution, and the
                    // default camera size is set to the length. Setup then continues, so the
                    // vision process is still built at that size.
                    if (!isSuccess)
                    {
                        SMMain.SendDebugMsg("No Camera Detected.");
                        SMMain.SendStatusMsg("No Camera detected. Kindly check the hardware configuration.");

                        m_CameralinkImageWidth = SMPRT.CameraResolutionWidth;
                        m_CameralinkImageLength = SMPRT.CameraResolutionHeight;
                        m_default_camera_size = m_CameralinkImageLength;

                        SMPRT.IsCameraConnected = false;

                        #region Load FOV for offline mode
                        LoadOfflineFOV();
                        #endregion
                    }
                    else
                    {
                        // Returns straight away on failure. No vision process is created, no
                        // threads are started, and IsCameraConnected is false.
                        isSuccess = LoadCamera(SMPRT.r_CameraID);

                        if (!isSuccess)
                        {
                            SMMain.SendDebugMsg("Camera initialization failed.");
                            SMMain.SendStatusMsg("Bump & Sidewall : Camera initialization failed. Please check your camera ID and hardware configuration.");

                            SMPRT.IsCameraConnected = false;
                            return;
                        }

                        #region Camera flip or camera not flip
                        // Camera types are compared by their enum names. A line camera is flipped
                        // vertically and a GigE camera horizontally, while any other type is left
                        // as it is. A failed flip is only logged.
                        if (m_camera != null)
                        {
                            if (m_camera.GetCameraType().ToString() == ECameraType.CAMERA_LINE.ToString())
                            {
                                if (m_camera.SetFlipVertical(true))
                                {
                                    SMMain.SendDebugMsg("Camera Flip Vertical");
                                }
                                else
                                {
                                    SMMain.SendDebugMsg("Camera Flip Vertical (Fail)");
                                }
                            }
                            else if (m_camera.GetCameraType().ToString() == ECameraType.CAMERA_GIGE.ToString())
                            {
                                if (m_camera.SetFlipHorizontal(true))
                                {
                                    SMMain.SendDebugMsg("Camera Flip Horizontal");
                                }
                                else
                                {
                                    SMMain.SendDebugMsg("Camera Flip Horizontal (Fail)");
                                }
                            }
                        }
                        #endregion

                        // If the camera's field of view cannot be loaded, the offline field of
                        // view is used instead.
                        if (!LoadCameraFOV())
                        {
                            SMMain.SendDebugMsg("Load FOV failed.");
                            LoadOfflineFOV();
                        }

                        // The scale is picture-box size divided by image size. For example, a
                        // 580-pixel box showing a 2320-pixel-wide image gives 0.25. This is float
                        // division, so a zero size yields infinity instead of throwing; the
                        // positivity check comes after it.
                        SMPRT.DisplayZoomScaleX = ((float)RedrawPicBox.Width / (float)m_CameralinkImageWidth);
                        SMPRT.DisplayZoomScaleY = ((float)RedrawPicBox.Height / (float)m_CameralinkImageLength);

                        SMPRT.IsCameraConnected = true;
                    }

                    // A CameraLink camera has its gain controls disabled, while every other camera
                    // type has them enabled. With no camera object, nothing is changed.
                    if (m_camera != null)
                    {
                        if (m_camera.GetCameraType() == ECameraType.CAMERA_CAMERALINK)
                            EnableCameraGainControl(false);
                        else
                            EnableCameraGainControl(true);
                    }

                    // Guards the VisionProcess constructor, which needs a positive width and
                    // length.
                    if (m_CameralinkImageWidth <= 0 || m_CameralinkImageLength <= 0)
                    {
                        SMMain.SendDebugMsg("Camera initialization failed.");
                        return;
                    }
                    m_VPPRT = new VisionProcess(VisionCode.PRT, m_CameralinkImageWidth, m_CameralinkImageLength);

                    // Passed by ref, so the registry reader can replace the VisionProcess instance
                    // as well as change its values.
                    RegistryFile.ReadPRTRegistry(ref m_VPPRT);

                    // Needs m_VPPRT to exist, so it must come after the line above.
                    AttachROI();

                    // Appends nResultCount copies of the same fixed result string; entries already
                    // in the list are kept. The count is logged once per iteration.
                    for (int i = 0; i < SMPRT.nResultCount; ++i)
                    {
                        SMPRT.alVisionResult.Add("03FP00000P00000Y");

                        SMMain.SendDebugMsg("Result count = " + SMPRT.nResultCount.ToString());
                    }

                    UpdatePictureControl(m_CameralinkImageWidth, m_CameralinkImageLength);

                    #region Mode Assignment
                    // Defaults to SurfaceCrack and becomes With5S when the 5S feature is on. The
                    // integer value of the mode later sets how many search ROIs are placed.
                    SMPRT.ProductionMode = eProductionMode.SurfaceCrack;
                    if (SMMain.r_IsWith5SFeature)
                        SMPRT.ProductionMode = eProductionMode.With5S;

                    SMMain.SendStatusMsg("Mode : " + SMPRT.ProductionMode.ToString());
                    #endregion Mode Assignment

                    m_PRTIO = new PRTIO(this);

                    // Waits briefly after the IO object is created, then applies the light
                    // settings.
                    Thread.Sleep(50);
                    LightSourceControl();

                    if (SMPRT.IsCameraConnected)
                    {
                        IntPtr pImage = IntPtr.Zero;

                        // Applies gain and exposure from SMPRT and waits 5 ms before the first
                        // grab.
                        m_camera.SetGain((uint)SMPRT.CameraGain);
                        m_camera.SetExposureTime((float)((uint)SMPRT.CameraShutter));

                        Thread.Sleep(5);

                        // On a successful grab, bwMain is attached to the grabbed buffer pointer.
                        // EasyImage.Copy then copies its pixels into a new m_main_image of the
                        // same size. If the grab fails, m_main_image stays null.
                        if (m_camera.GrabImage(ref pImage))
                        {
                            ((EBaseROI)m_VPPRT.bwMain).SetImagePtr(m_CameralinkImageWidth, m_CameralinkImageLength, pImage);
                            m_main_image = new EImageBW8(((EBaseROI)m_VPPRT.bwMain).Width, ((EBaseROI)m_VPPRT.bwMain).Height);
                            EasyImage.Copy(m_VPPRT.bwMain, m_main_image);

                            double dMinAE = 0, dMaxAE = 10000, dMinGain = 1, dMaxGain = 1000;
                            m_camera.GetMinMaxExposure(ref dMinAE, ref dMaxAE);
                            m_camera.GetMinMaxGain(ref dMinGain, ref dMaxGain);

                            // The gain slider is fixed at 0 to 300, whatever limits the camera
                            // reports above.
                            GainTrackBar.Minimum = 0;
                            GainTrackBar.Maximum = 300;
                        }
                    }

                    // Hides the autorun, manual and stop toolstrip items.
                    TSSAutorun.Visible = false;
                    AutorunTSBtn.Visible = false;
                    ManualTSBtn.Visible = false;
                    StopTSBtn.Visible = false;

                    SetWinsocProtocol("9003");

                    // Places search ROI i from row i of r_SearchROIPadArray, using the columns in
                    // the order x, y, width and height. Any parse or index failure switches to
                    // default placements, logs the exception, and uses break to end the loop, so
                    // ROIs after the failing one keep those defaults.
                    for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                    {
                        try
                        {
                            ((EBaseROI)m_VPPRT.FSSearchROI[i]).SetPlacement(int.Parse(SMPRT.r_SearchROIPadArray[i, 0]), int.Parse(SMPRT.r_SearchROIPadArray[i, 1]), int.Parse(SMPRT.r_SearchROIPadArray[i, 2]), int.Parse(SMPRT.r_SearchROIPadArray[i, 3]));
                        }
                        catch (Exception ex)
                        {
                            ((EBaseROI)m_VPPRT.FSSearchROI[0]).SetPlacement(50, 50, m_CameralinkImageWidth / 2, m_CameralinkImageLength / 2);

                            if (SMMain.r_IsWith5SFeature)
                            {
                                ((EBaseROI)m_VPPRT.FSSearchROI[1]).SetPlacement(100, 100, 200, 200);
                                ((EBaseROI)m_VPPRT.FSSearchROI[2]).SetPlacement(150, 150, 200, 200);
                                ((EBaseROI)m_VPPRT.FSSearchROI[3]).SetPlacement(200, 200, 200, 200);
                                ((EBaseROI)m_VPPRT.FSSearchROI[4]).SetPlacement(250, 250, 200, 200);
                            }
                            SMMain.SendDebugMsg(ex.ToString());
                            ExceptionLog.Append("PRTForm", ex.ToString());
                            break;
                        }
                    }

                    btn5SInfo.Visible = SMMain.r_IsWith5SFeature;

                    // Every template slot is replaced with a fresh TemplateInfo before
                    // LoadTemplate runs below.
                    for (int i = 0; i < SMPRT.Template.Length; ++i)
                        SMPRT.Template[i] = new TemplateInfo();

                    // Resets five position lists and five chip lengths; the SMPRT arrays must have
                    // at least five slots.
                    for (int i = 0; i < 5; i++)
                    {
                        SMPRT.alCrackPositions[i] = new ArrayList();
                        SMPRT.alChipPositions[i] = new ArrayList();
                        SMPRT.alChipPositions_backside[i] = new ArrayList();
                        SMPRT.fTotalSWChipLength[i] = 0.0f;
                    }

                    LoadEnvironment();
                    LoadTemplate();

                    // If the stored counter count does not match ImageSaveTotalIndex, all counters
                    // are zeroed and a registry update is flagged. Otherwise each entry is parsed,
                    // and a non-numeric entry throws to the outer catch, which skips the threads
                    // started below.
                    if (SMPRT.r_ImageCounter.Length != ImageSaveTotalIndex)
                    {
                        SMMain.SendStatusMsg("Bump and Side Wall : Reset Image Counter");
                        //Image Counter
                        for (int i = 0; i < ImageSaveTotalIndex; i++)
                        {
                            m_ImageSaveCounters[i] = 0;
                        }
                        IsUpdateImageCounterRegistry = true;
                    }
                    else
                    {
                        for (int i = 0; i < SMPRT.r_ImageCounter.Length; i++)
                        {
                            m_ImageSaveCounters[i] = int.Parse(SMPRT.r_ImageCounter[i]);
                        }
                    }
                    // Threads start only after the counters and templates are loaded.
                    StartResultThread();

                    StartDualMoveSWThread();

                    // The null checks mean only one instance of each setting control is ever
                    // created and added to SettingPage.
                    if (m_side_wall_setting == null)
                    {
                        m_side_wall_setting = new SWGeneralSettingUserControl();
                        this.SettingPage.Controls.Add(m_side_wall_setting);
                    }

                    if (m_side_wall_auto_setting == null)
                    {
                        m_side_wall_auto_setting = new SWAutoGeneralSettingUserControl();
                        this.SettingPage.Controls.Add(m_side_wall_auto_setting);
                    }

                    m_fSettingMaxEdgeDepth = SMPRT.fSettingMaxEdgeDepth;

                    // Requests a UI refresh once setup is complete.
                    SMPRT.IsUpdateUI = true;

                    Thread.Sleep(30);
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the form is still created, partly set up.
                    SMMain.SendDebugMsg("PRTForm Exception: " + ex.ToString());
                }
            }
        }
    }
}
