/*
 * Keeps the state of a side-wall inspection: two owned source images (top/right and bottom/left),
 * per-wall chip thresholds, ROI length settings, matcher and finder arrays, and inner-length fail
 * counts that callers read and set through plain accessors. SetSideWallImage must run before the
 * rest, because it copies the images into owned buffers and allocates the five-slot finder,
 * die-info, gauge and ROI collections and the four result records. SetSearchROI then attaches
 * search windows to whichever owned image matches a side number. DrawDebug and DrawCrackROI paint
 * the rotated-side ROIs and any stored crack rectangles onto Graphics objects the caller supplies.
 */
using Euresys.Open_eVision_2_8;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;

namespace BRITETO
{
    partial class SideWallAlgorithm : IDisposable
    {

        /*debug graph begin*/
        private Graphics m_SWChipLeftDebugGraphics = null;
        private Graphics m_SWChipTopDebugGraphics = null;
        private Graphics m_SWChipRightDebugGraphics = null;
        private Graphics m_SWChipBottomDebugGraphics = null;
        private int m_iFound = 0;

        // ------------- DEBUG AREA --------------------------
        private int m_nSWTopChipThreshold;
        /// <summary>
        /// The front-wall thresholds here and the back-wall thresholds below are filled only by the
        /// matching Set…ChipThreshold methods, which store the value unchanged.
        /// </summary>
        private int m_nSWLeftChipThreshold;
        private int m_nSWRightChipThreshold;
        private int m_nSWBottomChipThreshold;

        private int m_nSWBackTopChipThreshold;
        private int m_nSWBackLeftChipThreshold;
        private int m_nSWBackRightChipThreshold;
        private int m_nSWBackBottomChipThreshold;


        /// <summary>
        /// Stored as given by SetCalibration, with no check for zero or negative values.
        /// </summary>
        private float m_calibration_value;
        private ESideWall m_sidewall;
        // ----------------- DEBUG END

        // ---------------- PUBLIC FUNCTION -----------------
        public Dictionary<ESideWall, int> GetSWInnerLengthBumpResult()
        {
            // Returns the dictionary object the class holds, not a copy, so the caller sees later
            // updates and any change the caller makes reaches this instance; the three getters
            // below behave the same way.
            return this.m_innerlength_bump_fail_list;
        }

        public Dictionary<ESideWall, int> GetSWInnerLengthBackResult()
        {
            return this.m_innerlength_back_fail_list;
        }

        public Dictionary<ESideWall, int> GetSWAccumInnerLengthBumpResult()
        {
            return this.m_innerlength_bump_accum_fail_list;
        }

        public Dictionary<ESideWall, int> GetSWAccumInnerLengthBackResult()
        {
            return this.m_innerlength_back_accum_fail_list;
        }


        /// <summary>
        /// This property and the length and compensation properties below pass values straight
        /// through with no validation; the backing fields start at 50.0f for the lengths and 0 for
        /// the compensations.
        /// </summary>
        public bool Is5SZoneSideLength
        {
            get
            {
                return this.m_is_5s_zone_side_length;
            }
            set
            {
                this.m_is_5s_zone_side_length = value;
            }
        }

        public float BumpSROILRLength
        {
            get
            {
                return this.m_bump_roi_lr_length;
            }
            set
            {
                this.m_bump_roi_lr_length = value;
            }
        }

        public float BumpSROICompensationLR
        {
            get
            {
                return this.m_bump_compensationLR;
            }
            set
            {
                this.m_bump_compensationLR = value;
            }
        }

        public float BumpSROITBLength
        {
            get
            {
                return this.m_bump_roi_tb_length;
            }
            set
            {
                this.m_bump_roi_tb_length = value;
            }
        }

        public float BackSROILRLength
        {
            get
            {
                return this.m_back_roi_lr_length;
            }
            set
            {
                this.m_back_roi_lr_length = value;
            }
        }

        public float BackSROICompensationLR
        {
            get
            {
                return this.m_back_compensationLR;
            }
            set
            {
                this.m_back_compensationLR = value;
            }
        }

        public float BackSROITBLength
        {
            get
            {
                return this.m_back_roi_tb_length;
            }
            set
            {
                this.m_back_roi_tb_length = value;
            }
        }


