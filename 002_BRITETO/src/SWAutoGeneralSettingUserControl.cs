/*
 * Hosts the side-wall inspection settings screen. It shows a title, a page area and four buttons:
 * three swap one of the sub-pages into the page area, and the fourth returns to a main tab.
 * LoadSetting copies values from the shared SMPRT store into the sub-page controls, and
 * SaveSetting copies them back. Some values live on SMPRT itself and others on the entry
 * Template[SMPRT.TemplateNo]. The host must call SetMainTabPage before Main is pressed.
 * SetGraphic, SetImages and SetCornerPoints pass a drawing target, images and edge points on to
 * the back side and crack pages.
 */
using BRITETO.User_Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;

namespace BRITETO
{
    public class SWAutoGeneralSettingUserControl : UserControl
    {
        #region constructor
        public SWAutoGeneralSettingUserControl()
        {
            // Creates the designer controls; the buttons and split panels used in the rest of the
            // constructor are null until this runs.
            InitializeComponent();

            // Only the back side page gets its heading text here; the other pages keep their own.
            m_back_side_setting.Label = "Back Side Setting";
            // Each page is initialized once here, before LoadSetting has put any stored value into
            // it.
            m_bump_side_setting.Initialization();
            m_back_side_setting.Initialization();
            m_default_chip_setting.Initialization();
            m_crack_setting.Initialization();
            // Simulates a press on General so the three page buttons start in the General state,
            // with General disabled and the other two enabled.
            SideWallThicknessBtn.PerformClick();
            // Places the general page in the lower panel of splitContainer1, under the title, as
            // the starting view.
            splitContainer1.Panel2.Controls.Add(m_default_chip_setting);
        }

        #endregion

        #region private members

        /// <summary>
        /// Both stay null until SetMainTabPage is called, and MainBtn_Click reads them.
        /// </summary>
        private TabPage m_tab_page = null;
        private TabControl m_tab_control = null;
        /// <summary>
        /// The sub-pages are created once with this control and reused. The page buttons only move
        /// them in and out of the lower panel, so a page keeps its property values when the user
        /// switches away.
        /// </summary>
        private SWThicknessUserControl m_default_chip_setting = new SWThicknessUserControl();
        private SWAutoChipUserControl m_bump_side_setting = new SWAutoChipUserControl();
        private BackSideUserControl m_back_side_setting = new BackSideUserControl();
        private SWCrackUserControl m_crack_setting = new SWCrackUserControl();
        #endregion

        #region Private function

        /// <summary>
        /// Pushes this control behind its siblings and switches the host's tab control to the
        /// stored page. Without a prior SetMainTabPage, m_tab_control is null and the assignment
        /// throws.
        /// </summary>
        private void MainBtn_Click(object sender, EventArgs e)
        {
            SendToBack();
            m_tab_control.SelectedTab = m_tab_page;
        }

        /// <summary>
        /// Each page button clears the lower panel and adds one page. Clear detaches the previous
        /// page without disposing it. The pressed button is then disabled and the other two
        /// enabled, so the disabled one marks the page on screen.
        /// </summary>
        private void SideWallThicknessBtn_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_default_chip_setting);

