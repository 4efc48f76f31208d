/*
 * Holds most of PRTForm's state. The form derives from System.Windows.Forms.Form and implements
 * IVisionModule. Its fields carry the live and grab flags, setting copies per lighting group,
 * camera and motor handles, worker threads and events, and the images and algorithm objects that
 * its methods share. ToggleLive and Live pick the view from m_IsLive, m_IsLive5STR and
 * m_IsLive5SBL, and m_IsGrabLinkLive is cleared whenever ToggleLive runs. m_camera starts null,
 * and the grab paths return early until it is set. SaveProductionImage raises a slot of
 * m_ImageSaveCounters and sets IsUpdateImageCounterRegistry. Fields without an initializer start
 * at zero, false or null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Euresys.Open_eVision_2_8;
using Microsoft.Win32;
using VisionCommon.BGA;
using VisionCommon;
using VisionCommon.Interface;
using Common;
using MIEALGO;
using Navitar;

namespace BRITETO
{
    public partial class PRTForm :  System.Windows.Forms.Form, IVisionModule
    {
        private Common.MitsLib m_MitsLib;    // declare a MitsLib class
        private int nTimer;
        private SideWallAlgorithm m_SideWallAlgo;
        private int nTimer2;
        /// <summary>
        /// IsUsingThread and the start/complete pairs for the surface, bump and 5S checks all start
        /// false. Each check has its own pair of flags.
        /// </summary>
        private bool IsUsingThread = false; 
        private bool IsStartCheckSurface = false;
        private bool IsStartCheckBump = false;
        private bool IsStartCheck5S = false;
        private bool IsCompleteCheckSurface = false;
        private bool IsCompleteCheckBump = false;
        private bool IsCompleteCheck5S = false;

        private HiPerfTimer m_hptThread;
        private string m_strResultToProvide; 
        private bool bIsStartProcess = false;
        private bool bIsVisionThreadReady = false;

        #region UI_Flags
        /// <summary>
        /// These flags are public, so any holder of the form can read and set them, unlike the
        /// private flags below.
        /// </summary>
        public bool IsShow1stImage;
        public bool IsShowBumpImage;
        public bool IsShow5SImage;
        public bool IsShow5SBL;
        public bool IsShow5STR;
        public bool IsShowChippingImage;
        public bool IsEnterCameraPage;
        /// <summary>
        /// The plus/minus flags come in pairs, one pair per adjustable value: shutter, gain, CL,
        /// RL, zoom, focus, channel gain and offset, BL1–BL4 and the four ABL ring sides. All of
        /// them start false.
        /// </summary>
        private bool IsPlusShutter;
        private bool IsMinusShutter;
        private bool IsPlusGain;
        private bool IsMinusGain;
        private bool IsPlusCL;
        private bool IsMinusCL;
        private bool IsPlusRL;
        private bool IsMinusRL;
        private bool IsPlusZoom;
        private bool IsMinusZoom;
        private bool IsPlusFocus;
        private bool IsMinusFocus;
        private bool IsPlusCBGain;
        private bool IsMinusCBGain;
        private bool IsPlusCBOffset;
        private bool IsMinusCBOffset;
        private int nReferenceValue;
        private int nSpeedValue;
        private bool IsMinusBL1;
        private bool IsMinusBL2;
        private bool IsMinusBL3;
        private bool IsMinusBL4;
        private bool IsPlusBL1;
        private bool IsPlusBL2;
        private bool IsPlusBL3;
        private bool IsPlusBL4;
        private bool IsMinusABLTop;
        private bool IsMinusABLRight;
        private bool IsMinusABLBottom;
        private bool IsMinusABLLeft;
        private bool IsPlusABLTop;
        private bool IsPlusABLRight;
        private bool IsPlusABLBottom;
        private bool IsPlusABLLeft;
        private float PitchX;
        private float PitchY;
        private float VerAngle;
        private System.Drawing.PointF OriPoint;
        /// <summary>
        /// Two-dimensional array that stays null until assigned, so it needs a null check before
        /// GetLength or indexing.
        /// </summary>
        private PointF[,] m_BuildedPoints;
        private bool m_IsShowCalPitchGrid;
        private int m_nChannelGain;
        private int m_nChannelOffset;
        private bool m_IsPreviousPUHOffset;
        private bool IsSwap2ndImage = false;
        #endregion

        /// <summary>
        /// A single StringBuilder created with the form and shared by its methods; text left in it
        /// carries over to the next use unless it is cleared.
        /// </summary>
        private System.Text.StringBuilder SBGeneral = new StringBuilder();

        #region Zoom_Variable
        /// <summary>
        /// Both zoom factors start at 1.0; the Size and Point fields below start empty.
        /// </summary>
        private float fZoomPlus = 1.0f;
        private float m_DisplayZoomScale = 1.00f;
        private Size m_DefaultPBSize;
        private Point m_ptOriginal;
        private float fCrackValue;
        private int nTempOrgX;
        private int nTempOrgY;
        private int nTempWidth;
        private int nTempHeight;
        private PointF pfTemp;
        private float WidthRatio;
        private float HeightRatio;
        private int m_nSettingCrackThreshold;
        #endregion

        #region EasyOCR
        /// <summary>
        /// Array of eVision match results, null until a match fills it.
        /// </summary>
        private EFoundPattern[] m_FoundPattern;
        #endregion

        #region Save Template
        private System.Drawing.Point m_ClickPoint;
        #endregion

        #region Refresh_Flag
        public bool IsRefreshTemplate;
        public bool IsRefreshEmptyPocket;
        public bool IsRefreshCollet;
        public bool IsEntryMethodReady;
        #endregion
        
        #region Collet_Static_Variable
        private float MaxScore = 0;
        #endregion

        #region Learn_&_Match_Graphic_Pen
        /// <summary>
        /// Pen wraps a GDI+ handle and implements IDisposable; these pens start null.
        /// </summary>
        private System.Drawing.Pen m_PenOSM;
        private System.Drawing.Pen m_PenTrain;
        #endregion

        private VisionCommon.SynServerComm  m_WinsockServer;
        private EMatcher m_EmptyMatcher;

        #region Parameters_For_Learning
        private bool m_isDrag;
        private System.Drawing.Point m_endPoint;
        private System.Drawing.Point m_startPoint;
        private bool m_Learn;
        private System.Drawing.Rectangle m_Rectangle;
        private float m_fSettingMaxEdgeDepth;
        private bool IsShowMaxEdgeDepth;
        #endregion

        private System.Drawing.Pen m_PenLinegauge;
        /// <summary>
        /// Despite its name, this field is an eVision ERGBColor value, not a System.Drawing.Pen.
        /// </summary>
        private Euresys.Open_eVision_2_8.ERGBColor m_PenLinegauge1;

        #region Crosshair
        private System.Drawing.Pen m_PenCrossHair;
        /// <summary>
        /// AttachROI and SaveROI place m_VPPRT.CrosshairROI, not this field.
        /// </summary>
        private Euresys.Open_eVision_2_8.EROIBW8 m_CrosshairROI;
        #endregion

        #region UI_Error_Colour
        private System.Drawing.Pen m_PenError;
        #endregion

        #region Reserved_Lines
        private int m_inner_length;
        private int m_inner_length_depth;

        /// <summary>
        /// Coded images from eVision blob analysis, the second one for the back side; both are null
        /// until created.
        /// </summary>
        private ECodedImage m_SWChipBlob;
        private ECodedImage m_SWChipBlob_backside;
        #endregion

        #region Thread Events
        /// <summary>
        /// An AutoResetEvent releases one waiting thread per Set and then resets by itself, so two
        /// Sets before any wait count as one.
        /// </summary>
        private System.Threading.AutoResetEvent m_entryMehtod_event;
        #endregion

        #region Vision_Results
        private System.Threading.Thread ResultThread;
        private StringBuilder m_sbProductionMsg = new StringBuilder();
        #endregion

        #region Image_Save_Related
        /// <summary>
        /// One counter per saved image type; there are seven slots.
        /// </summary>
        private int[] m_ImageSaveCounters = new int[] { 0, 0, 0, 0, 0, 0, 0 }; 
        /// <summary>
        /// CombineImageCounter starts null. SaveProductionImage sets IsUpdateImageCounterRegistry
        /// each time it raises a counter.
        /// </summary>
        private string CombineImageCounter;
        private bool IsUpdateImageCounterRegistry;
        #endregion

        #region PRT_Results
        /// <summary>
        /// Result strings for position values and their directions, with a separate set for the
        /// empty offset; all are null until written.
        /// </summary>
        private string m_strDirX;
        private string m_strDirY;
        private string m_strX;
        private string m_strY;

        private string m_strEmptyOffsetDirX;
        private string m_strEmptyOffsetDirY;
        private string m_strEmptyOffsetX;
        private string m_strEmptyOffsetY;
        #endregion

        #region UI_Statistics
        private StringBuilder m_sbStatus = new StringBuilder();
        private string m_strStatus;

        /// <summary>
        /// These fields have no access modifier, so they are private. ToggleLive keeps
        /// m_IsEnableGrabBtn the opposite of m_IsLive and clears the 5S flags only when live stops.
        /// Live checks m_IsLive5STR before m_IsLive5SBL.
        /// </summary>
        bool m_IsLive; 
        bool m_IsLive5S;
        bool m_IsLive5SBL;
        bool m_IsLive5STR;
        bool m_IsEnableGrabBtn;

        #endregion

        private int m_nLearning;
        private bool m_IsDrawingUI;
        private bool m_IsUpdateProcess;

        #region Setting_File
        /// <summary>
        /// LoadEnvironment reads SMPRT.m_fOffsetX and SMPRT.m_fOffsetY, not these form fields with
        /// the same names.
        /// </summary>
        private float m_fOffsetX;
        private float m_fOffsetY;

        /// <summary>
        /// Copies of the inspection settings. LoadEnvironment fills the Setting page from SMPRT and
        /// the current template, not from these fields.
        /// </summary>
        private float m_fSettingEmpty;
        private float m_fSettingAngle;
        private float m_fSettingAngleShift;
        private float m_fSettingScore;
        private float m_fSettingSWScore;
        private float m_fSettingCrack;
        private float m_fSettingCrackCompensation;

        private float m_fSettingSideWallCrackWidth;
        private float m_fSettingSideWallCrackLength;
        private float m_fSettingSideWallCrackLengthTopBtm;
        private float m_fSettingSideWallCrackLengthLeftRight;
        private float m_fSettingSideWallCrack;
        private float m_fSettingSideWallChipArea;
        private float m_fSettingSideWallChipWidth;
        private float m_fSettingSideWallChipLength;
        private int m_nSettingSideWallChipAccum;
        private float m_fSettingLeftRightSideWallChipArea;
        private float m_fSettingLeftRightSideWallChipWidth;
        private float m_fSettingLeftRightSideWallChipLength;
        private int m_nSettingLeftRightSideWallChipAccum;
        private float m_fSettingUnitCoverage;

        private float m_fSettingSideWallCrackBackSide;
        private float m_fSettingSideWallCrackLengthBackSideTopBtm;
        private float m_fSettingSideWallCrackLengthBackSideLeftRight;

        private int m_nSettingSWFilterSize;
        private int m_nSettingSWFilterSensitivity;

        private float m_fSettingBumpSideCoverage;
        private float m_fSettingBackSideCoverage;
        
        private float m_fSettingBumpSideWidthCoverage;
        private float m_fSettingBumpSideLengthTopBtmCoverage;
        private float m_fSettingBumpSideLengthLeftRightCoverage;
        /// <summary>
        /// The Tolerance fields are int even though they carry an f prefix, so assigning a float to
        /// them needs an explicit cast.
        /// </summary>
        private int m_fSettingBumpSideTolerance;
        private int m_fSettingChipBumpSideTolerance;
        private float m_fSettingBackSideWidthCoverage;
        private float m_fSettingBackSideLengthTopBtmCoverage;
        private float m_fSettingBackSideLengthLeftRightCoverage;
        private int m_fSettingBackSideTolerance;
        private int m_fSettingChipBackSideTolerance;
        private float m_fSettingContam;
        private float m_fSettingContamWidth;
        private float m_fSettingContamLength;
        private float m_fSettingContam2nd;
        private float m_fSettingContamWidth2nd;
        private float m_fSettingContamLength2nd;
        private float m_fSettingChipOutCompensation;
        private float m_fSettingChipInCompensationLeft; 
        private float m_fSettingChipInCompensationRight;
        private float m_fSettingChipInCompensationTop;
        private float m_fSettingChipInCompensationBtm;
        private float m_fSettingContamCompensation;

        private int m_nSettingConstantOffsetX;
        private int m_nSettingConstantOffsetY;
        private int m_nSettingThicknessDiff;
        private int m_nSettingMinThickness;
        private int m_nSettingMaxThickness;
        private int m_nSettingThicknessPartitionNo;
        private float m_fSettingTempUnitCoverage;

        /// <summary>
        /// Each lighting group holds 13 values: shutter, gain, SP, RL, LL, BL1–BL4 and the four ABL
        /// sides.
        /// </summary>
        private int m_nSettingGain;
        private int m_nSettingShutter;
        private int m_PRTSPIntensity;
        private int m_PRTRLIntensity;
        private int m_PRTLLIntensity;

        private int m_PRTBL1Intensity;
        private int m_PRTBL2Intensity;
        private int m_PRTBL3Intensity;
        private int m_PRTBL4Intensity;

        private int m_PRTABLTopIntensity;
        private int m_PRTABLRightIntensity;
        private int m_PRTABLBottomIntensity;
        private int m_PRTABLLeftIntensity;

        /// <summary>
        /// The Normal, 2nd, 5S, Collet, TR and BL groups repeat the same 13 names with a suffix.
        /// </summary>
        private int m_nSettingShutterNormal;
        private int m_nSettingGainNormal;
        private int m_PRTSPIntensityNormal;
        private int m_PRTRLIntensityNormal;
        private int m_PRTLLIntensityNormal;

        private int m_PRTBL1IntensityNormal;
        private int m_PRTBL2IntensityNormal;
        private int m_PRTBL3IntensityNormal;
        private int m_PRTBL4IntensityNormal;

        private int m_PRTABLTopIntensityNormal;
        private int m_PRTABLRightIntensityNormal;
        private int m_PRTABLBottomIntensityNormal;
        private int m_PRTABLLeftIntensityNormal;

        private int m_nSettingGain2nd;
        private int m_nSettingShutter2nd;
        private int m_PRTSPIntensity2nd;
        private int m_PRTRLIntensity2nd;
        private int m_PRTLLIntensity2nd;

        private int m_PRTBL1Intensity2nd;
        private int m_PRTBL2Intensity2nd;
        private int m_PRTBL3Intensity2nd;
        private int m_PRTBL4Intensity2nd;

        private int m_PRTABLTopIntensity2nd;
        private int m_PRTABLRightIntensity2nd;
        private int m_PRTABLBottomIntensity2nd;
        private int m_PRTABLLeftIntensity2nd;

        private int m_nSettingShutter5S;
        private int m_nSettingGain5S;
        private int m_PRTSPIntensity5S;
        private int m_PRTRLIntensity5S;
        private int m_PRTLLIntensity5S;

        private int m_PRTBL1Intensity5S;
        private int m_PRTBL2Intensity5S;
        private int m_PRTBL3Intensity5S;
        private int m_PRTBL4Intensity5S;

        private int m_PRTABLTopIntensity5S;
        private int m_PRTABLRightIntensity5S;
        private int m_PRTABLBottomIntensity5S;
        private int m_PRTABLLeftIntensity5S;

        private int m_nSettingShutterCollet;
        private int m_nSettingGainCollet;
        private int m_PRTSPIntensityCollet;
        private int m_PRTRLIntensityCollet;
        private int m_PRTLLIntensityCollet;

        private int m_PRTBL1IntensityCollet;
        private int m_PRTBL2IntensityCollet;
        private int m_PRTBL3IntensityCollet;
        private int m_PRTBL4IntensityCollet;

        private int m_PRTABLTopIntensityCollet;
        private int m_PRTABLRightIntensityCollet;
        private int m_PRTABLBottomIntensityCollet;
        private int m_PRTABLLeftIntensityCollet;

        /// <summary>
        /// GrabTopRightSurface and GrabBottomLeftSurface take their lights, gain and shutter from
        /// SMPRT's TR and BL members, not from these fields, and they send no LL value.
        /// </summary>
        private int m_nSettingShutterTR;
        private int m_nSettingGainTR;
        private int m_PRTSPIntensityTR;
        private int m_PRTRLIntensityTR;
        private int m_PRTLLIntensityTR;

        private int m_PRTBL1IntensityTR;
        private int m_PRTBL2IntensityTR;
        private int m_PRTBL3IntensityTR;
        private int m_PRTBL4IntensityTR;

        private int m_PRTABLTopIntensityTR;
        private int m_PRTABLRightIntensityTR;
        private int m_PRTABLBottomIntensityTR;
        private int m_PRTABLLeftIntensityTR;

        private int m_nSettingShutterBL;
        private int m_nSettingGainBL;
        private int m_PRTSPIntensityBL;
        private int m_PRTRLIntensityBL;
        private int m_PRTLLIntensityBL;

        private int m_PRTBL1IntensityBL;
        private int m_PRTBL2IntensityBL;
        private int m_PRTBL3IntensityBL;
        private int m_PRTBL4IntensityBL;

        private int m_PRTABLTopIntensityBL;
        private int m_PRTABLRightIntensityBL;
        private int m_PRTABLBottomIntensityBL;
        private int m_PRTABLLeftIntensityBL;

        private int m_nCameraResolution;
        private int m_nSettingIntensityDifferent;
        private int m_nSettingIntensityDifferent2nd;
        private float m_fSettingPixelSensitivity;
        private float m_fSettingDieSizeTolerance;
        private float m_fSettingMinDieSizeTolerance;
        private int m_nSettingChipThreshold;
        private int m_nSettingCornerChipThreshold;
        private int m_nSettingWhiteChipThreshold;
        private int m_nSettingSWChipThreshold;
        private int m_nSettingSWTopChipThreshold;
        private int m_nSettingSWLeftChipThreshold;
        private int m_nSettingSWRightChipThreshold;
        private int m_nSettingSWBottomChipThreshold;
        private int m_nSettingChipOutThreshold;
        private float m_fSettingTempEmpty;
        private float m_fSettingTempScore;
        private float m_fSettingTempSWScore;
        /// <summary>
        /// These six fields start at 500, 5, 5, 0, 0 and 0 on construction; every other setting
        /// field without an initializer starts at zero.
        /// </summary>
        private int   m_SettingMinChipArea = 500;
        private int   m_SettingMinChipDepth = 5;
        private int   m_SettingMinChipLength = 5;
        private int   m_SettingMinChipAccum = 0;
        private int   m_SettingMinChipAccumDepth = 0;
        private int   m_SettingMinChipAccumComp = 0;
        private float m_fSettingMinArea;
        private float m_fSettingMaxArea;
        private float m_fSettingMinDiameter;
        private float m_fSettingMaxDiameter;

        private float m_fSettingMinPitchX;
        private float m_fSettingMaxPitchX;
        private float m_fSettingMinPitchY;
        private float m_fSettingMaxPitchY;
        private float m_fSettingMinWidth;
        private float m_fSettingMaxWidth;
        private float m_fSettingMinLength;
        private float m_fSettingMaxLength;
        private float m_fSettingMaxOffset;
        private float m_fSettingMinRoundness;
        private float m_fSettingMinHeight;
        private float m_fSettingMaxHeight;
        private int m_nSettingCoplanarityScore;
        #endregion

        #region Fixed_Variable
        /// <summary>
        /// PointF and SizeF are structs, so these fields start as (0, 0) rather than null.
        /// </summary>
        private PointF m_pfCurrOffset;
        private SizeF m_sfCurrSize;
        #endregion

        #region Timer
        /// <summary>
        /// These HiPerfTimer fields start null and have to be created before use.
        /// </summary>
        private HiPerfTimer TempTimer;
        private HiPerfTimer m_hptSaveImg;
        private HiPerfTimer m_ProcessTimer;
        #endregion

        #region Pixel_Count
        private float m_fCurrPixAverage;
        private int m_nCurrPixLowCount;
        private int m_nCurrPixMediumCount;
        private int m_nCurrPixHighCount;
        #endregion

        #region PRT1_User_Authorization
        private int m_nUserGroup;
        #endregion

        #region Program_File_Searching
        /// <summary>
        /// An IntPtr field starts as IntPtr.Zero.
        /// </summary>
        private IntPtr findHandle;
        #endregion

        #region Barcode_Variable
        private string strMissingFile;
        #endregion

        #region Debug_Timer
        private HiPerfTimer m_hptTest;
        #endregion

        #region BGA_Setting
        private HiPerfTimer m_hptDetail;
        /// <summary>
        /// The four corner-point lists are created with the form, so they never start null.
        /// </summary>
        private List<PointF> m_sw_left_corner_point_list = new System.Collections.Generic.List<PointF>();
        private List<PointF> m_sw_top_corner_point_list = new System.Collections.Generic.List<PointF>();
        private List<PointF> m_sw_right_corner_point_list = new System.Collections.Generic.List<PointF>();
        private List<PointF> m_sw_bottom_corner_point_list = new System.Collections.Generic.List<PointF>();

        private VisionCommon.BGA.DPE_Pad m_BGA;
        private VisionCommon.BGA.InspectResult m_BGAResult;
        private string strBGAStringResult;
        private EROIBW8 RotatedROI;
        private VisionCommon.BGA.DPE_Pad[] m_PadPRT5S;
        private string name;
        private string StrPocketROI;
        private string[] StringArray;
        #endregion

        #region Optical_Magnification_Measurement_Parameters
        private int m_nSettingMissingBumpThres;
        private uint RecGThres;
        private bool IsDotMeasure;
        private int m_nTimeOutCount;
        private float focusIndex;
        #endregion

        #region PRTManager_Function_Variable
        private EImageBW8 m_main_image;
        /// <summary>
        /// Locals with the same name hide this Bitmap field; in Grab5SSurface, for example, image
        /// is an EImageBW8. A ColorPalette read from Bitmap.Palette is a copy, so edits take effect
        /// only after it is assigned back.
        /// </summary>
        private Bitmap image;
        private System.Drawing.Imaging.ColorPalette imgpal;

        /// <summary>
        /// ToggleLive clears this flag on both start and stop, and StopLiveThread calls
        /// ToggleGrablinkLive while it is true.
        /// </summary>
        private bool m_IsGrabLinkLive;
        /// <summary>
        /// Snap and grab request flags, one per view (normal, bump, 5S and its TR and BL parts);
        /// all of them start false.
        /// </summary>
        private bool m_EntryMethodSnapNormal;
        private bool m_EntryMethodSnapBump;
        private bool m_EntryMethodSnap5S;
        private bool m_EntryMethodSnap5STR;
        private bool m_EntryMethodSnap5SBL;

        private bool m_GrabNormal;
        private bool m_GrabBump;
        private bool m_Grab5S;
        private bool m_Grab5SBL;
        private bool m_Grab5STR;
        private bool m_ButtonGrabSnap;

        private int   m_CameralinkImageWidth;
        private int   m_CameralinkImageLength;
        private int   m_Exposure_Min;
        private int   m_Exposure_Max;
        private int   m_TempExposure;
        private float m_AllVision_ZoomScale; 
        #endregion

        #region Chipping_Algorithm_Variable
        /// <summary>
        /// Members without a modifier are private in C#; these chipping objects start null.
        /// </summary>
        List<PointF> m_corner_point_list;
        EImageBW8 m_rotated_image;
        VisionCommon.DieInfo m_die_info;
        List<ECodedImage> m_chipin_objects;
        ChipInOutAlgorithm m_chipping_algorithm;
        CrackAlgorithm m_crack_algorithm;
        ContamAlgorithm m_contam_algorithm;
        #endregion

        #region Corner_Chipping_Thread_Variable
        /// <summary>
        /// Same AutoResetEvent behaviour as m_entryMehtod_event: one Set wakes one waiter.
        /// </summary>
        private AutoResetEvent m_bump_event;
        #endregion

        #region PRT_Out_Result
        private PointF[] m_corner_list;
        private EImageBW8 m_2nd_rotated_image;
        private EImageBW8 m_Contam_Image;
        #endregion

        #region Surface_Threads
        private bool m_is_surface_inspection_success;
        private int m_counter;
        #endregion

        #region Side_Wall_Inspection
        private SideWallAlgorithm m_swAlgorithm;
        /// <summary>
        /// LoadEnvironment reloads m_side_wall_auto_setting when
        /// SMMain.IsInspectChipWithAutoThreshold is true and m_side_wall_setting otherwise, and
        /// skips whichever is null.
        /// </summary>
        private SWAutoGeneralSettingUserControl m_side_wall_auto_setting;
        private SWGeneralSettingUserControl m_side_wall_setting;
        private SideWallComponent.Component.SideWallBase m_sw_component;
        private bool m_is_enable_auto;
        private DieInfo[] m_FSDieInfo_backside;
        /// <summary>
        /// Disable flags for crack, FM, chip, corner chip and contam, some with setting or
        /// threshold variants; all of them start false.
        /// </summary>
        private bool m_crack_disable;
        private bool m_crack_threshold_disable;
        private bool m_crack_setting_disable;
        private bool m_fm_disable;
        private bool m_fm_setting_disable;
        private bool m_fm_threshold_disable;
        private bool m_chip_disable;
        private bool m_chip_setting_disable;
        private bool m_chip_threshold_disable;
        private bool m_corner_chip_disable;
        private bool m_corner_setting_disable;
        private bool m_contam_disable;
        private bool m_contam_setting_disable;
        #endregion

        #region Syn_Prism_Variable
        private Navitar.ControllerLegacy m_motor_control;
        private GIINavitar.Controller m_motor_controlG2;
        private bool m_is_prism_move_start;
        #endregion

        #region Camera_Variable
        /// <summary>
        /// m_camera starts null. Grab5SSurface and ResetDefaultGrabSetting return early while it is
        /// null, and ResetDefaultGrabSetting does so only after restoring the lights.
        /// </summary>
        private MIECameraWrapperProj.MIECameraWrapper m_camera = null;
        /// <summary>
        /// Grab5SSurface sizes its images from the camera's GetAOI, not from these three fields;
        /// 5120 and 4096 × 4096 are only their starting values.
        /// </summary>
        private int m_default_camera_size = 5120;
        private int m_AOI_width = 4096;
        private int m_AOI_height = 4096;
        #endregion

        #region Entry_Threads
        private Thread m_LEDiPort1Thread;
        private Thread m_LEDiPort11Thread;
        #endregion

        #region Thread_To_Ensure_GC_Collected
        private Thread m_GCCollectThread;
        /// <summary>
        /// Initial count for the GC thread, counted down to time periodic collection.
        /// </summary>
        private int GCCount = 14400;
        private bool IsStartGCCollect;
        #endregion

    }
}