        /// <summary>
        /// The setter replaces the whole array reference, so a caller can swap in its own five-slot
        /// array or null.
        /// </summary>
        public EMatcher[] FSPatternMatcher
        {
            get { return m_FSPatternMatcher; }
            set { m_FSPatternMatcher = value; }
        }

        public EPatternFinder[] FSPatternFinder
        {
            get { return m_FSPatternFinder; }
            set { m_FSPatternFinder = value; }
        }

        /// <summary>
        /// Read-only, but returns the live array; SetSideWallImage replaces each of its five lists
        /// with a new empty one, so references taken before that call go stale.
        /// </summary>
        public List<MatcherFinderInfo>[] FSMatchInfo
        {
            get { return m_FSMatcherFinderInfo; }
        }

        /// <summary>
        /// Returns the four-slot array itself; its entries stay null until something assigns them.
        /// </summary>
        public EImageBW8[] RotatedImage
        {
            get { return new_rotated_image; }
        }

        /// <summary>
        /// The default argument is false, so calling this with no argument turns auto threshold
        /// off.
        /// </summary>
        public void SetEnableAutothreshold(bool i_enable = false)
        {
            this.m_is_enable_auto_threshold = i_enable;
        }

        /// <summary>
        /// Each threshold setter only stores its argument; none of them checks the range or applies
        /// the value immediately.
        /// </summary>
        public void SetSWTopChipThreshold(int i_chip_threshold)
        {
            this.m_nSWTopChipThreshold = i_chip_threshold;
        }

        public void SetSWLeftChipThreshold(int i_chip_threshold)
        {
            this.m_nSWLeftChipThreshold = i_chip_threshold;
        }

        public void SetSWRightChipThreshold(int i_chip_threshold)
        {
            this.m_nSWRightChipThreshold = i_chip_threshold;
        }

        public void SetSWBottomChipThreshold(int i_chip_threshold)
        {
            this.m_nSWBottomChipThreshold = i_chip_threshold;
        }

        public void SetSWBackTopChipThreshold(int i_chip_threshold)
        {
            this.m_nSWBackTopChipThreshold = i_chip_threshold;
        }

        public void SetSWBackLeftChipThreshold(int i_chip_threshold)
        {
            this.m_nSWBackLeftChipThreshold = i_chip_threshold;
        }

        public void SetSWBackRightChipThreshold(int i_chip_threshold)
        {
            this.m_nSWBackRightChipThreshold = i_chip_threshold;
        }

        public void SetSWBackBottomChipThreshold(int i_chip_threshold)
        {
            this.m_nSWBackBottomChipThreshold = i_chip_threshold;
        }

        public void SetCalibration(float i_calibration_value)
        {
            this.m_calibration_value = i_calibration_value;
        }

        public void SetIsBlackSWChip(bool i_is_black)
        {
            this.m_is_blackSWChip = i_is_black;
        }

        /// <summary>
        /// Returns the smaller diameter divided by the larger, so the result lies in (0, 1]: 4 and
        /// 8 give 0.5, 8 and 4 also give 0.5, and 5 and 5 give 1. Any non-positive input returns -1
        /// before dividing, which also rules out division by zero.
        /// </summary>
        public float GetElongation(float fDia1, float fDia2)
        {
            if (fDia1 <= 0 || fDia2 <= 0) { return -1; }
            if (fDia1 > fDia2) { return (fDia2 / fDia1); }
            else { return (fDia1 / fDia2); }
        }

        // ----------------- PUBLIC FUNCTION END
        // -------------- PRIVATE MEMBERS ---------------------
        private bool disposed = false;
        /// <summary>
        /// One point list per wall, each starting empty.
        /// </summary>
        private List<PointF> m_sw_left_point_list = new List<PointF>();
        private List<PointF> m_sw_top_point_list = new List<PointF>();
        private List<PointF> m_sw_right_point_list = new List<PointF>();
        private List<PointF> m_sw_bottom_point_list = new List<PointF>();


        /// <summary>
        /// Sized by the pitch matcher count, like the pitch rectangle, origin and match point
        /// arrays below.
        /// </summary>
        private EFoundPattern[] m_FoundPattern = new EFoundPattern[SMIPW.nPitchMatcherNo];
        public PointF[,] m_99CornerPoint = new PointF[9, 9];