            SideWallThicknessBtn.Enabled = false;
            SideWallChipBtn.Enabled = true;
            SideWallCrackBtn.Enabled = true;
        }

        private void SideWallChipBtn_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_bump_side_setting);

            SideWallThicknessBtn.Enabled = true;
            SideWallChipBtn.Enabled = false;
            SideWallCrackBtn.Enabled = true;
        }

        private void SideWallCrackBtn_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_crack_setting);
            SideWallThicknessBtn.Enabled = true;
            SideWallChipBtn.Enabled = true;
            SideWallCrackBtn.Enabled = false;
        }
        /// <summary>
        /// Fills the chip page from SMPRT. The enable flags, side intensity differences, filter,
        /// AND choice and compensation come from SMPRT's own fields; size limits and chip colour
        /// come from the selected template.
        /// </summary>
        private void LoadBumpSideSetting()
        {
            m_bump_side_setting.IsEnableArea = SMPRT.IsCheckSWChipArea;
            m_bump_side_setting.IsEnableWidth = SMPRT.IsCheckSWChipWidth;
            m_bump_side_setting.IsEnableLength = SMPRT.IsCheckSWChipLength;
            m_bump_side_setting.IsEnableAccum = SMPRT.IsCheckSWChipAccum;

            m_bump_side_setting.TopIntensityDifference = SMPRT.SWTopIntensityDifference;
            m_bump_side_setting.BottomIntensityDifference = SMPRT.SWBottomIntensityDifference;
            m_bump_side_setting.LeftIntensityDifference = SMPRT.SWLeftIntensityDifference;
            m_bump_side_setting.RIghtIntensityDifference = SMPRT.SWRightIntensityDifference;

            m_bump_side_setting.IsEnableFilter = SMPRT.IsEnableSWFilter;
            m_bump_side_setting.FilterArea = SMPRT.FilterArea;
            m_bump_side_setting.FilterLength = SMPRT.FilterLength;

            // SMPRT.TemplateNo must be a valid index into SMPRT.Template when this runs. The (int)
            // casts give the page whole-number limits.
            m_bump_side_setting.ChipArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea;
            m_bump_side_setting.ChipLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength;
            m_bump_side_setting.ChipWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth;
            m_bump_side_setting.ChipAccum = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum;

            m_bump_side_setting.IsEnableChip = SMPRT.IsCheckSideWallChip;
            // The page stores the opposite flag to the template, so the value is inverted here and
            // inverted again in SaveChipSetting.
            m_bump_side_setting.IsWhiteChip = !SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;
            m_bump_side_setting.IsAndCondition = SMPRT.isSWAnd;
            m_bump_side_setting.ChipCompensation = SMPRT.SWCompensationPx;
            m_bump_side_setting.IsEnableCompensation = SMPRT.IsEnableSWCompensation;

            // Runs after every property is assigned, so it sees the loaded values.
            m_bump_side_setting.Initialization();
        }

        /// <summary>
        /// Fills the back side page. The four check flags come from SMPRT's own fields; the
        /// per-side thresholds and the area, length, width and accumulated-length limits come from
        /// the selected template.
        /// </summary>
        private void LoadBackSideSetting()
        {
            m_back_side_setting.SidewallAreaCheck = SMPRT.IsCheckSWBackChipArea;
            m_back_side_setting.SidewallWidthCheck = SMPRT.IsCheckSWBackChipWidth;
            m_back_side_setting.SidewallLengthCheck = SMPRT.IsCheckSWBackChipLength;
            m_back_side_setting.SidewallAccLengthCheck = SMPRT.IsCheckSWBackChipAccum;

            m_back_side_setting.TopThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackTopChipThreshold;
            m_back_side_setting.BottomThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackBottomChipThreshold;
            m_back_side_setting.LeftThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackLeftChipThreshold;
            m_back_side_setting.RightThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackRightChipThreshold;

            m_back_side_setting.SidewallArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipArea;
            m_back_side_setting.SidewallLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLength;
            m_back_side_setting.SidewallWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidth;
            m_back_side_setting.SidewallAccLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccum;

            m_back_side_setting.Initialization();
        }
        /// <summary>
        /// Fills the general page with the pass score and the thickness check settings, all taken
        /// from SMPRT's own fields.
        /// </summary>
        private void LoadSWDefaultSetting()
        {
            // The stored score is a fraction shown as a percentage: for example 0.8 becomes 80 on
            // the page.
            m_default_chip_setting.SidewallScore = SMPRT.m_fSWPassScore * 100;
            m_default_chip_setting.EnableSidewallThickness = SMPRT.IsCheckUnitThickness_4Sides;
            m_default_chip_setting.MinThickness = SMPRT.MinThickness;
            m_default_chip_setting.MaxThickness = SMPRT.MaxThickness;
            m_default_chip_setting.NoPartition = SMPRT.nSideWallThicknessPartition;
            m_default_chip_setting.ThicknessDiff = SMPRT.ThicknessDifference;

            m_default_chip_setting.Initialization();
        }

        /// <summary>
        /// Fills the crack page. Crack depth, crack length and the filter values come from the
        /// selected template; the enable flags, the per-side thresholds, and the coverage and
        /// tolerance values come from SMPRT's own fields.
        /// </summary>
        private void LoadSWCrackSetting()
        {
            m_crack_setting.EnableSideWallCrack = SMPRT.IsCheckSideWallCrack;
            m_crack_setting.EnableElongation = SMPRT.IsCheckElongation;

            m_crack_setting.CrackDepth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue;
            m_crack_setting.CrackLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue;
            m_crack_setting.IsAndCondition = SMPRT.isSWAnd;

            // The top threshold is read from SideWallCrackThreshold, which has no side in its
            // name, while the other three sides have their own fields.
            m_crack_setting.TopThreshold = SMPRT.SideWallCrackThreshold;
            m_crack_setting.BottomThreshold = SMPRT.SideWallBottomCrackThreshold;
            m_crack_setting.LeftThreshold = SMPRT.SideWallLeftCrackThreshold;
            m_crack_setting.RightThreshold = SMPRT.SideWallRightCrackThreshold;

            // The template's SWFilterSize is shown as Coarse and SWFilterSensitivity as Fine; the
            // save method maps them back the same way.
            m_crack_setting.Coarse = SMPRT.Template[SMPRT.TemplateNo].SWFilterSize;
            m_crack_setting.Fine = SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity;

            // Coverages are fractions shown as percentages, for example 0.9 shown as 90, and
            // divided by 100 again on save.
            m_crack_setting.BumpSideCoverage = SMPRT.BumpSideCoverage * 100;
            m_crack_setting.BumpSideTolerance = SMPRT.BumpSideTolerancePX;

            m_crack_setting.BackSideCoverage = SMPRT.BackSideCoverage * 100;
            m_crack_setting.BackSideTolerance = SMPRT.BackSideTolerancePX;
            m_crack_setting.Initialization();
        }

        /// <summary>
        /// Writes the chip page back into the same SMPRT fields and template entry that
        /// LoadBumpSideSetting read from, with the same split between shared and per-template
        /// values.
        /// </summary>
        private void SaveChipSetting()
        {
            SMPRT.IsCheckSideWallChip = m_bump_side_setting.IsEnableChip;
            SMPRT.IsCheckSWChipArea = m_bump_side_setting.IsEnableArea;
            SMPRT.IsCheckSWChipWidth = m_bump_side_setting.IsEnableWidth;
            SMPRT.IsCheckSWChipLength = m_bump_side_setting.IsEnableLength;
            SMPRT.IsCheckSWChipAccum = m_bump_side_setting.IsEnableAccum;

            SMPRT.IsEnableSWFilter = m_bump_side_setting.IsEnableFilter;
            SMPRT.FilterArea = m_bump_side_setting.FilterArea;
            SMPRT.FilterLength = m_bump_side_setting.FilterLength;

            SMPRT.SWTopIntensityDifference = m_bump_side_setting.TopIntensityDifference;
            SMPRT.SWBottomIntensityDifference = m_bump_side_setting.BottomIntensityDifference;
            SMPRT.SWLeftIntensityDifference = m_bump_side_setting.LeftIntensityDifference;
            SMPRT.SWRightIntensityDifference = m_bump_side_setting.RIghtIntensityDifference;
            // Inverts the page's white-chip flag to restore the template's black-chip flag.
            SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip = !m_bump_side_setting.IsWhiteChip;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea = m_bump_side_setting.ChipArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength = m_bump_side_setting.ChipLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth = m_bump_side_setting.ChipWidth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum = m_bump_side_setting.ChipAccum;

            // isSWAnd is also written by SaveSWCrackSetting. Because SaveSetting runs that method
            // later, the crack page's AND choice is the one left in SMPRT.
            SMPRT.isSWAnd = m_bump_side_setting.IsAndCondition;
            SMPRT.IsEnableSWCompensation = m_bump_side_setting.IsEnableCompensation;
            SMPRT.SWCompensationPx = m_bump_side_setting.ChipCompensation;
        }

        /// <summary>
        /// Writes the back side flags to SMPRT and the thresholds and limits to the selected
        /// template, mirroring LoadBackSideSetting.
        /// </summary>
        private void SaveBackSideSetting()
        {
            SMPRT.IsCheckSWBackChipArea = m_back_side_setting.SidewallAreaCheck;
            SMPRT.IsCheckSWBackChipWidth = m_back_side_setting.SidewallWidthCheck;
            SMPRT.IsCheckSWBackChipLength = m_back_side_setting.SidewallLengthCheck;
            SMPRT.IsCheckSWBackChipAccum = m_back_side_setting.SidewallAccLengthCheck;

            SMPRT.Template[SMPRT.TemplateNo].SWBackTopChipThreshold = m_back_side_setting.TopThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackBottomChipThreshold = m_back_side_setting.BottomThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackLeftChipThreshold = m_back_side_setting.LeftThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackRightChipThreshold = m_back_side_setting.RightThreshold;

            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipArea = m_back_side_setting.SidewallArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLength = m_back_side_setting.SidewallLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidth = m_back_side_setting.SidewallWidth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccum = m_back_side_setting.SidewallAccLength;
        }

        /// <summary>
        /// Writes the general page back, turning the percentage score into a fraction again: 80
        /// becomes 0.8.
        /// </summary>
        private void SaveDefaultSWSetting()
        {
            SMPRT.m_fSWPassScore = m_default_chip_setting.SidewallScore / 100;
            SMPRT.IsCheckUnitThickness_4Sides = m_default_chip_setting.EnableSidewallThickness;
            SMPRT.MinThickness = m_default_chip_setting.MinThickness;
            SMPRT.MaxThickness = m_default_chip_setting.MaxThickness;
            SMPRT.nSideWallThicknessPartition = m_default_chip_setting.NoPartition;
            SMPRT.ThicknessDifference = m_default_chip_setting.ThicknessDiff;
        }

        /// <summary>
        /// Writes the crack page back into the fields LoadSWCrackSetting read from.
        /// </summary>
        private void SaveSWCrackSetting()
        {
            SMPRT.IsCheckSideWallCrack = m_crack_setting.EnableSideWallCrack;
            SMPRT.IsCheckElongation = m_crack_setting.EnableElongation;

            SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue = m_crack_setting.CrackDepth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue = m_crack_setting.CrackLength;
            SMPRT.isSWAnd = m_crack_setting.IsAndCondition;

            SMPRT.SideWallCrackThreshold = m_crack_setting.TopThreshold;
            SMPRT.SideWallBottomCrackThreshold = m_crack_setting.BottomThreshold;
            SMPRT.SideWallLeftCrackThreshold = m_crack_setting.LeftThreshold;
            SMPRT.SideWallRightCrackThreshold = m_crack_setting.RightThreshold;

            SMPRT.Template[SMPRT.TemplateNo].SWFilterSize = m_crack_setting.Coarse;
            SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity = m_crack_setting.Fine;

            // Reverses the load-time scaling: 90 on the page is stored as 0.9.
            SMPRT.BumpSideCoverage = m_crack_setting.BumpSideCoverage / 100;
            SMPRT.BumpSideTolerancePX = m_crack_setting.BumpSideTolerance;

            SMPRT.BackSideCoverage = m_crack_setting.BackSideCoverage / 100;
            SMPRT.BackSideTolerancePX = m_crack_setting.BackSideTolerance;
        }
        #endregion

        #region public function
        /// <summary>
        /// Stores the tab control and page that MainBtn_Click returns to; call this before the Main
        /// button can be pressed.
        /// </summary>
        public void SetMainTabPage(TabControl i_tab_control, TabPage i_tab_page)
        {
            m_tab_page = i_tab_page;
            m_tab_control = i_tab_control;
        }

        /// <summary>
        /// Passes the same graphics reference to the back side and crack pages only; the chip and
        /// general pages don't receive it.
        /// </summary>
        public void SetGraphic(ref Graphics i_graphic)
        {
            m_back_side_setting.SetGraphic(ref i_graphic);
            m_crack_setting.SetGraphic(ref i_graphic);
        }

        /// <summary>
        /// Hands the two Open eVision 8-bit grayscale images, in the same order, to the back side
        /// and crack pages.
        /// </summary>
        public void SetImages(Euresys.Open_eVision_2_8.EImageBW8 i_TR, Euresys.Open_eVision_2_8.EImageBW8 i_BL)
        {
            m_back_side_setting.SetImages(i_TR, i_BL);
            m_crack_setting.SetImages(i_TR, i_BL);
        }

        /// <summary>
        /// Gives both the back side and crack pages the same four point lists, in left, top, right,
        /// bottom order.
        /// </summary>
        public void SetCornerPoints(List<PointF> i_left, List<PointF> i_top, List<PointF> i_right, List<PointF> i_bottom)
        {
            m_back_side_setting.SetCornerPoints(i_left, i_top, i_right, i_bottom);
            m_crack_setting.SetCornerPoints(i_left, i_top, i_right, i_bottom);
        }

        /// <summary>
        /// Replaces the designer's placeholder text in the title label.
        /// </summary>
        public void SetTitle(String i_title)
        {
            Label.Text = i_title;
        }

        /// <summary>
        /// Refreshes all four pages from SMPRT. Each load reads the template chosen by
        /// SMPRT.TemplateNo at the moment of the call, so call it again after that index changes.
        /// </summary>
        public void LoadSetting()
        {
            LoadBumpSideSetting();
            LoadBackSideSetting();
            LoadSWDefaultSetting();
            LoadSWCrackSetting();
        }

        /// <summary>
        /// Saves the chip page, then the general page, then the crack page. The order decides which
        /// page's AND choice is kept in SMPRT.isSWAnd.
        /// </summary>
        public void SaveSetting()
        {
            SaveChipSetting();
            SaveDefaultSWSetting();
            SaveSWCrackSetting();
        }
        #endregion

        #region Designer

        /// <summary>
        /// SWGeneralSetting splits the control into an upper area (title and page) and a lower
        /// strip holding the four buttons. splitContainer1 divides the upper area into the fixed
        /// title band and the page panel.
        /// </summary>
        private SplitContainer SWGeneralSetting;
        private SplitContainer splitContainer1;
        private SRMControl.SRMButton SideWallThicknessBtn;
        private SRMControl.SRMButton MainBtn;
        private Label Label;
        private SRMControl.SRMButton SideWallChipBtn;
        private SRMControl.SRMButton SideWallCrackBtn;
        private IContainer components = null;

        #endregion

        #region Helper Method

        /// <summary>
        /// Standard dispose pattern: the designer component container is disposed only on an
        /// explicit dispose, then the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 260 by 650 control whose outer splitter sits at 514, with a
        /// 66-pixel title band above the page panel. Layout is suspended while the controls are
        /// added and resumed at the end so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.SWGeneralSetting = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Label = new System.Windows.Forms.Label();
            this.SideWallCrackBtn = new SRMControl.SRMButton();
            this.SideWallChipBtn = new SRMControl.SRMButton();
            this.SideWallThicknessBtn = new SRMControl.SRMButton();
            this.MainBtn = new SRMControl.SRMButton();
            this.SWGeneralSetting.Panel1.SuspendLayout();
            this.SWGeneralSetting.Panel2.SuspendLayout();
            this.SWGeneralSetting.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SWGeneralSetting
            // 
            this.SWGeneralSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SWGeneralSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SWGeneralSetting.Location = new System.Drawing.Point(0, 0);
            this.SWGeneralSetting.Name = "SWGeneralSetting";
            this.SWGeneralSetting.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SWGeneralSetting.Panel1
            // 
            this.SWGeneralSetting.Panel1.Controls.Add(this.splitContainer1);
            // 
            // SWGeneralSetting.Panel2
            // 
            this.SWGeneralSetting.Panel2.Controls.Add(this.SideWallCrackBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.SideWallChipBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.SideWallThicknessBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.MainBtn);
            this.SWGeneralSetting.Size = new System.Drawing.Size(260, 650);
            this.SWGeneralSetting.SplitterDistance = 514;
            this.SWGeneralSetting.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Label);
            this.splitContainer1.Size = new System.Drawing.Size(260, 514);
            this.splitContainer1.SplitterDistance = 66;
            this.splitContainer1.TabIndex = 0;
            // 
            // Label
            // 
            this.Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label.Location = new System.Drawing.Point(61, 19);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(135, 28);
            this.Label.TabIndex = 233;
            this.Label.Text = "-----";
            this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SideWallCrackBtn
            // 
            this.SideWallCrackBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SideWallCrackBtn.Location = new System.Drawing.Point(131, 9);
            this.SideWallCrackBtn.Name = "SideWallCrackBtn";
            this.SideWallCrackBtn.Size = new System.Drawing.Size(114, 44);
            this.SideWallCrackBtn.TabIndex = 463;
            this.SideWallCrackBtn.Text = "Side Wall Crack";
            this.SideWallCrackBtn.UseVisualStyleBackColor = true;
            this.SideWallCrackBtn.Click += new System.EventHandler(this.SideWallCrackBtn_Click);
            // 
            // SideWallChipBtn
            // 
            this.SideWallChipBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SideWallChipBtn.Location = new System.Drawing.Point(13, 10);
            this.SideWallChipBtn.Name = "SideWallChipBtn";
            this.SideWallChipBtn.Size = new System.Drawing.Size(114, 44);
            this.SideWallChipBtn.TabIndex = 449;
            this.SideWallChipBtn.Text = "Side Wall Chip";
            this.SideWallChipBtn.UseVisualStyleBackColor = true;
            this.SideWallChipBtn.Click += new System.EventHandler(this.SideWallChipBtn_Click);
            // 
            // SideWallThicknessBtn
            // 
            this.SideWallThicknessBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallThicknessBtn.Location = new System.Drawing.Point(12, 58);
            this.SideWallThicknessBtn.Name = "SideWallThicknessBtn";
            this.SideWallThicknessBtn.Size = new System.Drawing.Size(114, 44);
            this.SideWallThicknessBtn.TabIndex = 409;
            this.SideWallThicknessBtn.Text = "General";
            this.SideWallThicknessBtn.UseVisualStyleBackColor = true;
            this.SideWallThicknessBtn.Click += new System.EventHandler(this.SideWallThicknessBtn_Click);
            // 
            // MainBtn
            // 
            this.MainBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainBtn.Location = new System.Drawing.Point(132, 58);
            this.MainBtn.Name = "MainBtn";
            this.MainBtn.Size = new System.Drawing.Size(113, 44);
            this.MainBtn.TabIndex = 407;
            this.MainBtn.Text = "Main";
            this.MainBtn.UseVisualStyleBackColor = true;
            this.MainBtn.Click += new System.EventHandler(this.MainBtn_Click);
            // 
            // SWAutoGeneralSettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.SWGeneralSetting);
            this.Name = "SWAutoGeneralSettingUserControl";
            this.Size = new System.Drawing.Size(260, 650);
            this.SWGeneralSetting.Panel1.ResumeLayout(false);
            this.SWGeneralSetting.Panel2.ResumeLayout(false);
            this.SWGeneralSetting.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
