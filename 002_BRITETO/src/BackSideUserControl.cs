/*
 * Provides a WinForms panel for editing side-wall chip inspection limits and for previewing the
 * four per-side gray-level thresholds on a host-supplied drawing surface. The host sets the public
 * properties and then calls Initialization, which copies the fields into the controls. The control
 * event handlers validate each edit and write it back to the same fields, and the host reads them
 * through the properties. Preview needs SetGraphic, SetImages, SetRotatedImage, SetCornerPoints
 * and SetUnitCenter to be called first. Until a graphics target and base image are present, each
 * threshold redraw returns without drawing. Each measurement limit keeps a micron value and a
 * percent value side by side, and a per-limit flag picks which one is shown and edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VisionCommon;
using Euresys.Open_eVision_2_8;
using System.Drawing;

namespace BRITETO
{
    public partial class BackSideUserControl : UserControl
    {

        #region private member
        /// <summary>
        /// Gates the inner-length text boxes and unit buttons in ChkBoxInnerLength_CheckedChanged.
        /// No member of this class assigns it, so those controls follow ChkBoxInnerLength alone.
        /// </summary>
        private bool m_enable_UR_sw_setting_chip = true;

        /// <summary>
        /// Enable flags for the basic chip limits, mirrored one-to-one by the four BackSide*ChkBx
        /// check boxes through their CheckedChanged handlers.
        /// </summary>
        private bool m_area_check = false, m_width_check = false, m_length_check = false;
        /// <summary>
        /// m_is_chip_and picks how the limits combine, shown on ChipSettingLogicBtn as "AND" or
        /// "OR". m_is_chip_touch_border mirrors TouchBorderFailChbBx.
        /// </summary>
        private bool m_acc_length_check = false, m_is_chip_and = false, m_is_chip_touch_border = false;
        /// <summary>
        /// Each limit has an absolute value and a percent value, kept separately. Switching units
        /// only changes which one is displayed and edited; it never converts one into the other.
        /// </summary>
        private int m_area = 0, m_width = 0, m_length = 0, m_acc_length = 0, m_area_percent = 0, m_width_percent = 0, m_length_percent = 0, m_acc_length_percent = 0;
        /// <summary>
        /// Unit selectors for the limits above: true edits the micron field, false edits the
        /// percent field. Accumulated length starts in percent mode; the others start in micron
        /// mode.
        /// </summary>
        private bool m_is_micron_area = true, m_is_micron_width = true, m_is_micron_length = true, m_is_micron_acc_length = false;
        /// <summary>
        /// Gray-level thresholds for the top, bottom, left and right previews. The text and slider
        /// handlers accept only 0 to 255, but the public setters store any value.
        /// </summary>
        private int m_top_threshold = 125, m_bottom_threshold = 125, m_left_threshold = 125, m_right_threshold = 125;
        /// <summary>
        /// Kernel size passed to the SideWallAlgorithm filters in the draw methods when horizontal
        /// filtering is on.
        /// </summary>
        private int m_swl_horizontal_kernel = 0;
        /// <summary>
        /// When true, and the side's rotated crop is present, each draw method thresholds a
        /// filtered, re-centred image instead of the raw TR or BL image.
        /// </summary>
        private bool m_is_swl_horizontal = false;

        /// <summary>
        /// Caption copied into the SideWallChipLabel group box at the end of Initialization.
        /// </summary>
        private string m_label = "Side Wall Setting";

        /// <summary>
        /// Master switch for the advance limits, kept in step with EnableBackSideAdSetting by
        /// EnableDisableAdvanceSettings.
        /// </summary>
        private bool m_enable_advance_check = false;
        private bool m_advance_area_check = false, m_advance_width_check = false, m_advance_length_check = false;
        /// <summary>
        /// Advance limits pair a micron value and a percent value the same way as the basic limits,
        /// and go through the same InspectionParamChange validation.
        /// </summary>
        private int m_advance_area = 0, m_advance_width = 0, m_advance_length = 0, m_advance_area_percent = 0, m_advance_width_percent = 0, m_advance_length_percent = 0;
        private bool m_is_micron_advance_area = true, m_is_micron_advance_width = true, m_is_micron_advance_length = true;

        /// <summary>
        /// Drawing surface supplied by SetGraphic. Every draw method returns at once while it is
        /// null.
        /// </summary>
        private System.Drawing.Graphics m_graphic = null;
        /// <summary>
        /// This control owns these images. Each setter or draw step disposes the old image before
        /// allocating a new one. m_SW and m_threshold_image are shared by all four draw methods, so
        /// only the most recently drawn side's result is kept.
        /// </summary>
        private EImageBW8 m_TR = null, m_BL = null, m_threshold_image = null, m_SW = null, m_SWall = null, m_PU = null, m_T_Cropped = null, m_B_Cropped = null, m_R_Cropped = null, m_L_Cropped = null;
        /// <summary>
        /// ROI used to paste the filtered crop into m_SW. It is recreated and detached on each
        /// filtered draw.
        /// </summary>
        private EROIBW8 m_CropPU = null;
        /// <summary>
        /// Created in Initialization. The filtered draw branches call it, so they depend on
        /// Initialization having run first.
        /// </summary>
        private SideWallAlgorithm SWAlgo = null;

        //Corner point list
        private List<System.Drawing.PointF> m_sw_left_corner_point_list = null;
        /// <summary>
        /// Each list holds the caller's own List object from SetCornerPoints, not a copy. The draw
        /// methods mark every point but connect only the first four.
        /// </summary>
        private List<System.Drawing.PointF> m_sw_top_corner_point_list = null;
        private List<System.Drawing.PointF> m_sw_right_corner_point_list = null;
        private List<System.Drawing.PointF> m_sw_bottom_corner_point_list = null;
        /// <summary>
        /// Centre points for each side. In filtered mode the filtered crop is pasted into m_SW so
        /// that its middle sits on the matching centre.
        /// </summary>
        private System.Drawing.PointF m_sw_left_center;
        private System.Drawing.PointF m_sw_top_center;
        private System.Drawing.PointF m_sw_right_center;
        private System.Drawing.PointF m_sw_bottom_center;

        /// <summary>
        /// Enables the inner-length check. Initialization forces it off when
        /// SMPRT.r_EnableSWInnerLength is false.
        /// </summary>
        private bool m_is_enable_innerlength = false;
        /// <summary>
        /// Compensation starts in percent mode, while chip depth and chip length below start in
        /// micron mode.
        /// </summary>
        private bool m_is_innerlength_compunit_um = false;
        private int m_innerlength_compensation = 10;
        private int m_innerlength_compensation_perc = 10;

        /// <summary>
        /// Inner-length minimum chip length, as a micron/percent pair selected by
        /// m_is_innerlength_lengthunit_um.
        /// </summary>
        private int m_innerlength_chiplength = 10;
        private int m_innerlength_chiplength_perc = 10;
        private bool m_is_innerlength_lengthunit_um = true;

        /// <summary>
        /// Selects between m_innerlength_chipdepth and m_innerlength_chipdepth_perc for display and
        /// editing.
        /// </summary>
        private bool m_is_innerlength_depthunit_um = true;
        private int m_innerlength_chipdepth = 10;
        private int m_innerlength_chipdepth_perc = 10;
        #endregion

        #region public property
        /// <summary>
        /// The properties are plain field accessors with no validation or UI refresh. Changes made
        /// through them reach the controls only when Initialization runs again.
        /// </summary>
        public bool SidewallAreaCheck
        {
            get { return m_area_check; }
            set { m_area_check = value; }
        }
        public bool SidewallWidthCheck
        {
            get { return m_width_check; }
            set { m_width_check = value; }
        }
        public bool SidewallLengthCheck
        {
            get { return m_length_check; }
            set { m_length_check = value; }
        }
        public bool SidewallAccLengthCheck
        {
            get { return m_acc_length_check; }
            set { m_acc_length_check = value; }
        }
        /// <summary>
        /// True combines the enabled chip limits with AND, false with OR. ChipSettingLogicBtn_Click
        /// toggles it from the UI.
        /// </summary>
        public bool IsSideWallChipAnd
        {
            get { return m_is_chip_and; }
            set { m_is_chip_and = value; }
        }
        public bool IsSideWallTouchBorder //touching border method selection
        {
            get { return m_is_chip_touch_border; }
            set { m_is_chip_touch_border= value; }
        }
        public int SidewallArea
        {
            get { return m_area; }
            set { m_area = value; }
        }
        public int SidewallWidth
        {
            get { return m_width; }
            set { m_width = value; }
        }
        public int SidewallLength
        {
            get { return m_length; }
            set { m_length = value; }
        }
        public int SidewallAccLength
        {
            get { return m_acc_length; }
            set { m_acc_length = value; }
        }
        public int SidewallAreaPercent
        {
            get { return m_area_percent; }
            set { m_area_percent = value; }
        }
        public int SidewallWidthPercent
        {
            get { return m_width_percent; }
            set { m_width_percent = value; }
        }
        public int SidewallLengthPercent
        {
            get { return m_length_percent; }
            set { m_length_percent = value; }
        }
        public int SidewallAccLengthPercent
        {
            get { return m_acc_length_percent; }
            set { m_acc_length_percent = value; }
        }
        public bool IsMicronSidewallArea
        {
            get { return m_is_micron_area; }
            set { m_is_micron_area = value; }
        }
        public bool IsMicronSidewallWidth
        {
            get { return m_is_micron_width; }
            set { m_is_micron_width = value; }
        }
        public bool IsMicronSidewallLength
        {
            get { return m_is_micron_length; }
            set { m_is_micron_length = value; }
        }
        public bool IsMicronSidewallAccLength
        {
            get { return m_is_micron_acc_length; }
            set { m_is_micron_acc_length = value; }
        }
        /// <summary>
        /// No range check here. An out-of-range value shows in the text box after Initialization,
        /// but the TextChanged handler then leaves the field and slider unchanged.
        /// </summary>
        public int TopThreshold
        {
            get { return m_top_threshold; }
            set { m_top_threshold = value; }
        }
        public int BottomThreshold
        {
            get { return m_bottom_threshold; }
            set { m_bottom_threshold = value; }
        }
        public int LeftThreshold
        {
            get { return m_left_threshold; }
            set { m_left_threshold = value; }
        }
        public int RightThreshold
        {
            get { return m_right_threshold; }
            set { m_right_threshold = value; }
        }
        public bool EnableAdvanceCheck
        {
            get { return m_enable_advance_check; }
            set { m_enable_advance_check = value; }
        }
        public bool AdvanceAreaCheck
        {
            get { return m_advance_area_check; }
            set { m_advance_area_check = value; }
        }
        public bool AdvanceWidthCheck
        {
            get { return m_advance_width_check; }
            set { m_advance_width_check = value; }
        }
        public bool AdvanceLengthCheck
        {
            get { return m_advance_length_check; }
            set { m_advance_length_check = value; }
        }
        public int AdvanceArea
        {
            get { return m_advance_area; }
            set { m_advance_area = value; }
        }
        public int AdvanceWidth
        {
            get { return m_advance_width; }
            set { m_advance_width = value; }
        }
        public int AdvanceLength
        {
            get { return m_advance_length; }
            set { m_advance_length = value; }
        }
        public int AdvanceAreaPercent
        {
            get { return m_advance_area_percent; }
            set { m_advance_area_percent = value; }
        }
        public int AdvanceWidthPercent
        {
            get { return m_advance_width_percent; }
            set { m_advance_width_percent = value; }
        }
        public int AdvanceLengthPercent
        {
            get { return m_advance_length_percent; }
            set { m_advance_length_percent = value; }
        }
        public bool IsMicronAdvanceArea
        {
            get { return m_is_micron_advance_area; }
            set { m_is_micron_advance_area = value; }
        }
        public bool IsMicronAdvanceWidth
        {
            get { return m_is_micron_advance_width; }
            set { m_is_micron_advance_width = value; }
        }
        public bool IsMicronAdvanceLength
        {
            get { return m_is_micron_advance_length; }
            set { m_is_micron_advance_length = value; }
        }
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }
        /// <summary>
        /// Write-only; read only by the draw methods when they call the SideWallAlgorithm filters.
        /// </summary>
        public int SWLHorizontalKernel
        {
            set { m_swl_horizontal_kernel = value; }
        }
        /// <summary>
        /// Write-only switch for the filtered preview path in the four draw methods.
        /// </summary>
        public bool IsSWLHorizontal
        {
            set { m_is_swl_horizontal = value; }
        }

        //Inner Length
        public bool IsEnableInnerLength
        {
            get { return m_is_enable_innerlength; }
            set { m_is_enable_innerlength = value; }
        }
        public bool IsInnerLengthCompUnit_um
        {
            get { return m_is_innerlength_compunit_um; }
            set { m_is_innerlength_compunit_um = value; }
        }
        public int InnerLengthCompensation
        {
            get { return m_innerlength_compensation; }
            set { m_innerlength_compensation = value; }
        }
        public int InnerLengthCompensationPerc
        {
            get { return m_innerlength_compensation_perc; }
            set { m_innerlength_compensation_perc = value; }
        }

        public bool IsInnerLengthChipDepthUnit_um
        {
            get { return m_is_innerlength_depthunit_um; }
            set { m_is_innerlength_depthunit_um = value; }
        }
        public int InnerLengthChipDepth
        {
            get { return m_innerlength_chipdepth; }
            set { m_innerlength_chipdepth = value; }
        }
        public int InnerLengthChipDepthPerc
        {
            get { return m_innerlength_chipdepth_perc; }
            set { m_innerlength_chipdepth_perc = value; }
        }

        public bool IsInnerLengthChipLengthUnit_um
        {
            get { return m_is_innerlength_lengthunit_um; }
            set { m_is_innerlength_lengthunit_um = value; }
        }
        public int InnerLengthChipLength
        {
            get { return m_innerlength_chiplength; }
            set { m_innerlength_chiplength = value; }
        }
        public int InnerLengthChipLengthPerc
        {
            get { return m_innerlength_chiplength_perc; }
            set { m_innerlength_chiplength_perc = value; }
        }
        #endregion

        /// <summary>
        /// Builds the designer controls only. The field values do not reach the controls until
        /// Initialization is called.
        /// </summary>
        public BackSideUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pushes every field into its control. Many of these assignments raise the controls'
        /// change events, and those handlers re-validate and write the same values back. Must be
        /// called before any preview drawing, because it creates SWAlgo.
        /// </summary>
        public void Initialization()
        {
            // Hides the advance group and resets its toggle button text, so each Initialization
            // starts with that panel closed.
            AdvanceSettingInitialization();

            SWAlgo = new SideWallAlgorithm();

		    // Setting Checked raises CheckedChanged only when the value actually changes. The
		    // Enabled assignment after it covers the case where the designer default already
		    // matches the field.
		    BackSideAreaChkBx.Checked = m_area_check;
            BackSideAreaTextBx.Enabled = BackSideAreaChkBx.Checked;
            BackSideAreaModeBtn.Text = ShowParamMode(m_is_micron_area, false);
            // Assigning Text raises TextChanged, which runs InspectionParamChange on the same
            // number and stores it back into the field for the current unit.
            BackSideAreaTextBx.Text = m_is_micron_area ? m_area.ToString() : m_area_percent.ToString();

		    BackSideWidthChkBx.Checked = m_width_check;
            BackSideWidthTextBx.Enabled = BackSideWidthChkBx.Checked;
            BackSideWidthModeBtn.Text = ShowParamMode(m_is_micron_width, true);
            BackSideWidthTextBx.Text = m_is_micron_width ? m_width.ToString() : m_width_percent.ToString();

		    BackSideLengthChkBx.Checked = m_length_check;
            BackSideLengthTextBx.Enabled = BackSideLengthChkBx.Checked;
            BackSideLengthModeBtn.Text = ShowParamMode(m_is_micron_length, true);
            BackSideLengthTextBx.Text = m_is_micron_length ? m_length.ToString() : m_length_percent.ToString();

		    BackSideAccLengthChkBx.Checked = m_acc_length_check;
            BackSideAccLengthTextBx.Enabled = BackSideAccLengthChkBx.Checked;
            BackSideAccLengthModeBtn.Text = ShowParamMode(m_is_micron_acc_length, true);
            BackSideAccLengthTextBx.Text = m_is_micron_acc_length ? m_acc_length.ToString() : m_acc_length_percent.ToString();

            ChipSettingLogicBtn.Text = m_is_chip_and ? "AND" : "OR"; //AND based chip setting
            TouchBorderFailChbBx.Checked = m_is_chip_touch_border; //if unchecked will use Touch Border No Fail method

            // Each assignment raises the threshold TextChanged handler. That handler moves the
            // slider from its designer value of 140 to the stored threshold, then calls a draw
            // method, which returns early if no graphics target is set yet.
            BackSideTopThresholdTextBx.Text = m_top_threshold.ToString();
            BackSideBottomThresholdTextBx.Text = m_bottom_threshold.ToString();
            BackSideLeftThresholdTextBx.Text = m_left_threshold.ToString();
            BackSideRightThresholdTextBx.Text = m_right_threshold.ToString();

            //enable advance setting
            EnableBackSideAdSetting.Checked = m_enable_advance_check;
            // Setting these fires the advance check-box handlers, which enable their text boxes
            // from the box's own state. The call below then reapplies the rule that the master
            // switch and the basic limit must both be checked.
            SideWallAdvanceAreaChkBx.Checked = m_advance_area_check;
            SideWallAdvanceWidthChkBx.Checked = m_advance_width_check;
            SideWallAdvanceLengthChkBx.Checked = m_advance_length_check;
            EnableDisableAdvanceSettings();

		    SideWallAdvanceAreaModeBtn.Text = ShowParamMode(m_is_micron_advance_area, false);
            SideWallAdvanceAreaTextBx.Text = m_is_micron_advance_area ? m_advance_area.ToString() : m_advance_area_percent.ToString();

		    SideWallAdvanceLengthModeBtn.Text = ShowParamMode(m_is_micron_advance_length,true);
            SideWallAdvanceLengthTextBx.Text = m_is_micron_advance_length ? m_advance_length.ToString() : m_advance_length_percent.ToString();
		
            SideWallAdvanceWidthModeBtn.Text = ShowParamMode(m_is_micron_advance_width,true);
            SideWallAdvanceWidthTextBx.Text = m_is_micron_advance_width ? m_advance_width.ToString() : m_advance_width_percent.ToString();
		
            //Inner length
            ChkBoxInnerLength.Checked = m_is_enable_innerlength;

            // Formatting with "0.00" gives text such as "10.00". int.TryParse rejects that, so the
            // TextChanged handler replaces it with the stored integer, for example "10".
            btnInnerLengthCompUnit.Text = m_is_innerlength_compunit_um ? "μm" : "%";
            txbInnerLengthCompensation.Text = m_is_innerlength_compunit_um ? m_innerlength_compensation.ToString("0.00") : m_innerlength_compensation_perc.ToString("0.00");

            btnInnerLengthChipDepthUnit.Text = m_is_innerlength_depthunit_um ? "μm" : "%";
            txbInnerLengthMinChipDepth.Text = m_is_innerlength_depthunit_um ? m_innerlength_chipdepth.ToString("0.00") : m_innerlength_chipdepth_perc.ToString("0.00");

            btnInnerLengthChipLengthUnit.Text = m_is_innerlength_lengthunit_um ? "μm" : "%";
            txbInnerLengthMinChipLength.Text = m_is_innerlength_lengthunit_um ? m_innerlength_chiplength.ToString("0.00") : m_innerlength_chiplength_perc.ToString("0.00");

            // The chained assignment hides the group first, then unchecks the box. Unchecking
            // raises ChkBoxInnerLength_CheckedChanged, which disables the inner-length inputs and
            // clears m_is_enable_innerlength.
            if(!SMPRT.r_EnableSWInnerLength) ChkBoxInnerLength.Checked = gbInnerLength.Visible = false;

            SideWallChipLabel.Text = m_label;
        }//=== end Initialization() ===//

		/// <summary>
		/// Brings the advance group to the front, because it overlaps the basic controls, then
		/// hides it. ShowAdvanceSettingsBtn_Click toggles it afterwards.
		/// </summary>
		public void AdvanceSettingInitialization()
        {
            gbAdvanceSetting.BringToFront();
            gbAdvanceSetting.Visible = false;
            ShowAdvanceSettingsBtn.Text = "Show Advance Settings";
		}

		/// <summary>
		/// Stores the host's Graphics object used by every draw method. Draws are skipped until
		/// this is set.
		/// </summary>
		public void SetGraphic(ref System.Drawing.Graphics i_graphic)
        {
            m_graphic = i_graphic;
        }

        /// <summary>
        /// Copies each non-null image into a buffer owned by this control, so the caller may
        /// release its own. A null argument keeps the previous copy. TR serves the top and right
        /// previews; BL serves the bottom and left previews.
        /// </summary>
        public void SetImages(EImageBW8 i_TR, EImageBW8 i_BL)
        {
            if (i_TR != null)
            {
                if (m_TR != null) m_TR.Dispose();
                m_TR = new EImageBW8(i_TR.Width, i_TR.Height);
                EasyImage.Copy(i_TR, m_TR);
            }
            if (i_BL != null)
            {
                if (m_BL != null) m_BL.Dispose();
                m_BL = new EImageBW8(i_BL.Width, i_BL.Height);
                EasyImage.Copy(i_BL, m_BL);
            }
        }

        //Set corner point lists for drawing
        public void SetCornerPoints(List<System.Drawing.PointF> i_left, List<System.Drawing.PointF> i_top, List<System.Drawing.PointF> i_right, List<System.Drawing.PointF> i_bottom)
        {
            m_sw_left_corner_point_list = i_left;
            m_sw_top_corner_point_list = i_top;
            m_sw_right_corner_point_list = i_right;
            m_sw_bottom_corner_point_list = i_bottom;
        }

        /// <summary>
        /// PointF is a struct, so these are value copies; later changes to the caller's variables
        /// do not affect the stored centres.
        /// </summary>
        public void SetUnitCenter(System.Drawing.PointF i_left,System.Drawing.PointF i_top, System.Drawing.PointF i_right, System.Drawing.PointF i_bottom)
        {
            m_sw_left_center = i_left;
            m_sw_top_center = i_top;
            m_sw_right_center = i_right;
            m_sw_bottom_center = i_bottom;
        }

        /// <summary>
        /// Replaces all four rotated side crops with owned copies. There is no null check, so all
        /// four images must be supplied. These crops are what the filtered draw path feeds to
        /// SideWallAlgorithm.
        /// </summary>
        public void SetRotatedImage(EImageBW8 img_left, EImageBW8 img_top, EImageBW8 img_right, EImageBW8 img_bottom)
        {
            if (m_L_Cropped != null) m_L_Cropped.Dispose();
            if (m_T_Cropped != null) m_T_Cropped.Dispose();
            if (m_R_Cropped != null) m_R_Cropped.Dispose();
            if (m_B_Cropped != null) m_B_Cropped.Dispose();

            m_L_Cropped = new EImageBW8(img_left.Width,img_left.Height);
            m_T_Cropped = new EImageBW8(img_top.Width,img_top.Height);
            m_R_Cropped = new EImageBW8(img_right.Width,img_right.Height);
            m_B_Cropped = new EImageBW8(img_bottom.Width, img_bottom.Height);

            EasyImage.Copy(img_left, m_L_Cropped);
            EasyImage.Copy(img_top, m_T_Cropped);
            EasyImage.Copy(img_right, m_R_Cropped);
            EasyImage.Copy(img_bottom, m_B_Cropped);
        }

        /// <summary>
        /// Passing true, the default, disables all four threshold text boxes and sliders. Passing
        /// false enables them.
        /// </summary>
        public void DisableChipThreshold(bool i_disable = true)
        {
            BackSideTopThresholdTextBx.Enabled = !i_disable;
            BackSideTopThresholdSlider.Enabled = !i_disable;

            BackSideBottomThresholdTextBx.Enabled = !i_disable;
            BackSideBottomThresholdSlider.Enabled = !i_disable;

            BackSideLeftThresholdTextBx.Enabled = !i_disable;
            BackSideLeftThresholdSlider.Enabled = !i_disable;

            BackSideRightThresholdTextBx.Enabled = !i_disable;
            BackSideRightThresholdSlider.Enabled = !i_disable;
        }

        /// <summary>
        /// Passing false enables the text boxes outright, without looking at their check boxes. For
        /// example, BackSideAreaTextBx becomes editable even while Area is unchecked, until that
        /// box's handler runs again.
        /// </summary>
        public void DisableChipSetting(bool i_disable = true)
        {
            BackSideAreaChkBx.Enabled = !i_disable;
            BackSideAreaTextBx.Enabled = !i_disable;

            BackSideWidthChkBx.Enabled = !i_disable;
            BackSideWidthTextBx.Enabled = !i_disable;

            BackSideLengthChkBx.Enabled = !i_disable;
            BackSideLengthTextBx.Enabled = !i_disable;

            BackSideAccLengthChkBx.Enabled = !i_disable;
            BackSideAccLengthTextBx.Enabled = !i_disable;

            gbInnerLength.Enabled = !i_disable;
        }

		#region Basic Setting

        /// <summary>
        /// Besides its own text box, the basic Area box also gates the advance area controls. Those
        /// are usable only when this box and the advance master switch are both checked.
        /// </summary>
        private void BackSideAreaChkBx_CheckedChanged(object sender, EventArgs e)
        {
            BackSideAreaTextBx.Enabled = BackSideAreaChkBx.Checked;
            SideWallAdvanceAreaTextBx.Enabled = SideWallAdvanceAreaChkBx.Enabled = BackSideAreaChkBx.Checked && EnableBackSideAdSetting.Checked;
            m_area_check = BackSideAreaChkBx.Checked;
        }

        private void BackSideWidthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            BackSideWidthTextBx.Enabled = BackSideWidthChkBx.Checked;
            SideWallAdvanceWidthTextBx.Enabled = SideWallAdvanceWidthChkBx.Enabled = BackSideWidthChkBx.Checked && EnableBackSideAdSetting.Checked;
            m_width_check = BackSideWidthChkBx.Checked;
        }

        private void BackSideLengthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            BackSideLengthTextBx.Enabled = BackSideLengthChkBx.Checked;
            SideWallAdvanceLengthTextBx.Enabled = SideWallAdvanceLengthChkBx.Enabled = BackSideLengthChkBx.Checked && EnableBackSideAdSetting.Checked;
            m_length_check = BackSideLengthChkBx.Checked;
        }

        /// <summary>
        /// Chained assignment: the check state enables the text box and is stored as the flag.
        /// Accumulated length has no advance counterpart to update.
        /// </summary>
        private void BackSideAccLengthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            m_acc_length_check = BackSideAccLengthTextBx.Enabled = BackSideAccLengthChkBx.Checked;
        }

		/// <summary>
		/// Validates a typed limit and returns the text the box should show. Micron input accepts
		/// any integer of 0 or more; percent input accepts 0 to 100. On success only the ref field
		/// for the active unit changes. On failure it returns that field's current value, so an
		/// empty or bad entry restores the old number. For example, with percent mode and a stored
		/// value of 20, entering "150" brings back "20".
		/// </summary>
		private string InspectionParamChange(string inputparam, ref int micronvalue, ref int percentvalue, bool ismicron)
        {
			int parsedvalue = 0;
			if(int.TryParse(inputparam,out parsedvalue))
            { 
				if(ismicron) 
                {
					if(parsedvalue >= 0)
                    {
						micronvalue = parsedvalue;
						return parsedvalue.ToString();
					}
				}
				else
                {
					if((parsedvalue >= 0) && (parsedvalue <= 100))
                    {
						percentvalue = parsedvalue;
						return parsedvalue.ToString();
					}
				}
			}
            //input error
			if(ismicron)
				return micronvalue.ToString();
			else
				return percentvalue.ToString();
		}

        /// <summary>
        /// Writing the result back raises TextChanged again. The second pass parses a valid number
        /// and returns identical text, so no further change event follows. After a rejected entry,
        /// the old value reappears.
        /// </summary>
        private void BackSideAreaTextBx_TextChanged(object sender, EventArgs e)
        {
            BackSideAreaTextBx.Text = InspectionParamChange(BackSideAreaTextBx.Text, ref m_area, ref m_area_percent, m_is_micron_area);
        }

        private void BackSideWidthTextBx_TextChanged(object sender, EventArgs e)
        {
            BackSideWidthTextBx.Text = InspectionParamChange(BackSideWidthTextBx.Text, ref m_width, ref m_width_percent, m_is_micron_width);
        }

        private void BackSideLengthTextBx_TextChanged(object sender, EventArgs e)
        {
            BackSideLengthTextBx.Text = InspectionParamChange(BackSideLengthTextBx.Text, ref m_length, ref m_length_percent, m_is_micron_length);
        }

        private void BackSideAccLengthTextBx_TextChanged(object sender, EventArgs e)
        {
            BackSideAccLengthTextBx.Text = InspectionParamChange(BackSideAccLengthTextBx.Text, ref m_acc_length, ref m_acc_length_percent, m_is_micron_acc_length);
        }

        /// <summary>
        /// Non-numeric text leaves both the slider and the field unchanged but still redraws. An
        /// out-of-range number resets only the slider, so the box keeps the typed text until it is
        /// edited again.
        /// </summary>
        private void BackSideTopThresholdTextBx_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            if (int.TryParse(BackSideTopThresholdTextBx.Text, out value))
            {
                if ((value > 255) || (value < 0))
                    BackSideTopThresholdSlider.Value = m_top_threshold;
                else
                {
                    BackSideTopThresholdSlider.Value = value;
                    m_top_threshold = value;
                }
            }
            // Redraws the top preview so the current threshold can be seen straight away.
            DrawTopThreshold(); //refresh image to update threshold
        }

        /// <summary>
        /// Keeps the text box and field in step with the slider. Setting the text raises the
        /// TextChanged handler above, so the top preview is drawn twice per scroll step.
        /// </summary>
        private void BackSideTopThresholdSlider_Scroll(object sender, EventArgs e)
        {
            if ((BackSideTopThresholdSlider.Value > 255) || (BackSideTopThresholdSlider.Value < 0))
                BackSideTopThresholdTextBx.Text = m_top_threshold.ToString();
            else
            {
                BackSideTopThresholdTextBx.Text = BackSideTopThresholdSlider.Value.ToString();
                m_top_threshold = BackSideTopThresholdSlider.Value;
            }
            DrawTopThreshold(); //refresh image to update threshold
        }

        /// <summary>
        /// Works like the top threshold handler, but for the bottom value, slider and preview.
        /// </summary>
        private void BackSideBottomThresholdTextBx_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            if (int.TryParse(BackSideBottomThresholdTextBx.Text, out value))
            {
                if ((value > 255) || (value < 0))
                    BackSideBottomThresholdSlider.Value = m_bottom_threshold;
                else
                {
                    BackSideBottomThresholdSlider.Value = value;
                    m_bottom_threshold = value;
                }
            }
            DrawBottomThreshold(); //refresh image to update threshold
        }

        private void BackSideBottomThresholdSlider_Scroll(object sender, EventArgs e)
        {
            if ((BackSideBottomThresholdSlider.Value > 255) || (BackSideBottomThresholdSlider.Value < 0))
                BackSideBottomThresholdTextBx.Text = m_bottom_threshold.ToString();
            else
            {
                BackSideBottomThresholdTextBx.Text = BackSideBottomThresholdSlider.Value.ToString();
                m_bottom_threshold = BackSideBottomThresholdSlider.Value;
            }
            DrawBottomThreshold(); //refresh image to update threshold
        }

        /// <summary>
        /// Works like the top threshold handler, but for the left value, slider and preview.
        /// </summary>
        private void BackSideLeftThresholdTextBx_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            if (int.TryParse(BackSideLeftThresholdTextBx.Text, out value))
            {
                if ((value > 255) || (value < 0))
                    BackSideLeftThresholdSlider.Value = m_left_threshold;
                else
                {
                    BackSideLeftThresholdSlider.Value = value;
                    m_left_threshold = value;
                }
            }
            DrawLeftThreshold(); //refresh image to update threshold
        }

        private void BackSideLeftThresholdSlider_Scroll(object sender, EventArgs e)
        {
            if ((BackSideLeftThresholdSlider.Value > 255) || (BackSideLeftThresholdSlider.Value < 0))
                BackSideLeftThresholdTextBx.Text = m_left_threshold.ToString();
            else
            {
                BackSideLeftThresholdTextBx.Text = BackSideLeftThresholdSlider.Value.ToString();
                m_left_threshold = BackSideLeftThresholdSlider.Value;
            }
            DrawLeftThreshold(); //refresh image to update threshold
        }

        /// <summary>
        /// Works like the top threshold handler, but for the right value, slider and preview.
        /// </summary>
        private void BackSideRightThresholdTextBx_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            if (int.TryParse(BackSideRightThresholdTextBx.Text, out value))
            {
                if ((value > 255) || (value < 0))
                    BackSideRightThresholdSlider.Value = m_right_threshold;
                else
                {
                    BackSideRightThresholdSlider.Value = value;
                    m_right_threshold = value;
                }
            }
            DrawRightThreshold(); //refresh image to update threshold
        }

        private void BackSideRightThresholdSlider_Scroll(object sender, EventArgs e)
        {
            if ((BackSideRightThresholdSlider.Value > 255) || (BackSideRightThresholdSlider.Value < 0))
                BackSideRightThresholdTextBx.Text = m_right_threshold.ToString();
            else
            {
                BackSideRightThresholdTextBx.Text = BackSideRightThresholdSlider.Value.ToString();
                m_right_threshold = BackSideRightThresholdSlider.Value;
            }
            DrawRightThreshold(); //refresh image to update threshold
        }

		#endregion //*** Basic Setting ***

        #region Advance Setting

        /// <summary>
        /// Toggling the master switch re-derives every advance control's enabled state and stores
        /// the flag.
        /// </summary>
        private void EnableBackSideAdSetting_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableAdvanceSettings();
        }

        /// <summary>
        /// The advance text box follows only this box here. EnableDisableAdvanceSettings and the
        /// basic Area handler add the master-switch and basic-limit conditions.
        /// </summary>
        private void SideWallAdvanceAreaChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SideWallAdvanceAreaTextBx.Enabled = SideWallAdvanceAreaChkBx.Checked;
            m_advance_area_check = SideWallAdvanceAreaChkBx.Checked;
        }

        private void SideWallAdvanceWidthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SideWallAdvanceWidthTextBx.Enabled = SideWallAdvanceWidthChkBx.Checked;
            m_advance_width_check = SideWallAdvanceWidthChkBx.Checked;
        }

        private void SideWallAdvanceLengthChkBx_CheckedChanged(object sender, EventArgs e)
        {
            SideWallAdvanceLengthTextBx.Enabled = SideWallAdvanceLengthChkBx.Checked;
            m_advance_length_check = SideWallAdvanceLengthChkBx.Checked;
        }

        /// <summary>
        /// Validated through InspectionParamChange like the basic limits, writing into the advance
        /// micron or percent field.
        /// </summary>
        private void SideWallAdvanceAreaTextBx_TextChanged(object sender, EventArgs e)
        {
            SideWallAdvanceAreaTextBx.Text = InspectionParamChange(SideWallAdvanceAreaTextBx.Text, ref m_advance_area, ref m_advance_area_percent, m_is_micron_advance_area);
        }

        private void SideWallAdvanceWidthTextBx_TextChanged(object sender, EventArgs e)
        {
            SideWallAdvanceWidthTextBx.Text = InspectionParamChange(SideWallAdvanceWidthTextBx.Text, ref m_advance_width, ref m_advance_width_percent, m_is_micron_advance_width);
        }

        private void SideWallAdvanceLengthTextBx_TextChanged(object sender, EventArgs e)
        {
            SideWallAdvanceLengthTextBx.Text = InspectionParamChange(SideWallAdvanceLengthTextBx.Text, ref m_advance_length, ref m_advance_length_percent, m_is_micron_advance_length);
        }
        #endregion //*** Advance Setting ***

		#region SideWall Drawing
        /// <summary>
        /// Thresholds the top-side source to a binary image and paints it at the display zoom, then
        /// overlays the top corner markers and the outline of the first four corners. Any
        /// exception, including a null corner list, is logged through SMMain.SendDebugMsg instead
        /// of being thrown.
        /// </summary>
        private void DrawTopThreshold()
        {
            try
            {
                if (m_graphic == null) return;
                if (m_TR == null) return;
                // Frees the previous preview images from any side before new ones are made, so
                // there is only one live copy at a time.
                if (m_threshold_image != null) m_threshold_image.Dispose();
                if (m_SW != null) m_SW.Dispose();
                // The filtered path needs both the horizontal flag and a rotated top crop.
                // Otherwise the raw TR image is thresholded.
                if (m_is_swl_horizontal && m_T_Cropped != null)
                {// taken when both SWL Horizontal and rotated images are available
                    if (m_CropPU != null) m_CropPU.Dispose();
                    if (m_SW != null) m_SW.Dispose();
                    // Blank canvas the size of the full TR image, so the filtered crop can be
                    // placed at its original position.
                    m_SW = new EImageBW8(m_TR.Width, m_TR.Height);
                    m_CropPU = new EROIBW8();
                    // m_PU receives the filtered version of the rotated top crop, using the
                    // configured kernel.
                    m_PU = SWAlgo.PUswFilteringTB(m_T_Cropped, m_swl_horizontal_kernel);
               
                    // Places the ROI so that its centre lands on the top centre. Example: centre
                    // (400, 300) and a 200×50 filtered image give an ROI origin of (300, 275).
                    m_CropPU.Attach(m_SW,(int)(m_sw_top_center.X - (m_PU.Width/2)), (int)(m_sw_top_center.Y - (m_PU.Height/2)), m_PU.Width, m_PU.Height);
                    EasyImage.Copy(m_PU,m_CropPU);
                    // Detaching releases the ROI's link to m_SW before it is thresholded or
                    // disposed.
                    m_CropPU.Detach();
                }
                m_threshold_image = new EImageBW8(m_TR.Width, m_TR.Height);
                // The source test repeats the branch condition above, so m_SW is used only when it
                // was just rebuilt for this side.
                EasyImage.Threshold((m_is_swl_horizontal && m_T_Cropped !=null) ? m_SW : m_TR, m_threshold_image, (uint)m_top_threshold);
                // The image is scaled by SMPRT's display zoom factors. The marker coordinates
                // below are passed to DrawLine unchanged.
                m_threshold_image.Draw(m_graphic, SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);

                //Draw corner points for calibration
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                // Marks every corner with an X made of two diagonals running from -3 to +3 pixels
                // around the rounded point.
                for (int i = 0; i < m_sw_top_corner_point_list.Count; i++)
                {
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3),(Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3));
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_top_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_top_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_top_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_top_corner_point_list[i].Y) + 3));
                }

                // Joins corners 0→1→2→3→0 as a closed outline and stops at index 4. With fewer
                // than four points the wrap-around index goes past the list end, and the catch
                // below logs the exception.
                for (int i = 0; i < m_sw_top_corner_point_list.Count; i++)
                {
                    int temp_point = i;
                    if (temp_point < 4)
                    {
                        if (temp_point == 3)
                            temp_point = 0;
                        else
                            temp_point++;
                        m_graphic.DrawLine(pen, m_sw_top_corner_point_list[i].X, m_sw_top_corner_point_list[i].Y, m_sw_top_corner_point_list[temp_point].X, m_sw_top_corner_point_list[temp_point].Y);
                    }
                    else
                        break;
                }
            }
            catch (Exception exp)
            {
                // Logs the full exception text. Any drawing already done stays on the surface.
                SMMain.SendDebugMsg(exp.ToString());
            }
        }

        /// <summary>
        /// Same steps as DrawTopThreshold, using the BL image, the rotated bottom crop, the bottom
        /// centre, the bottom corners and m_bottom_threshold.
        /// </summary>
        private void DrawBottomThreshold()
        {
            try
            {
                if (m_graphic == null) return;
                if (m_BL == null) return;
                if (m_threshold_image != null) m_threshold_image.Dispose();
                if (m_SW != null) m_SW.Dispose();
                if (m_is_swl_horizontal && m_B_Cropped != null)
                {// taken when both SWL Horizontal and rotated images are available
                    if (m_CropPU != null) m_CropPU.Dispose();
                    if (m_SW != null) m_SW.Dispose();
                    m_SW = new EImageBW8(m_BL.Width, m_BL.Height);
                    m_CropPU = new EROIBW8();
                    m_PU = SWAlgo.PUswFilteringTB(m_B_Cropped, m_swl_horizontal_kernel);

                    m_CropPU.Attach(m_SW, (int)(m_sw_bottom_center.X - (m_PU.Width / 2)), (int)(m_sw_bottom_center.Y - (m_PU.Height / 2)), m_PU.Width, m_PU.Height);
                    EasyImage.Copy(m_PU, m_CropPU);
                    m_CropPU.Detach();
                }
                m_threshold_image = new EImageBW8(m_BL.Width, m_BL.Height);
                EasyImage.Threshold((m_is_swl_horizontal && m_B_Cropped != null) ? m_SW : m_BL, m_threshold_image, (uint)m_bottom_threshold);
                m_threshold_image.Draw(m_graphic, SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);

                //Draw corner points for calibration
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                for (int i = 0; i < m_sw_bottom_corner_point_list.Count; i++)
                {
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3));
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_bottom_corner_point_list[i].Y) + 3));
                }

                for (int i = 0; i < m_sw_bottom_corner_point_list.Count; i++)
                {
                    int temp_point = i;
                    if (temp_point < 4)
                    {
                        if (temp_point == 3)
                            temp_point = 0;
                        else
                            temp_point++;
                        m_graphic.DrawLine(pen, m_sw_bottom_corner_point_list[i].X, m_sw_bottom_corner_point_list[i].Y, m_sw_bottom_corner_point_list[temp_point].X, m_sw_bottom_corner_point_list[temp_point].Y);
                    }
                    else
                        break;
                }
            }
            catch (Exception exp)
            {
                SMMain.SendDebugMsg(exp.ToString());
            }
        }

        /// <summary>
        /// Same steps as DrawTopThreshold, using the BL image, the rotated left crop, the left
        /// centre, the left corners and m_left_threshold.
        /// </summary>
        private void DrawLeftThreshold()
        {
            try
            {
                if (m_graphic == null) return;
                if (m_BL == null) return;
                if (m_threshold_image != null) m_threshold_image.Dispose();
                if (m_SW != null) m_SW.Dispose();
                if (m_is_swl_horizontal && m_L_Cropped != null)
                {// taken when both SWL Horizontal and rotated images are available
                    if (m_CropPU != null) m_CropPU.Dispose();
                    if (m_SW != null) m_SW.Dispose();
                    m_SW = new EImageBW8(m_BL.Width, m_BL.Height);
                    m_CropPU = new EROIBW8();
                    // The left side calls the LR variant of the SideWallAlgorithm filter; the top
                    // and bottom draws call PUswFilteringTB.
                    m_PU = SWAlgo.PUswFilteringLR(m_L_Cropped, m_swl_horizontal_kernel);

                    m_CropPU.Attach(m_SW, (int)(m_sw_left_center.X - (m_PU.Width / 2)), (int)(m_sw_left_center.Y - (m_PU.Height / 2)), m_PU.Width, m_PU.Height);
                    EasyImage.Copy(m_PU, m_CropPU);
                    m_CropPU.Detach();
                }
                m_threshold_image = new EImageBW8(m_BL.Width, m_BL.Height);
                EasyImage.Threshold((m_is_swl_horizontal && m_L_Cropped != null) ? m_SW : m_BL, m_threshold_image, (uint)m_left_threshold);
                m_threshold_image.Draw(m_graphic, SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);

                //Draw corner points for calibration
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                for (int i = 0; i < m_sw_left_corner_point_list.Count; i++)
                {
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3));
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_left_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_left_corner_point_list[i].Y) + 3));
                }

                for (int i = 0; i < m_sw_left_corner_point_list.Count; i++)
                {
                    int temp_point = i;
                    if (temp_point < 4)
                    {
                        if (temp_point == 3)
                            temp_point = 0;
                        else
                            temp_point++;
                        m_graphic.DrawLine(pen, m_sw_left_corner_point_list[i].X, m_sw_left_corner_point_list[i].Y, m_sw_left_corner_point_list[temp_point].X, m_sw_left_corner_point_list[temp_point].Y);
                    }
                    else
                        break;
                }
            }
            catch (Exception exp)
            {
                SMMain.SendDebugMsg(exp.ToString());
            }
        }

        /// <summary>
        /// Same steps as DrawTopThreshold, using the TR image, the rotated right crop, the right
        /// centre, the right corners and m_right_threshold.
        /// </summary>
        private void DrawRightThreshold()
        {
            try
            {
                if (m_graphic == null) return;
                if (m_TR == null) return;
                if (m_threshold_image != null) m_threshold_image.Dispose();
                if (m_SW != null) m_SW.Dispose();
                if (m_is_swl_horizontal && m_R_Cropped != null)
                {// taken when both SWL Horizontal and rotated images are available
                    if (m_CropPU != null) m_CropPU.Dispose();
                    if (m_SW != null) m_SW.Dispose();
                    m_SW = new EImageBW8(m_TR.Width, m_TR.Height);
                    m_CropPU = new EROIBW8();
                    // The right crop is passed to PUswFilteringTB with the same kernel as the top
                    // and bottom sides.
                    m_PU = SWAlgo.PUswFilteringTB(m_R_Cropped, m_swl_horizontal_kernel);

                    m_CropPU.Attach(m_SW, (int)(m_sw_right_center.X - (m_PU.Width / 2)), (int)(m_sw_right_center.Y - (m_PU.Height / 2)), m_PU.Width, m_PU.Height);
                    EasyImage.Copy(m_PU, m_CropPU);
                    m_CropPU.Detach();
                }
                m_threshold_image = new EImageBW8(m_TR.Width, m_TR.Height);
                EasyImage.Threshold((m_is_swl_horizontal && m_R_Cropped != null) ? m_SW : m_TR, m_threshold_image, (uint)m_right_threshold);
                m_threshold_image.Draw(m_graphic, SMPRT.DisplayZoomScaleX, SMPRT.DisplayZoomScaleY);

                //Draw corner points for calibration
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                for (int i = 0; i < m_sw_right_corner_point_list.Count; i++)
                {
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3));
                    m_graphic.DrawLine(pen, (Convert.ToInt32(m_sw_right_corner_point_list[i].X) + 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].Y) - 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].X) - 3), (Convert.ToInt32(m_sw_right_corner_point_list[i].Y) + 3));
                }

                for (int i = 0; i < m_sw_right_corner_point_list.Count; i++)
                {
                    int temp_point = i;
                    if (temp_point < 4)
                    {
                        if (temp_point == 3)
                            temp_point = 0;
                        else
                            temp_point++;
                        m_graphic.DrawLine(pen, m_sw_right_corner_point_list[i].X, m_sw_right_corner_point_list[i].Y, m_sw_right_corner_point_list[temp_point].X, m_sw_right_corner_point_list[temp_point].Y);
                    }
                    else
                        break;
                }
            }
            catch (Exception exp)
            {
                SMMain.SendDebugMsg( exp.ToString()  );
            }
        }

		#endregion //*** SideWall Drawing ***

        #region Param Mode

        /// <summary>
        /// Flips the unit, then shows the stored value for the new unit. The resulting TextChanged
        /// writes that same value back into its own field.
        /// </summary>
        private void BackSideAreaModeBtn_Click(object sender, EventArgs e)
        {
            BackSideAreaModeBtn.Text = ToggleParamMode(BackSideAreaModeBtn.Text, ref m_is_micron_area, false);
            // Example: with m_area 500 and m_area_percent 5 in micron mode, clicking shows "%" and
            // "5"; clicking again shows "μm²" and "500".
            BackSideAreaTextBx.Text = ToggleParamDisplay(m_area, m_area_percent, m_is_micron_area);
        }

        private void BackSideWidthModeBtn_Click(object sender, EventArgs e)
        {
            BackSideWidthModeBtn.Text = ToggleParamMode(BackSideWidthModeBtn.Text, ref m_is_micron_width, true);
            BackSideWidthTextBx.Text = ToggleParamDisplay(m_width, m_width_percent, m_is_micron_width);
        }

        private void BackSideLengthModeBtn_Click(object sender, EventArgs e)
        {
            BackSideLengthModeBtn.Text = ToggleParamMode(BackSideLengthModeBtn.Text, ref m_is_micron_length, true);
            BackSideLengthTextBx.Text = ToggleParamDisplay(m_length, m_length_percent, m_is_micron_length);
        }

        private void BackSideAccLengthModeBtn_Click(object sender, EventArgs e)
        {
            BackSideAccLengthModeBtn.Text = ToggleParamMode(BackSideAccLengthModeBtn.Text, ref m_is_micron_acc_length, true);
            BackSideAccLengthTextBx.Text = ToggleParamDisplay(m_acc_length, m_acc_length_percent, m_is_micron_acc_length);
        }

        private void SideWallAdvanceAreaModeBtn_Click(object sender, EventArgs e)
        {
            SideWallAdvanceAreaModeBtn.Text = ToggleParamMode(SideWallAdvanceAreaModeBtn.Text, ref m_is_micron_advance_area , false);
            SideWallAdvanceAreaTextBx.Text = ToggleParamDisplay(m_advance_area, m_advance_area_percent, m_is_micron_advance_area);
        }

        private void SideWallAdvanceWidthModeBtn_Click(object sender, EventArgs e)
        {
            SideWallAdvanceWidthModeBtn.Text = ToggleParamMode(SideWallAdvanceWidthModeBtn.Text, ref m_is_micron_advance_width,true);
            SideWallAdvanceWidthTextBx.Text = ToggleParamDisplay(m_advance_width, m_advance_width_percent, m_is_micron_advance_width);
        }

        private void SideWallAdvanceLengthModeBtn_Click(object sender, EventArgs e)
        {
            SideWallAdvanceLengthModeBtn.Text = ToggleParamMode(SideWallAdvanceLengthModeBtn.Text,ref m_is_micron_advance_length,true);
            SideWallAdvanceLengthTextBx.Text = ToggleParamDisplay(m_advance_length, m_advance_length_percent, m_is_micron_advance_length);
        }

        /// <summary>
        /// Area limits pass false to get "μm²"; lengths and widths pass true to get "μm". Percent
        /// mode always returns "%".
        /// </summary>
        private string ShowParamMode(bool ismicron,bool Is1DSpace)
        {
			if(ismicron && Is1DSpace) return "μm";
			if(ismicron && !Is1DSpace) return "μm²";
			return "%";
		}

        /// <summary>
        /// Flips the flag, but derives the new label from the current button text, not from the
        /// flag. The label is correct only while the text and flag agree, which Initialization sets
        /// up.
        /// </summary>
        private string ToggleParamMode(string stringInstance, ref bool ismicron, bool Is1DSpace)
        {
			ismicron = !ismicron;
			// "%" becomes the micron label and any other text becomes "%". For example, "μm²"
			// becomes "%", and "%" becomes "μm²" when Is1DSpace is false.
			return (stringInstance == "%") ? (Is1DSpace ? "μm" : "μm²" ): "%";
		}

        /// <summary>
        /// Picks which stored number to show. Neither value is converted.
        /// </summary>
        private string ToggleParamDisplay(int micronvalue, int percentvalue, bool ismicron)
        {
            return ismicron ? micronvalue.ToString() : percentvalue.ToString();
        }

		#endregion //*** Param Mode ***

        /// <summary>
        /// An advance limit is usable only when the master switch and the matching basic limit are
        /// both checked. The text boxes reuse the check boxes' enabled state, so they must be set
        /// after them.
        /// </summary>
        private void EnableDisableAdvanceSettings()
        {
            SideWallAdvanceAreaChkBx.Enabled = EnableBackSideAdSetting.Checked && BackSideAreaChkBx.Checked;
            SideWallAdvanceWidthChkBx.Enabled = EnableBackSideAdSetting.Checked && BackSideWidthChkBx.Checked;
            SideWallAdvanceLengthChkBx.Enabled = EnableBackSideAdSetting.Checked && BackSideLengthChkBx.Checked;

            // Follows the check box's enabled state, not its checked state. An enabled but
            // unchecked advance box therefore still leaves its text box editable.
            SideWallAdvanceAreaTextBx.Enabled = EnableBackSideAdSetting.Checked && SideWallAdvanceAreaChkBx.Enabled;
            SideWallAdvanceWidthTextBx.Enabled = EnableBackSideAdSetting.Checked && SideWallAdvanceWidthChkBx.Enabled;
            SideWallAdvanceLengthTextBx.Enabled = EnableBackSideAdSetting.Checked && SideWallAdvanceLengthChkBx.Enabled;

            // The flag is stored last, from the master check box.
            m_enable_advance_check = EnableBackSideAdSetting.Checked;
        }

        /// <summary>
        /// Shows or hides the overlapping advance group and relabels the button to match its new
        /// visibility.
        /// </summary>
        private void ShowAdvanceSettingsBtn_Click(object sender, EventArgs e)
        {
            gbAdvanceSetting.Visible = !gbAdvanceSetting.Visible;
            if(gbAdvanceSetting.Visible) ShowAdvanceSettingsBtn.Text = "Hide Advance Settings";
            if(!gbAdvanceSetting.Visible) ShowAdvanceSettingsBtn.Text = "Show Advance Settings";
        }

        /// <summary>
        /// Each click swaps between AND and OR and updates the label to match.
        /// </summary>
        private void ChipSettingLogicBtn_Click(object sender, EventArgs e)
        {
            m_is_chip_and = !m_is_chip_and;
            ChipSettingLogicBtn.Text = m_is_chip_and ? "AND" : "OR"; //AND based chip setting
        }

        /// <summary>
        /// Checked means touching the ROI border fails; unchecked selects the touch-border-no-fail
        /// method.
        /// </summary>
        private void TouchBorderFailChbBx_CheckedChanged(object sender, EventArgs e)
        {
            m_is_chip_touch_border = TouchBorderFailChbBx.Checked;
        }



        /// <summary>
        /// Enables or disables all six inner-length inputs together and stores the flag. Unchecking
        /// does not clear the stored values.
        /// </summary>
        private void ChkBoxInnerLength_CheckedChanged(object sender, EventArgs e)
        {
            txbInnerLengthCompensation.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;
            btnInnerLengthCompUnit.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;

            txbInnerLengthMinChipDepth.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;
            btnInnerLengthChipDepthUnit.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;

            txbInnerLengthMinChipLength.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;
            btnInnerLengthChipLengthUnit.Enabled = ChkBoxInnerLength.Checked && m_enable_UR_sw_setting_chip;

            // Set after the controls so the flag matches the check box even when the inputs stay
            // locked by m_enable_UR_sw_setting_chip.
            m_is_enable_innerlength = ChkBoxInnerLength.Checked;
        }

        /// <summary>
        /// Integer-only validation through InspectionParamChange, so decimal input such as "1.5" is
        /// replaced by the stored value.
        /// </summary>
        private void txbInnerLengthCompensation_TextChanged(object sender, EventArgs e)
        {
            txbInnerLengthCompensation.Text = InspectionParamChange(txbInnerLengthCompensation.Text, ref m_innerlength_compensation, ref m_innerlength_compensation_perc, m_is_innerlength_compunit_um);
        }

        /// <summary>
        /// Toggles compensation between μm and %. Like the other unit buttons, it relies on the
        /// button text matching m_is_innerlength_compunit_um.
        /// </summary>
        private void btnInnerLengthCompUnit_Click(object sender, EventArgs e)
        {
            btnInnerLengthCompUnit.Text = ToggleParamMode(btnInnerLengthCompUnit.Text, ref m_is_innerlength_compunit_um, true);
            txbInnerLengthCompensation.Text = ToggleParamDisplay(m_innerlength_compensation, m_innerlength_compensation_perc, m_is_innerlength_compunit_um);
        }

        /// <summary>
        /// Validated into the chip-depth micron or percent field, depending on
        /// m_is_innerlength_depthunit_um.
        /// </summary>
        private void txbInnerLengthMinChipDepth_TextChanged(object sender, EventArgs e)
        {
            txbInnerLengthMinChipDepth.Text = InspectionParamChange(txbInnerLengthMinChipDepth.Text, ref m_innerlength_chipdepth, ref m_innerlength_chipdepth_perc, m_is_innerlength_depthunit_um);
        }

        private void btnInnerLengthChipDepthUnit_Click(object sender, EventArgs e)
        {
            btnInnerLengthChipDepthUnit.Text = ToggleParamMode(btnInnerLengthChipDepthUnit.Text, ref m_is_innerlength_depthunit_um, true);
            txbInnerLengthMinChipDepth.Text = ToggleParamDisplay(m_innerlength_chipdepth, m_innerlength_chipdepth_perc, m_is_innerlength_depthunit_um);
        }

        /// <summary>
        /// Validated into the chip-length micron or percent field, depending on
        /// m_is_innerlength_lengthunit_um.
        /// </summary>
        private void txbInnerLengthMinChipLength_TextChanged(object sender, EventArgs e)
        {
            txbInnerLengthMinChipLength.Text = InspectionParamChange(txbInnerLengthMinChipLength.Text, ref m_innerlength_chiplength, ref m_innerlength_chiplength_perc, m_is_innerlength_lengthunit_um);
        }

        private void btnInnerLengthChipLengthUnit_Click(object sender, EventArgs e)
        {
            btnInnerLengthChipLengthUnit.Text = ToggleParamMode(btnInnerLengthChipLengthUnit.Text, ref m_is_innerlength_lengthunit_um, true);
            txbInnerLengthMinChipLength.Text = ToggleParamDisplay(m_innerlength_chiplength, m_innerlength_chiplength_perc, m_is_innerlength_lengthunit_um);
        }
    }//=== end class BackSideUserControl ===//
}//=== end namespace PRT ===//