        /// <summary>
        /// Four corner and four side points, all at the origin until they are assigned.
        /// </summary>
        private EPoint[] m_ep4Corner = new EPoint[] { new EPoint(0, 0), new EPoint(0, 0), new EPoint(0, 0), new EPoint(0, 0) };
        private EPoint[] m_ep4Side = new EPoint[] { new EPoint(0, 0), new EPoint(0, 0), new EPoint(0, 0), new EPoint(0, 0) };

        private PointF RotatedCorner1 = new PointF();
        private PointF RotatedCorner2 = new PointF();
        private PointF RotatedCorner3 = new PointF();
        private PointF RotatedCorner4 = new PointF();
        private EPoint m_eepRotatedCorner1 = new EPoint();
        private EPoint m_eepRotatedCorner2 = new EPoint();
        private EPoint m_eepRotatedCorner3 = new EPoint();
        private EPoint m_eepRotatedCorner4 = new EPoint();

        /// <summary>
        /// The rotated-side image and ROI arrays below hold four slots, one per wall;
        /// m_bw8ROIRotatedSides starts as an empty list, which DrawDebug indexes from 0 to 3.
        /// </summary>
        private EImageBW8 m_bwSideChip = new EImageBW8();
        private EImageBW8[] m_bw8RotatedSides = new EImageBW8[4];

        private List<EROIBW8> m_bw8ROIRotatedSides = new List<EROIBW8>();
        private EImageBW8[] new_rotated_image = new EImageBW8[4];

        //Pitch
        private Rectangle[] m_RectanglePitch = new Rectangle[SMIPW.nPitchMatcherNo];
        private int[] OriX = new int[SMIPW.nPitchMatcherNo];
        private int[] OriY = new int[SMIPW.nPitchMatcherNo];
        private float MinArea = 0;
        PointF[] MatchPoint = new PointF[SMIPW.nPitchMatcherNo];

        /// <summary>
        /// Owned copies of the caller's images; SetSideWallImage disposes and replaces each one,
        /// and SetSearchROI attaches ROIs to them.
        /// </summary>
        private EImageBW8 m_bwTRImage_image = null;
        private EImageBW8 m_bwBLImage_image = null;

        //Matcher
        private EMatcher m_PatternMatcher = new EMatcher();
        /// <summary>
        /// Five slots, like the finder, die-info and gauge arrays below, matching the five ROIs
        /// SetSideWallImage adds to m_4SidesChipROI; SetSideWallImage does not allocate the matcher
        /// slots.
        /// </summary>
        private EMatcher[] m_FSPatternMatcher = new EMatcher[5];

        //ROI & ROI Die Information
        private List<EROIBW8> m_4SidesChipROI = new List<EROIBW8>();
        // Wall indexes of m_4SidesChipROI and m_FSDieInfo, numbered as the host's ESide numbers them.
        private const int m_SWSideLeft = (int)ESide.LEFT, m_SWSideTop = (int)ESide.TOP, m_SWSideRight = (int)ESide.RIGHT, m_SWSideBottom = (int)ESide.BOTTOM;
        private ERectangleGauge[] m_FSRectGauge = new ERectangleGauge[5];

        //FSFinder
        private int FinderWidth = 0;
        private int FinderHeight = 0;
        private EPatternFinder[] m_FSPatternFinder = new EPatternFinder[5];
        private List<MatcherFinderInfo> m_MatcherFinderInfo = new List<MatcherFinderInfo> { };
        /// <summary>
        /// Front and back die info are kept in separate five-slot arrays and both are reset by
        /// SetSideWallImage.
        /// </summary>
        private DieInfo[] m_FSDieInfo = new DieInfo[5];
        private DieInfo[] m_FSDieInfo_backside = new DieInfo[5];
        private bool m_bIsEasyMatch = true;
        private MatcherFinderInfo Temp = new MatcherFinderInfo();
        private List<MatcherFinderInfo>[] m_FSMatcherFinderInfo = new List<MatcherFinderInfo>[5];

        private float m_fCrackDepth = 0;
        private float m_fCrackLength = 0;

