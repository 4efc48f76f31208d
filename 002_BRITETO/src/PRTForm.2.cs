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
        public bool IsShow1stImage;
        public bool IsShowBumpImage;
        public bool IsShow5SImage;
        public bool IsShow5SBL;
        public bool IsShow5STR;
        public bool IsShowChippingImage;
        public bool IsEnterCameraPage;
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
        private PointF[,] m_BuildedPoints;
        private bool m_IsShowCalPitchGrid;
        private int m_nChannelGain;
        private int m_nChannelOffset;
        private bool m_IsPreviousPUHOffset;
        private bool IsSwap2ndImage = false;
        #endregion

        private System.Text.StringBuilder SBGeneral = new StringBuilder();

        #region Zoom_Variable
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
        private Euresys.Open_eVision_2_8.ERGBColor m_PenLinegauge1;

        #region Crosshair
        private System.Drawing.Pen m_PenCrossHair;
        private Euresys.Open_eVision_2_8.EROIBW8 m_CrosshairROI;
        #endregion

        #region UI_Error_Colour
        private System.Drawing.Pen m_PenError;
        #endregion

        #region Reserved_Lines
        private int m_inner_length;
        private int m_inner_length_depth;

        private ECodedImage m_SWChipBlob;
        private ECodedImage m_SWChipBlob_backside;
        #endregion

        #region Thread Events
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
        private string CombineImageCounter;
        private bool IsUpdateImageCounterRegistry;
        #endregion

        #region PRT_Results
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
        private float m_fOffsetX;
        private float m_fOffsetY;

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
        private PointF m_pfCurrOffset;
        private SizeF m_sfCurrSize;
        #endregion

        #region Timer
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
        private Bitmap image;
        private System.Drawing.Imaging.ColorPalette imgpal;

        private bool m_IsGrabLinkLive;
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
        List<PointF> m_corner_point_list;
        EImageBW8 m_rotated_image;
        VisionCommon.DieInfo m_die_info;
        List<ECodedImage> m_chipin_objects;
        ChipInOutAlgorithm m_chipping_algorithm;
        CrackAlgorithm m_crack_algorithm;
        ContamAlgorithm m_contam_algorithm;
        #endregion

        #region Corner_Chipping_Thread_Variable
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
        private SWAutoGeneralSettingUserControl m_side_wall_auto_setting;
        private SWGeneralSettingUserControl m_side_wall_setting;
        private SideWallComponent.Component.SideWallBase m_sw_component;
        private bool m_is_enable_auto;
        private DieInfo[] m_FSDieInfo_backside;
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
        private MIECameraWrapperProj.MIECameraWrapper m_camera = null;
        private int m_default_camera_size = 5120;
        private int m_AOI_width = 4096;
        private int m_AOI_height = 4096;
        /// <summary>
        /// True only when the camera factory detects at least one camera.
        /// </summary>
        private bool HasCameraDetected() 
        {
            if (MIECameraWrapperProj.MIECameraFactorySingleton.GetInstance().GetNumberOfDetectedcameras() == 0) return false;
            return true;
        }
        private bool LoadCamera(string i_camera_id)
        {
            MIECameraWrapperProj.MIECameraFactory camera_factory = MIECameraWrapperProj.MIECameraFactorySingleton.GetInstance();
            // Returning early when no camera is detected leaves m_camera null, which LoadCameraFOV
            // checks before touching the device.
            if (camera_factory.GetNumberOfDetectedcameras() == 0) return false;
            for (int i = 0; i < camera_factory.GetNumberOfDetectedcameras(); i++)
            {
                SMMain.SendDebugMsg("Factory Return : " + camera_factory.GetCameraSerialNumber(i).ToString() + ", Configured ID : " + i_camera_id.ToString());

                // Matches on the exact serial string; the first camera whose serial equals the
                // configured ID is opened and the rest are ignored.
                if (camera_factory.GetCameraSerialNumber(i).CompareTo(i_camera_id) == 0)
                {
                    m_camera = camera_factory.OpenCamera(i);
                    // Exposure is applied right after opening so the first grab uses the
                    // configured shutter.
                    m_camera.SetExposureTime(SMPRT.CameraShutter);
                    // The sensor is treated as square by taking its shorter side. All FOV
                    // calculations and both image dimensions derive from this one value.
                    m_default_camera_size = Math.Min(m_camera.GetSensorSize().Width, m_camera.GetSensorSize().Height);
                    // A negative size means the sensor query failed. This returns false with
                    // m_camera already opened and the negative size stored.
                    if (m_default_camera_size < 0)
                    {
                        SMMain.SendStatusMsg("Faulty camera sensor detected.");
                        return false;
                    }
                    m_CameralinkImageLength = m_default_camera_size;
                    m_CameralinkImageWidth = m_default_camera_size;
                    return true;
                }
            }
            return false;
        }

        private bool LoadCameraFOV()
        {
            // -1 is treated as an unusable sensor size. LoadCamera rejects any negative size and
            // returns false, but it still assigns the value to m_default_camera_size first.
            if (m_camera == null || m_default_camera_size == -1) return false;
            // Both AOI sides start at zero so every FOV mode below sets a square area; the switch
            // assigns width and height together.
            uint aoi_width = 0, aoi_height = 0;
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    aoi_height = aoi_width = (uint)m_default_camera_size;
                    break;
                case FOVMode.FOV_50:
                    // Casting to uint truncates. Example: sensor 5120 at FOV_50 gives 2560; at
                    // FOV_37 it gives 1920; at FOV_15 it gives 768.
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.5);
                    break;
                case FOVMode.FOV_37:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.375);
                    break;
                case FOVMode.FOV_25:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.25);
                    break;
                case FOVMode.FOV_15:
                    aoi_height = aoi_width = (uint)(m_default_camera_size * 0.15);
                    break;
                default:
                    aoi_height = aoi_width = (uint)m_default_camera_size;
                    break;
            }

            // Centres the AOI on the sensor. The offset is half the sensor minus half the AOI,
            // computed in integer division. Example: sensor 5120, FOV_25 gives AOI 1280, so the
            // offset is 2560 - 640 = 1920 on both axes.
            uint new_offset_x = (uint)(m_default_camera_size / 2 - aoi_width / 2);
            uint new_offset_y = (uint)(m_default_camera_size / 2 - aoi_height / 2);
            m_camera.SetAOI(new_offset_x, new_offset_y, aoi_width, aoi_height);
            // The image width and length follow the AOI so the buffers and display scale match the
            // cropped frame rather than the full sensor.
            m_CameralinkImageWidth = (int)aoi_width;
            m_CameralinkImageLength = (int)aoi_height;
            VisionCommon.SMMain.SendDebugMsg("Current Updated Camera AOI = " + aoi_height + " * " + aoi_width + "; at FOVMode = " + (int)SMPRT.m_FOVMode);
            return true;
        }

        /// <summary>
        /// Offline counterpart of LoadCameraFOV. It applies the same FOV ratios to the image
        /// dimensions without a camera, so offline images are sized as production ones would be.
        /// Unknown modes fall back to the full sensor size.
        /// </summary>
        private void LoadOfflineFOV()
        {
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    m_CameralinkImageWidth = m_CameralinkImageLength = m_default_camera_size;
                    break;
                case FOVMode.FOV_50:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.5);
                    break;
                case FOVMode.FOV_37:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.375);
                    break;
                case FOVMode.FOV_25:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.25);
                    break;
                case FOVMode.FOV_15:
                    m_CameralinkImageWidth = m_CameralinkImageLength = (int)(m_default_camera_size * 0.15);
                    break;
                default:
                    m_CameralinkImageWidth = m_CameralinkImageLength = m_default_camera_size;
                    break;
            }
        }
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

        private System.ComponentModel.IContainer components;

        #region Designer_Generated_Codes
        /// <summary>
        /// Does nothing if the server was never created. StartListenWinSockPort below has no such
        /// check and will throw when m_WinsockServer is null.
        /// </summary>
        private void SetWinsocProtocol(string i_port)
        {
            if (m_WinsockServer == null) return;
            m_WinsockServer.portStr = i_port;
            m_WinsockServer.StartListen();
        }

        private void LightSourceControl()
        {
            if (VisionCommon.SMMain.IsPRT1SPON)
            {
                // Convert.ToByte throws OverflowException for intensities outside 0 to 255, so
                // stored intensities must stay in that range.
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_SURFACE, Convert.ToByte(VisionCommon.SMPRT.PRTSPIntensity));
            }
            else
            {
                // A light that is not fitted has its label, text box and slider hidden so it
                // cannot be adjusted.
                lblPRTSP.Visible = false;
                txbPRTSP.Visible = false;
                trbPRTSP.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1RLON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_RING , Convert.ToByte(VisionCommon.SMPRT.PRTRLIntensity));
            }
            else
            {
                lblPRTRL.Visible = false;
                txbPRTRL.Visible = false;
                trbPRTRL.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL1ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL1 , Convert.ToByte(VisionCommon.SMPRT.PRTBL1Intensity));
            }
            else 
            {
                // The collet learn button is hidden if any one of BL1 to BL4 is off, so it shows
                // only when all four back lights are fitted.
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL2ON)
            {
               VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL2 , Convert.ToByte(VisionCommon.SMPRT.PRTBL2Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL3ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL3 , Convert.ToByte(VisionCommon.SMPRT.PRTBL3Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            if (VisionCommon.SMMain.IsPRT1BL4ON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_BL4, Convert.ToByte(VisionCommon.SMPRT.PRTBL4Intensity));
            }
            else
            {
                TSBLearnCollet.Visible = false;
            }

            // The ABL lights are set only when on; there are no controls to hide when they are
            // off.
            if (VisionCommon.SMMain.IsPRTABLTopON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Top, Convert.ToByte(VisionCommon.SMPRT.PRTABLTopIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLRightON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Right, Convert.ToByte(VisionCommon.SMPRT.PRTABLRightIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLBottomON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Bottom, Convert.ToByte(VisionCommon.SMPRT.PRTABLBottomIntensity));
            }

            if (VisionCommon.SMMain.IsPRTABLLeftON)
            {
                VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.PRT_ABL_Left, Convert.ToByte(VisionCommon.SMPRT.PRTABLLeftIntensity));
            }
        }

        private void UpdatePictureControl(int i_CameraResolutionWidth, int i_CameraResolutionHeight)
        {
            // A fresh Graphics is created from the box handle on each call; the transform below
            // applies only to this new object.
            m_gRedraw = System.Drawing.Graphics.FromHwnd(RedrawPicBox.Handle);
            m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias; // for anti-aliasing effect

            // Separate X and Y scales map camera pixels onto the picture box. Example: a 640-wide
            // box over a 1280-wide AOI gives a scale of 0.5.
            VisionCommon.SMPRT.DisplayZoomScaleX = (float)((float)RedrawPicBox.Width / (float)i_CameraResolutionWidth);
            VisionCommon.SMPRT.DisplayZoomScaleY = (float)((float)RedrawPicBox.Height / (float)i_CameraResolutionHeight);
            // The division is done before the float cast. If AllVisionPicBoxWidth is an integer
            // type, this truncates, for example 600 / 1280 gives 0 rather than 0.47.
            m_AllVision_ZoomScale = (float)(SMMain.AllVisionPicBoxWidth / i_CameraResolutionHeight);
            // Zoom starts from the X scale, so manual zoom begins at the fit-to-box size.
            fZoomPlus = m_DisplayZoomScale = VisionCommon.SMPRT.DisplayZoomScaleX;

            // Scales every later drawing on m_gRedraw, so overlays can be drawn in camera pixel
            // coordinates.
            m_gRedraw.ScaleTransform(VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
        }

        private void StartListenWinSockPort(string i_port)
        {
            m_WinsockServer.portStr = i_port;
            m_WinsockServer.StartListen();
        }
        #endregion

        #region helper_function_for_thread
        public void ProductionGrab()
        {

        }


        /// <summary>
        /// Toggles continuous grabbing. Switching it on disables the grab button and clears live
        /// mode. Switching it off also clears every 5S live mode and requests a UI refresh.
        /// </summary>
        public void ToggleGrablinkLive()
        {
            if (!m_IsGrabLinkLive)
            {
                m_IsGrabLinkLive = true;
                m_IsEnableGrabBtn = false;
                m_IsLive = false;
            }
            else
            {
                m_IsGrabLinkLive = false;
                m_IsEnableGrabBtn = true;
                m_IsLive = false;
                m_IsLive5S = false;
                m_IsLive5SBL = false;
                m_IsLive5STR = false;
                SMPRT.IsUpdateUI = true;
            }
        }

        public void SetGrabLinkAOI()
        {
            // Same FOV ratios, but based on SMPRT.DefaultCameraResolutionWidth and written to the
            // shared ROI size. An unknown mode leaves the previous ROI size unchanged rather than
            // resetting to full.
            switch (SMPRT.m_FOVMode)
            {
                case FOVMode.FOV_Full:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = VisionCommon.SMPRT.DefaultCameraResolutionWidth;
                    break;
                case FOVMode.FOV_50:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.5);
                    break;
                case FOVMode.FOV_37:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.375);
                    break;
                case FOVMode.FOV_25:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.25);
                    break;
                case FOVMode.FOV_15:
                    VisionCommon.SMPRT.ROIWidth = VisionCommon.SMPRT.ROIHeight = (int)(VisionCommon.SMPRT.DefaultCameraResolutionWidth * 0.15);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Result_Providing_Thread
        void StartResultThread()
        {
            ResultThread = new Thread(new ThreadStart(ProvideResult));
            ResultThread.Start();
        }

        /// <summary>
        /// Aborts the result thread only if it was started and is still running. Calling this
        /// twice, or before StartResultThread, does nothing.
        /// </summary>
        void StopResultThread()
        {
            if (ResultThread != null)
            {
                if (ResultThread.IsAlive)
                    ResultThread.Abort();
            }
        }

        /// <summary>
        /// Sends queued results to the handler one at a time. A result is sent only when
        /// bIsProvideResult is set and production mode is on; after one send the flag is cleared,
        /// so each request releases exactly one result.
        /// </summary>
        void ProvideResult()
        {
            while (true)
            {
                // SMMain.ExitThread is the cooperative stop signal; StopResultThread aborts the
                // thread instead if it is still alive.
                if (VisionCommon.SMMain.ExitThread) return;

                if (VisionCommon.SMPRT.bIsProvideResult)
                {
                    if (VisionCommon.SMMain.IsProductionMode)
                    {
                        // If the queue is empty the flag stays set, and the next queued result is
                        // sent as soon as it arrives.
                        if (VisionCommon.SMPRT.alVisionResult.Count > 0)
                        {
                            // The head of the queue is sent before it is removed, so results leave
                            // in arrival order. If SendMsg throws, the result remains at the head.
                            m_WinsockServer.SendMsg(VisionCommon.SMPRT.alVisionResult[0].ToString(), m_WinsockServer.SocketVision3);
                            VisionCommon.SMMain.SendDebugMsg("Pre Tape Result: " + VisionCommon.SMPRT.alVisionResult[0].ToString());
                            VisionCommon.SMPRT.alVisionResult.RemoveAt(0);
                            // nResultCount is kept in step with the queue and written to the
                            // registry after every send, so the pending count survives a restart.
                            VisionCommon.SMPRT.nResultCount--;
                            
                            VisionCommon.RegistryFile.WriteRegistryInt("PRT", "ResultCounter", VisionCommon.SMPRT.nResultCount);

                            // Cleared only after a successful dequeue. Clearing it earlier would
                            // drop the request when the queue was empty.
                            VisionCommon.SMPRT.bIsProvideResult = false;
                        }
                    }

                    // Rechecked after a send so shutdown is not delayed by the 1 ms sleep.
                    if (VisionCommon.SMMain.ExitThread) return;
                }

                // The 1 ms sleep keeps this polling loop from spinning a core while it waits for a
                // request or a result.
                Thread.Sleep(1); 
            }
        }
        #endregion

        #region Thread_for_Process_Image
        void StartDualMoveSWThread()
        {
            DualMoveSWProcessThread = new Thread(new ThreadStart(ProcessImageDualMoveSW));
            // Highest priority lets image processing preempt UI and polling threads, so inspection
            // time stays short.
            DualMoveSWProcessThread.Priority = ThreadPriority.Highest;
            DualMoveSWProcessThread.Start();
        }

        void StopDualMoveSWThread()
        {
            // Aborts without checking IsAlive; aborting a thread that has already finished has no
            // effect.
            if (DualMoveSWProcessThread != null) DualMoveSWProcessThread.Abort();
        }
        #endregion
    }
}
