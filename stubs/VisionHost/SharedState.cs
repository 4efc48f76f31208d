// Stand-in for the vision program's shared memory (SMMain, SMPRT2, SMIPW, OSM_SMemory): the state the program and
// its vision modules exchange, held in memory with the defaults a program starts from.
using System.Drawing;
using Euresys.Open_eVision_2_8;

namespace VisionCommon
{
    /// <summary>
    /// Keeps the state that the program and its vision modules share in public static fields, most
    /// left at their type's default and some given a starting value, while SMMain reports EasyFind
    /// as unlicensed and passes debug and status messages to HostLog.
    /// </summary>
    public static class SMMain
    {
        public static float AllVisionPicBoxWidth;
        public static bool bIsSaveData;
        public static bool CanCalibrate;
        public static bool CanGrabLive;
        public static bool CanLearn;
        public static bool CanOfflineTest;
        public static bool CanSetting;
        public static string CustomerCode = "";
        public static DieType dieType;
        public static bool ExitThread;
        public static float fDieHeight;
        public static float fDieWidth;
        public static int GreyLevel;
        public static HiPerfTimer hptDieInspection = new HiPerfTimer();
        public static HiPerfTimer hptOrientation = new HiPerfTimer();
        public static HiPerfTimer hptPRTSOVReadyGap = new HiPerfTimer();
        public static HiPerfTimer hptPRTThread = new HiPerfTimer();
        public static string ImagePreviewPath = "";
        public static bool Is25MPCamera;
        public static bool IsConnectSerial;
        public static bool IsDragChipROI;
        public static bool IsDryRun;
        public static bool IsEnableTeachPoint;
        public static bool IsHandlerProduction;
        public static bool IsInspectChipWithAutoThreshold;
        public static bool IsInspectChipWithChipROI;
        public static bool IsInspectChipWithUnitEdge;
        public static bool IsLearn;
        public static bool IsNonFlip;
        public static bool IsOptionFormDone;
        public static bool IsProductionMode;
        public static bool IsPRT1BL1ON;
        public static bool IsPRT1BL2ON;
        public static bool IsPRT1BL3ON;
        public static bool IsPRT1BL4ON;
        public static bool IsPRT1RLON;
        public static bool IsPRT1SPON;
        public static bool IsPRTABLBottomON;
        public static bool IsPRTABLLeftON;
        public static bool IsPRTABLRightON;
        public static bool IsPRTABLTopON;
        public static bool IsPRTGrabAgain;
        public static bool IsPRTLLON;
        public static bool IsPRTRetryAgain;
        public static bool IsPRTRetryDone;
        public static bool IsPRTVisionON;
        public static bool IsPRTVisionTriggerRetry;
        public static bool IsSameSettings;
        public static bool IsSavePassBMP;
        public static bool IsSettingNotOn;
        public static bool IsShowDebug;
        public static bool IsShowMatchedDie;
        public static bool IsShowSearchROI;
        public static bool IsStandalonePRT;
        public static bool IsUpdateInspectionParameter;
        public static bool IsWriteTimerLog;
        public static EImageBW8 m_SourceROI5S;
        public static EImageBW8 m_SourceROI5S_BL;
        public static EImageBW8 m_SourceROI5S_TR;
        public static EImageBW8 MainImage = new EImageBW8();
        public static int MotorizedHomingCounter = 1;
        public static bool NewMotorizedBoard;
        public static int PixelX;
        public static int PixelY;
        public static float r_InitiateScore = 0.5f;
        public static bool r_Is5sZoneSideLength;
        public static bool r_IsSECSGEMON;
        public static bool r_IsWith5SFeature;
        public static bool r_IsWith5SSurfaceInspection;
        public static string r_LotDateTime = "";
        public static string r_LotID = "";
        public static string r_LotIDforImage = "";
        public static string r_Recipe = "Default";
        public static VisionPane SelectedVisionPane;
        public static EImageBW8 SourceROI2nd;
        public static EImageBW8 SourceROI5S;
        public static int UserGroup;
        public static string UserName = "";

        /// <summary>Whether the image library's licence holds EasyFind. The licence is not here, so it never does.</summary>
        public static bool IsLicenseContainEasyFind
        {
            get { return false; }
        }

        /// <summary>The program's debug log: one timestamped line in Debug.log under the data folder.</summary>
        public static void SendDebugMsg(string message)
        {
            HostLog.Append("Debug", message);
        }

        /// <summary>The status bar of the program: the message is logged to Status.log.</summary>
        public static void SendStatusMsg(string message)
        {
            HostLog.Append("Status", message);
        }
    }

    /// <summary>Shared state of the second PRT vision.</summary>
    public static class SMPRT2
    {
        public static float fCurrentDieAngle;
        public static float fCurrentDieLength_pixel;
        public static float fCurrentDieOffsetX_pixel;
        public static float fCurrentDieOffsetY_pixel;
        public static float fCurrentDieWidth_pixel;
        public static TemplateInfo[] Template = Make.New<TemplateInfo>(10);
        public static int TemplateNo;
    }

    /// <summary>Shared state of the pitch (IPW) vision.</summary>
    public static class SMIPW
    {
        /// <summary>The pitch matchers the program runs: the side-wall code sizes its match arrays by it.</summary>
        public static int nPitchMatcherNo = 4;
    }

    /// <summary>Shared state of the on-screen measuring (OSM) tool.</summary>
    public static class OSM_SMemory
    {
        public static PointF CrosshairPoint;
        public static bool IsFinishGetPoints;
        public static bool IsFinishGetPoints_2;
        public static bool IsGettingPoints;
        public static bool IsGettingPoints_2;
        public static bool IsShowMeasureForm;
        public static SizeF PixelSize = new SizeF(1f, 1f);
        public static int PointsGetted;
        public static int PointsGetted_2;
        public static PointF[] TwoPoints = new PointF[2];
        public static PointF[] TwoPoints_2 = new PointF[2];
    }
}