        //Setting
        private int m_nSWFilterSize = 250;
        private int m_nSWFilterSensitivity = 70;
        private bool m_is_blackSWChip = false;

        private ECodedImage m_SWChipBlob = null;
        private ECodedImage m_SWChipBlob_backside = null;

        /// <summary>
        /// Crack rectangles keyed by wall, one dictionary for the bump side and one for the back
        /// side; DrawCrackROI draws only the walls present as keys.
        /// </summary>
        private Dictionary<ESideWall, Rectangle> m_crack_roi_bump_list = new Dictionary<ESideWall, Rectangle>();
        private Dictionary<ESideWall, Rectangle> m_crack_roi_back_list = new Dictionary<ESideWall, Rectangle>();

        private List<MIEIPP_BLOB_Data> m_sw_left_chip = new List<MIEIPP_BLOB_Data>();
        private List<MIEIPP_BLOB_Data> m_sw_right_chip = new List<MIEIPP_BLOB_Data>();
        private List<MIEIPP_BLOB_Data> m_sw_top_chip = new List<MIEIPP_BLOB_Data>();
        private List<MIEIPP_BLOB_Data> m_sw_bottom_chip = new List<MIEIPP_BLOB_Data>();

        private bool m_is_enable_auto_threshold = false;

        private EROIBW8[] bw8ROISides = new EROIBW8[4];

        private bool m_is_5s_zone_side_length = false;
        private float m_bump_roi_lr_length = 50.0f;
        private float m_bump_compensationLR = 0;
        private float m_bump_roi_tb_length = 50.0f;

        private float m_back_roi_lr_length = 50.0f;
        private float m_back_compensationLR = 0;
        private float m_back_roi_tb_length = 50.0f;

        private Dictionary<ESideWall, EPointGauge> m_innerlength_bump_point_gauge_list = new Dictionary<ESideWall, EPointGauge>();
        private Dictionary<ESideWall, EPointGauge> m_innerlength_back_point_gauge_list = new Dictionary<ESideWall, EPointGauge>();
        private Dictionary<ESideWall, PointF> m_innerlength_center_list = new Dictionary<ESideWall, PointF>();
        /// <summary>
        /// Per-wall inner-length maps keyed by point, one bump and one back map for each of the
        /// four walls.
        /// </summary>
        private Dictionary<PointF, int> m_left_bump_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_left_back_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_right_bump_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_right_back_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_bottom_bump_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_bottom_back_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_top_bump_innerlength = new Dictionary<PointF, int>();
        private Dictionary<PointF, int> m_top_back_innerlength = new Dictionary<PointF, int>();

        /// <summary>
        /// Per-wall fail counts for the current run and accumulated counts, returned live by the
        /// four getters at the top.
        /// </summary>
        private Dictionary<ESideWall, int> m_innerlength_back_fail_list = new Dictionary<ESideWall, int>();
        private Dictionary<ESideWall, int> m_innerlength_bump_fail_list = new Dictionary<ESideWall, int>();
        private Dictionary<ESideWall, int> m_innerlength_back_accum_fail_list = new Dictionary<ESideWall, int>();
        private Dictionary<ESideWall, int> m_innerlength_bump_accum_fail_list = new Dictionary<ESideWall, int>();
        private List<SideWallAlgorithm> m_template_chip_info = new List<SideWallAlgorithm>();
        /// <summary>
        /// One result record per wall; SetSideWallImage creates all four and gives each of them
        /// empty lists.
        /// </summary>
        private INSP_RSLT_SIDEWALL[] m_InspRslt_SideWall = new INSP_RSLT_SIDEWALL[4];

        public ENG_PARM_SIDEWALL m_EngParm_SideWall = new ENG_PARM_SIDEWALL();

        /// <summary>
        /// Search windows added by SetSearchROI; that method only appends, so entries pile up
        /// across calls unless something else clears them.
        /// </summary>
        private List<EROIBW8> m_search_roi = new List<EROIBW8>();
        // -------------- PRIVATE FUNCTION ---------------------
        // ------------- START CONSTRUCTOR AND DESTRUCTOR -------
        public SideWallAlgorithm()
        {
        }

        /// <summary>
        /// Each non-null input replaces the previous owned copy, which is disposed first, with a
        /// new image of the same size holding a pixel copy, so later changes to the caller's image
        /// do not reach it. A null input keeps whatever image was held before.
        /// </summary>
        public void SetSideWallImage(EImageBW8 i_top_right_image, EImageBW8 i_bottom_left_image)
        {
            int idx;
            if (i_top_right_image != null)
            {
                if (this.m_bwTRImage_image != null) m_bwTRImage_image.Dispose();
                this.m_bwTRImage_image = new EImageBW8(i_top_right_image.Width, i_top_right_image.Height);
                EasyImage.Copy(i_top_right_image, m_bwTRImage_image);
            }

            if (i_bottom_left_image != null)
            {
                if (this.m_bwBLImage_image != null) m_bwBLImage_image.Dispose();
                this.m_bwBLImage_image = new EImageBW8(i_bottom_left_image.Width, i_bottom_left_image.Height);
                EasyImage.Copy(i_bottom_left_image, m_bwBLImage_image);
            }
            // Clearing before the loop keeps m_4SidesChipROI at exactly five entries however often
            // this runs.
            this.m_4SidesChipROI.Clear();
            // Five slots per collection. Each call creates new finders, die infos and gauges, so
            // any pattern or result held by the old objects is dropped.
            for (idx = 0; idx < 5; ++idx)
            {
                m_FSMatcherFinderInfo[idx] = new List<MatcherFinderInfo>();
                m_FSPatternFinder[idx] = new EPatternFinder();
                m_FSDieInfo[idx] = new DieInfo();
                m_FSDieInfo[idx].Clear();

                m_FSDieInfo_backside[idx] = new DieInfo();
                m_FSDieInfo_backside[idx].Clear();

                m_FSRectGauge[idx] = new ERectangleGauge();
                m_4SidesChipROI.Add(new EROIBW8());
            }
            // Four result records, one per wall, each given new empty rectangle, point, area,
            // dimension, blob-area and omit-index lists.
            for (idx = 0; idx < 4; ++idx)
            {
                m_InspRslt_SideWall[idx] = new INSP_RSLT_SIDEWALL();

                m_InspRslt_SideWall[idx].listAxisAlignedRect = new List<Rectangle>();

                m_InspRslt_SideWall[idx].listCompactRectPtfs = new List<PointF[]>();
                m_InspRslt_SideWall[idx].listCompactRectArea = new List<float>();
                m_InspRslt_SideWall[idx].listCompactRectDim = new List<float>();

                m_InspRslt_SideWall[idx].listBlobArea = new List<float>();

                m_InspRslt_SideWall[idx].listIdxOmit = new List<int>();

            }
            SMMain.SendDebugMsg("Complete construct");
        }

        // ------------- END CONSTRUCTOR AND DESTRUCTOR ---------

        public void SetCodedImage(ref ECodedImage i_backside, ref ECodedImage i_bump_side)
        {
        }


        /// <summary>
        /// Sides 1 and 4 attach to the bottom/left image and sides 2 and 3 to the top/right image.
        /// Any other side number, or a side whose image is still null, adds nothing and gives no
        /// error.
        /// </summary>
        public void SetSearchROI(int nSide, int i_org_x, int i_org_y, int i_width, int i_height)
        {
            EROIBW8 copy_roi;
            if (nSide == 1 && this.m_bwBLImage_image != null)
            {
                // Each branch sizes the ROI to the full parent image, attaches it, and only then
                // places the requested window inside that image.
                copy_roi = new EROIBW8();
                copy_roi.SetSize(m_bwBLImage_image.Width, m_bwBLImage_image.Height);
                copy_roi.Attach(m_bwBLImage_image);
                copy_roi.SetPlacement(i_org_x, i_org_y, i_width, i_height);
                m_search_roi.Add(copy_roi);
            }
            else if (nSide == 2 && this.m_bwTRImage_image != null)
            {
                copy_roi = new EROIBW8();
                copy_roi.SetSize(m_bwTRImage_image.Width, m_bwTRImage_image.Height);
                copy_roi.Attach(m_bwTRImage_image);
                copy_roi.SetPlacement(i_org_x, i_org_y, i_width, i_height);
                m_search_roi.Add(copy_roi);
            }
            else if (nSide == 3 && this.m_bwTRImage_image != null)
            {
                copy_roi = new EROIBW8();
                copy_roi.SetSize(m_bwTRImage_image.Width, m_bwTRImage_image.Height);
                copy_roi.Attach(m_bwTRImage_image);
                copy_roi.SetPlacement(i_org_x, i_org_y, i_width, i_height);
                m_search_roi.Add(copy_roi);
            }
            else if (nSide == 4 && this.m_bwBLImage_image != null)
            {
                copy_roi = new EROIBW8();
                copy_roi.SetSize(m_bwBLImage_image.Width, m_bwBLImage_image.Height);
                copy_roi.Attach(m_bwBLImage_image);
                copy_roi.SetPlacement(i_org_x, i_org_y, i_width, i_height);
                m_search_roi.Add(copy_roi);
            }
        }


        /// <summary>
        /// Draws the four rotated-side ROIs in left, top, right, bottom order, each zoomed by the
        /// reciprocal of that wall's ratio. If the list holds fewer than four ROIs, the indexer
        /// throws; the catch logs the exception, and the walls drawn before the failure stay on
        /// screen.
        /// </summary>
        public void DrawDebug(Graphics i_Left_graphic, Graphics i_top_graphic, Graphics i_right_graphic, Graphics i_bottom_graphic)
        {
            try
            {
                m_bw8ROIRotatedSides[0].Draw(i_Left_graphic, 1 / SMPRT.LeftSideWallRatioX, 1 / SMPRT.LeftSideWallRatioY);
                m_bw8ROIRotatedSides[1].Draw(i_top_graphic, 1 / SMPRT.TopSideWallRatioX, 1 / SMPRT.TopSideWallRatioY);
                m_bw8ROIRotatedSides[2].Draw(i_right_graphic, 1 / SMPRT.RightSideWallRatioX, 1 / SMPRT.RightSideWallRatioY);
                m_bw8ROIRotatedSides[3].Draw(i_bottom_graphic, 1 / SMPRT.BottomSideWallRatioX, 1 / SMPRT.BottomSideWallRatioY);
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless the crack check flag is on. Rectangles are drawn as stored, with no
        /// ratio scaling, and a wall missing from either dictionary is skipped, so a wall can show
        /// zero, one or two yellow boxes.
        /// </summary>
        public void DrawCrackROI(Graphics i_Left_graphic, Graphics i_top_graphic, Graphics i_right_graphic, Graphics i_bottom_graphic)
        {
            Pen pen;
            if (SMPRT.IsCheckSideWallCrack)
            {
                pen = new Pen(Color.Yellow, 2f);
                if (m_crack_roi_bump_list.ContainsKey(ESideWall.ELEFT)) i_Left_graphic.DrawRectangle(pen, m_crack_roi_bump_list[ESideWall.ELEFT]);
                if (m_crack_roi_back_list.ContainsKey(ESideWall.ELEFT)) i_Left_graphic.DrawRectangle(pen, m_crack_roi_back_list[ESideWall.ELEFT]);
                if (m_crack_roi_bump_list.ContainsKey(ESideWall.ETOP)) i_top_graphic.DrawRectangle(pen, m_crack_roi_bump_list[ESideWall.ETOP]);
                if (m_crack_roi_back_list.ContainsKey(ESideWall.ETOP)) i_top_graphic.DrawRectangle(pen, m_crack_roi_back_list[ESideWall.ETOP]);
                if (m_crack_roi_bump_list.ContainsKey(ESideWall.ERIGHT)) i_right_graphic.DrawRectangle(pen, m_crack_roi_bump_list[ESideWall.ERIGHT]);
                if (m_crack_roi_back_list.ContainsKey(ESideWall.ERIGHT)) i_right_graphic.DrawRectangle(pen, m_crack_roi_back_list[ESideWall.ERIGHT]);
                if (m_crack_roi_bump_list.ContainsKey(ESideWall.EBOTTOM)) i_bottom_graphic.DrawRectangle(pen, m_crack_roi_bump_list[ESideWall.EBOTTOM]);
                if (m_crack_roi_back_list.ContainsKey(ESideWall.EBOTTOM)) i_bottom_graphic.DrawRectangle(pen, m_crack_roi_back_list[ESideWall.EBOTTOM]);
            }
        }

    }
}
