/*
 * Holds four sidewall inspection settings pages and moves their values between those pages and the
 * shared SMPRT store. The constructor creates and initializes all four pages once and shows the
 * chip page; the page buttons then swap which single page fills the lower slot of the inner split.
 * LoadSetting copies global SMPRT values and the entries of SMPRT.Template[SMPRT.TemplateNo] into
 * the pages, and SaveSetting writes them back in the same order, logging changes only for the
 * inner-length fields of the two side pages. The Set methods pass images, graphics and geometry
 * from the caller to the pages that use them. SetMainTabPage must run before the Main button is
 * used.
 */
using Euresys.Open_eVision_2_8;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;

namespace BRITETO
{
    /// <summary>
    /// Owns its four child pages for its whole lifetime and never recreates them. Edits made on one
    /// page therefore survive switching to another page, and they reach SMPRT only when SaveSetting
    /// runs.
    /// </summary>
    public class SWGeneralSettingUserControl : UserControl
    {
        /// <summary>
        /// Outer split laid out top over bottom. Its top panel holds splitContainer1 and its bottom
        /// panel holds the five navigation buttons.
        /// </summary>
        System.Windows.Forms.SplitContainer SWGeneralSetting;
        /// <summary>
        /// Inner split with a fixed splitter. Panel1 shows the title Label, and Panel2 is the
        /// content slot where the page buttons keep exactly one child page at a time.
        /// </summary>
        System.Windows.Forms.SplitContainer splitContainer1;
        SRMControl.SRMButton CrackBtn;
        SRMControl.SRMButton ChipInBtn;
        SRMControl.SRMButton MainBtn;
        /// <summary>
        /// Title text. It starts as a placeholder from InitializeComponent and changes only through
        /// SetTitle.
        /// </summary>
        System.Windows.Forms.Label Label;
        /// <summary>
        /// Null until SetMainTabPage runs. MainBtn_Click reads this field together with
        /// m_tab_control to return to the caller's tab.
        /// </summary>
        System.Windows.Forms.TabPage m_tab_page = null;
        System.Windows.Forms.TabControl m_tab_control = null;
        /// <summary>
        /// Created together with this control and shown first, because the constructor puts it into
        /// the content slot. Its SWL filter values are also copied into both side pages each time
        /// one of them is opened.
        /// </summary>
        SWDefaultUserControl m_default_chip_setting = new SWDefaultUserControl();
        /// <summary>
        /// Always loads and saves the SMPRT fields without "Back" in their names. SMMain.IsNonFlip
        /// changes only its caption, not the fields it is bound to.
        /// </summary>
        BackSideUserControl m_bump_side_setting = new BackSideUserControl();
        /// <summary>
        /// Always loads and saves the SMPRT fields named with "Back" or "SWBack", whatever caption
        /// the constructor gives it.
        /// </summary>
        BackSideUserControl m_back_side_setting = new BackSideUserControl();
        /// <summary>
        /// Crack page. It receives images, graphics and corner points but no unit centers or
        /// rotated images.
        /// </summary>
        SWCrackUserControl m_crack_setting = new SWCrackUserControl();
        /// <summary>
        /// InitializeComponent never assigns this field, so the null check in Dispose keeps it from
        /// being used.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor sets this button's caption to match m_bump_side_setting's label.
        /// </summary>
        SRMControl.SRMButton BumpSideSettingBtn;
        /// <summary>
        /// The constructor sets this button's caption to match m_back_side_setting's label.
        /// </summary>
        SRMControl.SRMButton BackSideSettingBtn;

        /// <summary>
        /// Builds the layout, gives the two side pages and their buttons matching captions,
        /// initializes all four pages, and shows the chip page. Values from SMPRT are not loaded
        /// here; that is left to LoadSetting.
        /// </summary>
        public SWGeneralSettingUserControl()
        {
            InitializeComponent();

            // When IsNonFlip is false the captions follow the field names; when it is true the two
            // captions are exchanged. Only the text changes: m_bump_side_setting still reads and
            // writes the bump fields and m_back_side_setting the back fields. So with IsNonFlip
            // true, the page captioned "Back Side Setting" edits the bump-side values.
            if (!SMMain.IsNonFlip)
            {                
                m_bump_side_setting.Label = "Bump Side Setting";
                BumpSideSettingBtn.Text = "Bump Side Setting";
                m_back_side_setting.Label = "Back Side Setting";
                BackSideSettingBtn.Text = "Back Side Setting";
            }
            else
            {                
                m_bump_side_setting.Label = "Back Side Setting";
                BumpSideSettingBtn.Text = "Back Side Setting";
                m_back_side_setting.Label = "Bump Side Setting";
                BackSideSettingBtn.Text = "Bump Side Setting";
            }

            // Labels are assigned before Initialization, so anything Initialization derives from
            // Label already sees the final caption. Initialization runs here on the pages' own
            // starting values, and each Load method runs it again after real values are assigned.
            m_bump_side_setting.Initialization();
            m_back_side_setting.Initialization();
            m_default_chip_setting.Initialization();
            m_crack_setting.Initialization();
            // The chip page is the starting page. The constructor leaves all four page buttons
            // enabled.
            splitContainer1.Panel2.Controls.Add(m_default_chip_setting);
        }

        /// <summary>
        /// Stores the tab control and the page to select when Main is clicked. This must run before
        /// the Main button is pressed, because MainBtn_Click uses m_tab_control with no null check
        /// and would throw a NullReferenceException.
        /// </summary>
        public void SetMainTabPage(TabControl i_tab_control, TabPage i_tab_page)
        {
            m_tab_page = i_tab_page;
            m_tab_control = i_tab_control;
        }

        /// <summary>
        /// Passes the caller's Graphics variable by reference to the bump, back and crack pages;
        /// the chip page gets none. Because the same variable is passed three times by ref, if one
        /// page replaces it, the next page and the caller receive the replacement.
        /// </summary>
        public void SetGraphic(ref System.Drawing.Graphics i_graphic)
        {            
            m_bump_side_setting.SetGraphic(ref i_graphic);
            m_back_side_setting.SetGraphic(ref i_graphic);
            m_crack_setting.SetGraphic(ref i_graphic);
        }

        /// <summary>
        /// Forwards the same two images, in the same argument order, to the bump, back and crack
        /// pages. The chip page receives no images.
        /// </summary>
        public void SetImages(EImageBW8 i_TR, EImageBW8 i_BL)
        {
            m_bump_side_setting.SetImages(i_TR, i_BL);
            m_back_side_setting.SetImages(i_TR, i_BL);
            m_crack_setting.SetImages(i_TR, i_BL);
        }

        /// <summary>
        /// Forwards the four per-side point lists to the bump, back and crack pages. List is a
        /// reference type, so all three pages get the same list objects, and a change any page
        /// makes to a list is seen by the others and by the caller.
        /// </summary>
        public void SetCornerPoints(List<PointF> i_left, List<PointF> i_top, List<PointF> i_right, List<PointF> i_bottom)
        {
            m_bump_side_setting.SetCornerPoints(i_left, i_top, i_right, i_bottom);
            m_back_side_setting.SetCornerPoints(i_left, i_top, i_right, i_bottom);
            m_crack_setting.SetCornerPoints(i_left, i_top, i_right, i_bottom);
        }

        /// <summary>
        /// Only the two side pages receive unit centers. The crack page and the chip page do not.
        /// </summary>
        public void SetUnitCenter(PointF i_left, PointF i_top, PointF i_right, PointF i_bottom)
        {
            m_bump_side_setting.SetUnitCenter(i_left, i_top, i_right, i_bottom);
            m_back_side_setting.SetUnitCenter(i_left, i_top, i_right, i_bottom);
        }

        /// <summary>
        /// Rotated per-side images also go only to the two side pages.
        /// </summary>
        public void SetRotatedImage(EImageBW8 img_left, EImageBW8 img_top, EImageBW8 img_right, EImageBW8 img_bottom)
        {
            m_bump_side_setting.SetRotatedImage(img_left, img_top, img_right, img_bottom);
            m_back_side_setting.SetRotatedImage(img_left, img_top, img_right, img_bottom);
        }

        public void SetTitle(string i_title)
        {
            Label.Text = i_title;
        }

        /// <summary>
        /// Every step reads SMPRT.Template[SMPRT.TemplateNo], so SMPRT.TemplateNo must already
        /// select the wanted template before this call. Each Load step ends by running that page's
        /// Initialization again, so the pages rebuild from the loaded values. Any edits not yet
        /// saved are overwritten.
        /// </summary>
        public void LoadSetting()
        {
            LoadBumpSideSetting();
            LoadBackSideSetting();
            LoadSWDefaultSetting();
            LoadSWCrackSetting();
        }

        /// <summary>
        /// Writes all four pages back, including pages the user never opened. An unopened page
        /// still holds the values from the last LoadSetting, so saving rewrites those values, minus
        /// any fraction the load casts dropped. Only the two side-page saves write log entries.
        /// </summary>
        public void SaveSetting()
        {
            SaveBumpSideSetting();
            SaveBackSideSetting();
            SaveDefaultSWSetting();
            SaveSWCrackSetting();
        }

        /// <summary>
        /// Each Disable method routes its flag to one child page, and the flag defaults to true;
        /// passing false undoes it. Score, thickness, chip and chip bump/back switches go to the
        /// chip page. Side switches go to the matching side page, and crack switches go to the
        /// crack page.
        /// </summary>
        public void DisableScore(bool i_disable = true)
        {
            m_default_chip_setting.DisableScore(i_disable);
        }

        public void DisableThickness(bool i_disable = true)
        {
            m_default_chip_setting.DisableThickness(i_disable);
        }

        public void DisableChip(bool i_disable = true)
        {
            m_default_chip_setting.DisableChip(i_disable);
        }

        /// <summary>
        /// Routed to m_bump_side_setting, whose caption reads "Back Side Setting" when
        /// SMMain.IsNonFlip is true.
        /// </summary>
        public void DisableBumpSideSetting(bool i_disable = true)
        {
            m_bump_side_setting.DisableChipSetting(i_disable);
        }

        /// <summary>
        /// Threshold switch for the same page as DisableBumpSideSetting. It reaches the page
        /// through its own method, DisableChipThreshold.
        /// </summary>
        public void DisableBumpSideThreshold(bool i_disable = true)
        {
            m_bump_side_setting.DisableChipThreshold(i_disable);
        }

        /// <summary>
        /// Routed to m_back_side_setting, whose caption reads "Bump Side Setting" when
        /// SMMain.IsNonFlip is true.
        /// </summary>
        public void DisableBackSideSetting(bool i_disable = true)
        {
            m_back_side_setting.DisableChipSetting(i_disable);
        }

        public void DisableBackSideThreshold(bool i_disable = true)
        {
            m_back_side_setting.DisableChipThreshold(i_disable);
        }

        /// <summary>
        /// The three crack switches each call a method of the same name on the crack page.
        /// </summary>
        public void DisableCrackThreshold(bool i_disable = true)
        {
            m_crack_setting.DisableCrackThreshold(i_disable);
        }

        public void DisableCrackSetting(bool i_disable = true)
        {
            m_crack_setting.DisableCrackSetting(i_disable);
        }

        public void DisableCrack(bool i_disable = true)
        {
            m_crack_setting.DisableCrack(i_disable);
        }

        /// <summary>
        /// These two switches reach the chip page, not the side pages, even though their names
        /// mention bump and back.
        /// </summary>
        public void DisableChipBumpSetting(bool i_disable = true)
        {
            m_default_chip_setting.DisableChipBumpSetting(i_disable);
        }

        public void DisableChipBackSetting(bool i_disable = true)
        {
            m_default_chip_setting.DisableChipBackSetting(i_disable);
        }

        /// <summary>
        /// Takes no argument; whatever state the toggle flips is kept inside the chip page.
        /// </summary>
        public void ZoneMethodToggle()
        {
            m_default_chip_setting.ZoneMethodToggle();
        }

        /// <summary>
        /// Moves this control to the back of its parent's z-order, then selects the stored tab
        /// page. Both fields must have been set through SetMainTabPage.
        /// </summary>
        private void MainBtn_Click(object sender, System.EventArgs e)
        {
            this.SendToBack();
            m_tab_control.SelectedTab = m_tab_page;
        }

        /// <summary>
        /// Each page button follows the same pattern: clear the content slot, add one page, and
        /// disable only its own button so the visible page cannot be re-added. Controls.Clear
        /// detaches the previous page without disposing it, so its field still holds the edited
        /// values for SaveSetting.
        /// </summary>
        private void ChipInBtn_Click(object sender, System.EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_default_chip_setting);
            ChipInBtn.Enabled = false;
            BumpSideSettingBtn.Enabled = true;
            BackSideSettingBtn.Enabled = true;
            CrackBtn.Enabled = true;
        }

        /// <summary>
        /// Opening a side page first refreshes its advanced settings, then copies the SWL filter
        /// kernel and its enable flag from the chip page. A filter change made on the chip page,
        /// even one not yet saved, therefore appears here. The copy repeats on every opening, and
        /// nothing in this class copies the side page's values back.
        /// </summary>
        private void BumpSideSettingBtn_Click(object sender, System.EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_bump_side_setting);
            ChipInBtn.Enabled = true;
            BumpSideSettingBtn.Enabled = false;
            BackSideSettingBtn.Enabled = true;
            CrackBtn.Enabled = true;

            // AdvanceSettingInitialization runs before the two filter assignments below, so during
            // that call the page still holds the filter values from its previous opening, or its
            // starting values on the first opening.
            m_bump_side_setting.AdvanceSettingInitialization();
            m_bump_side_setting.SWLHorizontalKernel = m_default_chip_setting.SWLFilter;
            m_bump_side_setting.IsSWLHorizontal = m_default_chip_setting.EnableSWLFilter;
        }

        /// <summary>
        /// Same steps as BumpSideSettingBtn_Click, applied to m_back_side_setting, with the same
        /// one-way filter copy from the chip page.
        /// </summary>
        private void BackSideSettingBtn_Click(object sender, System.EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_back_side_setting);
            ChipInBtn.Enabled = true;
            BumpSideSettingBtn.Enabled = true;
            BackSideSettingBtn.Enabled = false;
            CrackBtn.Enabled = true;

            m_back_side_setting.AdvanceSettingInitialization();
            m_back_side_setting.SWLHorizontalKernel = m_default_chip_setting.SWLFilter;
            m_back_side_setting.IsSWLHorizontal = m_default_chip_setting.EnableSWLFilter;
        }

        /// <summary>
        /// The crack page gets no refresh and no copied values when opened. It shows what
        /// LoadSWCrackSetting or the user last set on it.
        /// </summary>
        private void CrackBtn_Click(object sender, System.EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_crack_setting);
            ChipInBtn.Enabled = true;
            BumpSideSettingBtn.Enabled = true;
            BackSideSettingBtn.Enabled = true;
            CrackBtn.Enabled = false;
        }

        /// <summary>
        /// Fills m_bump_side_setting from two sources. Global SMPRT flags give the check boxes, the
        /// AND mode, the border rule and the advanced enables. The current template gives
        /// thresholds, limits, percentages, micron flags and inner-length values.
        /// SaveBumpSideSetting writes the same fields back, so a field added here needs a matching
        /// line there.
        /// </summary>
        private void LoadBumpSideSetting()
        {            
            m_bump_side_setting.SidewallAreaCheck = SMPRT.IsCheckSWChipArea;
            m_bump_side_setting.SidewallWidthCheck = SMPRT.IsCheckSWChipWidth;
            m_bump_side_setting.SidewallLengthCheck = SMPRT.IsCheckSWChipLength;
            m_bump_side_setting.SidewallAccLengthCheck = SMPRT.IsCheckSWChipAccum;
            m_bump_side_setting.IsSideWallChipAnd = SMPRT.IsCheckSWChipAnd;
            m_bump_side_setting.IsSideWallTouchBorder = SMPRT.IsSWChipTouchBorderFail;
            // The per-side thresholds come from the current template, so changing SMPRT.TemplateNo
            // and reloading changes them, while the global check flags above stay the same.
            m_bump_side_setting.TopThreshold = SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold;
            m_bump_side_setting.BottomThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold;
            m_bump_side_setting.LeftThreshold = SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold;
            m_bump_side_setting.RightThreshold = SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold;

            // The (int) casts drop any fractional part before the value reaches the page. For
            // example, a stored 12.7 shows as 12, and a later SaveBumpSideSetting writes 12 back.
            m_bump_side_setting.SidewallArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea;
            m_bump_side_setting.SidewallLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength;
            m_bump_side_setting.SidewallWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth;
            m_bump_side_setting.SidewallAccLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum;
            m_bump_side_setting.SidewallAreaPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipAreaPerc;
            m_bump_side_setting.SidewallLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipLengthPerc;
            m_bump_side_setting.SidewallWidthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidthPerc;
            m_bump_side_setting.SidewallAccLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccumPerc;

            // The advanced enable and check flags are global, while the advanced limits below are
            // stored per template.
            m_bump_side_setting.EnableAdvanceCheck = SMPRT.IsEnableLeftRightSWSetting;
            m_bump_side_setting.AdvanceAreaCheck = SMPRT.IsCheckLeftRightSWChipArea;
            m_bump_side_setting.AdvanceLengthCheck = SMPRT.IsCheckLeftRightSWChipLength;
            m_bump_side_setting.AdvanceWidthCheck = SMPRT.IsCheckLeftRightSWChipWidth;

            m_bump_side_setting.AdvanceArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea;
            m_bump_side_setting.AdvanceLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength;
            m_bump_side_setting.AdvanceWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth;
            m_bump_side_setting.AdvanceAreaPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAreaPerc;
            m_bump_side_setting.AdvanceLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLengthPerc;
            m_bump_side_setting.AdvanceWidthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidthPerc;
            
            // The micron flags are copied unchanged, and no limit value is converted here. Each
            // limit and its flag therefore travel as a pair and must be loaded and saved together.
            m_bump_side_setting.IsMicronSidewallArea = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipArea;
            m_bump_side_setting.IsMicronSidewallLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipLength;
            m_bump_side_setting.IsMicronSidewallWidth = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipWidth;
            m_bump_side_setting.IsMicronSidewallAccLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipAccum;
            m_bump_side_setting.IsMicronAdvanceArea = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipArea;
            m_bump_side_setting.IsMicronAdvanceWidth = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipWidth;
            m_bump_side_setting.IsMicronAdvanceLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipLength;

            // The page shows inner length as enabled only when both the stored check and
            // SMPRT.r_EnableSWInnerLength are true. Example: stored check true and
            // r_EnableSWInnerLength false gives a page value of false. SaveBumpSideSetting then
            // compares that false with the stored true, logs a change and stores false.
            m_bump_side_setting.IsEnableInnerLength = SMPRT.IsCheckSWBumpChipInnerLength && SMPRT.r_EnableSWInnerLength;
            m_bump_side_setting.IsInnerLengthCompUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerlengthCompUnit_um;
            m_bump_side_setting.IsInnerLengthChipDepthUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipDepthUnit_um;
            m_bump_side_setting.IsInnerLengthChipLengthUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipLengthUnit_um;
            // The inner-length values are assigned without casts, unlike the limits above, so
            // their fractions reach the page intact.
            m_bump_side_setting.InnerLengthCompensation = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompValue;
            m_bump_side_setting.InnerLengthCompensationPerc = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompPerc;
            m_bump_side_setting.InnerLengthChipDepth = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepth;
            m_bump_side_setting.InnerLengthChipDepthPerc = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepthPerc;
            m_bump_side_setting.InnerLengthChipLength = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLength;
            m_bump_side_setting.InnerLengthChipLengthPerc = SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLengthPerc;
            // Runs after every property above has been set, so the page's setup sees the loaded
            // values rather than the ones from construction.
            m_bump_side_setting.Initialization();

        }

        /// <summary>
        /// Same mapping as LoadBumpSideSetting, but using the SMPRT fields named with "Back" or
        /// "SWBack". The two sides share no stored limit or flag, except r_EnableSWInnerLength in
        /// the inner-length gate.
        /// </summary>
        private void LoadBackSideSetting()
        {
            m_back_side_setting.SidewallAreaCheck = SMPRT.IsCheckSWBackChipArea;
            m_back_side_setting.SidewallWidthCheck = SMPRT.IsCheckSWBackChipWidth;            
            m_back_side_setting.SidewallLengthCheck = SMPRT.IsCheckSWBackChipLength;
            m_back_side_setting.SidewallAccLengthCheck = SMPRT.IsCheckSWBackChipAccum;
            m_back_side_setting.IsSideWallChipAnd = SMPRT.IsCheckSWBackChipAnd;
            m_back_side_setting.IsSideWallTouchBorder = SMPRT.IsSWBackChipTouchBorderFail;
            m_back_side_setting.TopThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackTopChipThreshold;
            m_back_side_setting.BottomThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackBottomChipThreshold;
            m_back_side_setting.LeftThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackLeftChipThreshold;
            m_back_side_setting.RightThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBackRightChipThreshold;

            m_back_side_setting.SidewallArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipArea;
            m_back_side_setting.SidewallLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLength;
            m_back_side_setting.SidewallWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidth;
            m_back_side_setting.SidewallAccLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccum;
            m_back_side_setting.SidewallAreaPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAreaPerc;
            m_back_side_setting.SidewallLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLengthPerc;
            m_back_side_setting.SidewallWidthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidthPerc;
            m_back_side_setting.SidewallAccLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccumPerc;

            // This side's advanced flags use the IsEnableBackAdvance and IsCheckBackAdvance names,
            // while the bump side uses the LeftRight names. The two sets are stored separately.
            m_back_side_setting.EnableAdvanceCheck = SMPRT.IsEnableBackAdvanceSWSetting;
            m_back_side_setting.AdvanceAreaCheck = SMPRT.IsCheckBackAdvanceSWChipArea;
            m_back_side_setting.AdvanceLengthCheck = SMPRT.IsCheckBackAdvanceSWChipLength;
            m_back_side_setting.AdvanceWidthCheck = SMPRT.IsCheckBackAdvanceSWChipWidth;

            m_back_side_setting.AdvanceArea = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipArea;
            m_back_side_setting.AdvanceLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLength;
            m_back_side_setting.AdvanceWidth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidth;
            m_back_side_setting.AdvanceAreaPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipAreaPerc;
            m_back_side_setting.AdvanceLengthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLengthPerc;
            m_back_side_setting.AdvanceWidthPercent = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidthPerc;

            m_back_side_setting.IsMicronSidewallArea = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipArea;
            m_back_side_setting.IsMicronSidewallLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipLength;
            m_back_side_setting.IsMicronSidewallWidth = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipWidth;
            m_back_side_setting.IsMicronSidewallAccLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipAccum;
            m_back_side_setting.IsMicronAdvanceArea = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipArea;
            m_back_side_setting.IsMicronAdvanceWidth = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipWidth;
            m_back_side_setting.IsMicronAdvanceLength = SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipLength;

            // Gated the same way as on the bump side. Setting SMPRT.r_EnableSWInnerLength to false
            // makes both side pages show inner length as off.
            m_back_side_setting.IsEnableInnerLength = SMPRT.IsCheckSWBackChipInnerLength && SMPRT.r_EnableSWInnerLength;
            m_back_side_setting.IsInnerLengthCompUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerlengthCompUnit_um;
            m_back_side_setting.IsInnerLengthChipDepthUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipDepthUnit_um;
            m_back_side_setting.IsInnerLengthChipLengthUnit_um = SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipLengthUnit_um;
            m_back_side_setting.InnerLengthCompensation = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompValue;
            m_back_side_setting.InnerLengthCompensationPerc = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompPerc;
            m_back_side_setting.InnerLengthChipDepth = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepth;
            m_back_side_setting.InnerLengthChipDepthPerc = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepthPerc;
            m_back_side_setting.InnerLengthChipLength = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLength;
            m_back_side_setting.InnerLengthChipLengthPerc = SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLengthPerc;
            m_back_side_setting.Initialization();
        }

        /// <summary>
        /// Fills the chip page mostly from global SMPRT values; only the black-chip flag comes from
        /// the current template. Two values are converted on the way: the score is scaled by 100
        /// and the chip color flag is inverted.
        /// </summary>
        private void LoadSWDefaultSetting()
        {
            // The page value is the stored score times 100. For example, 0.75 becomes 75, and
            // SaveDefaultSWSetting divides by 100 to get back 0.75.
            m_default_chip_setting.SidewallScore = SMPRT.m_fSWPassScore * 100;
            m_default_chip_setting.EnableSidewallThickness = SMPRT.IsCheckUnitThickness_4Sides;
            m_default_chip_setting.MinThickness = SMPRT.MinThickness;
            m_default_chip_setting.MaxThickness = SMPRT.MaxThickness;
            m_default_chip_setting.NoPartition = SMPRT.nSideWallThicknessPartition;
            m_default_chip_setting.ThicknessDiff = SMPRT.ThicknessDifference;
            m_default_chip_setting.EnableSidewallChip = SMPRT.IsCheckSideWallChip;
            // The page's white flag is the negation of the template's black flag: IsBlackSWChip
            // true gives IsWhiteChip false. Saving negates it again, so a round trip keeps the
            // stored value.
            m_default_chip_setting.IsWhiteChip = !SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;
            m_default_chip_setting.EnableBumpSideChip = SMPRT.IsEnableSideWallBumpSide;
            // Depth and length coverages are cast to int for the page, so a stored 30.6 shows and
            // saves as 30. The tolerances are passed without a cast.
            m_default_chip_setting.BumpSideDepth = (int)SMPRT.BumpSideWidthCoverage;
            m_default_chip_setting.BumpSideTolerance = SMPRT.BumpSideTolerance;
            m_default_chip_setting.BumpSideLRLength = (int)SMPRT.BumpSideLengthLeftRightCoverage;
            m_default_chip_setting.BumpSideTBLength = (int)SMPRT.BumpSideLengthTopBtmCoverage;
            m_default_chip_setting.BumpSideToleranceLR = SMPRT.BumpSideToleranceLR;
            m_default_chip_setting.EnableBackSideChip = SMPRT.IsEnableSideWallBackSide;
            m_default_chip_setting.BackSideDepth = (int)SMPRT.BackSideWidthCoverage;
            m_default_chip_setting.BackSideTolerance = SMPRT.BackSideTolerance;
            m_default_chip_setting.BackSideLRLength = (int)SMPRT.BackSideLengthLeftRightCoverage;
            m_default_chip_setting.BackSideTBLength = (int)SMPRT.BackSideLengthTopBtmCoverage;
            m_default_chip_setting.BackSideToleranceLR = SMPRT.BackSideToleranceLR;
            // These are the filter values the side pages copy when their buttons are clicked, so
            // the chip page must be loaded for those copies to reflect SMPRT.
            m_default_chip_setting.EnableSWLFilter = SMPRT.EnableSWLFilter;
            m_default_chip_setting.SWLFilter = SMPRT.nSWLFilter;
            m_default_chip_setting.Initialization();
        }

        /// <summary>
        /// Fills the crack page from a mix of global SMPRT values and current-template values
        /// (crack depth and length, filter size and sensitivity). The two coverage values are
        /// scaled by 100.
        /// </summary>
        private void LoadSWCrackSetting()
        {
            m_crack_setting.EnableSideWallCrack = SMPRT.IsCheckSideWallCrack;
            m_crack_setting.EnableElongation = SMPRT.IsCheckElongation;
            // The crack depth and length are cast to int, so any fraction stored in the template
            // is dropped on load and not restored on save.
            m_crack_setting.CrackDepth = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue;
            m_crack_setting.CrackLength = (int)SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue;
            m_crack_setting.IsAndCondition = SMPRT.isSWAnd;
            // The page's top threshold comes from SideWallCrackThreshold, which has no side in its
            // name. The bottom, left and right thresholds have their own named fields.
            m_crack_setting.TopThreshold = SMPRT.SideWallCrackThreshold;
            m_crack_setting.BottomThreshold = SMPRT.SideWallBottomCrackThreshold;
            m_crack_setting.LeftThreshold = SMPRT.SideWallLeftCrackThreshold;
            m_crack_setting.RightThreshold = SMPRT.SideWallRightCrackThreshold;
            m_crack_setting.Coarse = SMPRT.Template[SMPRT.TemplateNo].SWFilterSize;
            m_crack_setting.Fine = SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity;
            // Coverage is shown times 100: 0.8 appears as 80. SaveSWCrackSetting divides by 100
            // again.
            m_crack_setting.BumpSideCoverage = SMPRT.BumpSideCoverage * 100;
            m_crack_setting.BumpSideTolerance = SMPRT.BumpSideTolerancePX;
            m_crack_setting.BackSideCoverage = SMPRT.BackSideCoverage * 100;
            m_crack_setting.BackSideTolerance = SMPRT.BackSideTolerancePX;
            m_crack_setting.SideTolerance = SMPRT.SWSideTolerancePX;

            m_crack_setting.Initialization();
        }

        /// <summary>
        /// Writes the bump page back in the same field order as LoadBumpSideSetting. Most fields
        /// are assigned unconditionally and without logging; only the inner-length group is
        /// compared first and logged when it changes.
        /// </summary>
        private void SaveBumpSideSetting()
        {            
            SMPRT.IsCheckSWChipArea = m_bump_side_setting.SidewallAreaCheck;
            SMPRT.IsCheckSWChipWidth = m_bump_side_setting.SidewallWidthCheck;            
            SMPRT.IsCheckSWChipLength = m_bump_side_setting.SidewallLengthCheck;
            SMPRT.IsCheckSWChipAccum = m_bump_side_setting.SidewallAccLengthCheck;
            SMPRT.IsCheckSWChipAnd = m_bump_side_setting.IsSideWallChipAnd;
            SMPRT.IsSWChipTouchBorderFail = m_bump_side_setting.IsSideWallTouchBorder;
            SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold = m_bump_side_setting.TopThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold = m_bump_side_setting.BottomThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold = m_bump_side_setting.LeftThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold = m_bump_side_setting.RightThreshold;

            // Page values are written back directly, so any fraction dropped by the load casts is
            // not restored.
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea = m_bump_side_setting.SidewallArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength = m_bump_side_setting.SidewallLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth = m_bump_side_setting.SidewallWidth;           
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum = m_bump_side_setting.SidewallAccLength;

            SMPRT.Template[SMPRT.TemplateNo].SideWallChipAreaPerc = m_bump_side_setting.SidewallAreaPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipLengthPerc = m_bump_side_setting.SidewallLengthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidthPerc = m_bump_side_setting.SidewallWidthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccumPerc = m_bump_side_setting.SidewallAccLengthPercent;

            // The advanced flags go back to the global LeftRight fields, and the matching limits
            // go to the current template.
            SMPRT.IsEnableLeftRightSWSetting = m_bump_side_setting.EnableAdvanceCheck;
            SMPRT.IsCheckLeftRightSWChipArea = m_bump_side_setting.AdvanceAreaCheck;
            SMPRT.IsCheckLeftRightSWChipLength = m_bump_side_setting.AdvanceLengthCheck;
            SMPRT.IsCheckLeftRightSWChipWidth = m_bump_side_setting.AdvanceWidthCheck;

            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea = m_bump_side_setting.AdvanceArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength = m_bump_side_setting.AdvanceLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth = m_bump_side_setting.AdvanceWidth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAreaPerc = m_bump_side_setting.AdvanceAreaPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLengthPerc = m_bump_side_setting.AdvanceLengthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidthPerc = m_bump_side_setting.AdvanceWidthPercent;

            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipArea = m_bump_side_setting.IsMicronSidewallArea;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipLength = m_bump_side_setting.IsMicronSidewallLength;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipWidth = m_bump_side_setting.IsMicronSidewallWidth;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallChipAccum = m_bump_side_setting.IsMicronSidewallAccLength;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipArea = m_bump_side_setting.IsMicronAdvanceArea;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipWidth = m_bump_side_setting.IsMicronAdvanceWidth;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallAdvanceChipLength = m_bump_side_setting.IsMicronAdvanceLength;

            // Each inner-length field follows compare, log, then assign. The log call reads the
            // old value before the assignment overwrites it; swapping the two would log the new
            // value as both From and To. An unchanged field produces neither a log entry nor a
            // write.
            bool bEquals = (SMPRT.IsCheckSWBumpChipInnerLength == m_bump_side_setting.IsEnableInnerLength);
            if(!bEquals)
            {
                // Each entry records SMMain.UserName, the category "PRT NEW" and text of the form
                // "name : Change From  old To new". The values come from ToString, so bools appear
                // as True and False.
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsCheckSWBumpChipInnerLength : Change From  " + SMPRT.IsCheckSWBumpChipInnerLength.ToString() + " To " + m_bump_side_setting.IsEnableInnerLength.ToString());
                SMPRT.IsCheckSWBumpChipInnerLength = m_bump_side_setting.IsEnableInnerLength;   
            }
            
            // Unit flags are logged separately from the values they qualify, so switching a unit
            // and changing its value produce two entries.
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerlengthCompUnit_um == m_bump_side_setting.IsInnerLengthCompUnit_um);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBumpInnerlengthCompUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerlengthCompUnit_um.ToString() + " To " + m_bump_side_setting.IsInnerLengthCompUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerlengthCompUnit_um = m_bump_side_setting.IsInnerLengthCompUnit_um;  
            }    

            // The values are compared with ==. If they are floating-point, any difference at all,
            // even one that rounds away when shown, counts as a change and is logged.
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompValue == m_bump_side_setting.InnerLengthCompensation);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthCompValue : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompValue.ToString() + " To " + m_bump_side_setting.InnerLengthCompensation.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompValue = m_bump_side_setting.InnerLengthCompensation;          
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompPerc == m_bump_side_setting.InnerLengthCompensationPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthCompPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompPerc.ToString() + " To " + m_bump_side_setting.InnerLengthCompensationPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthCompPerc = m_bump_side_setting.InnerLengthCompensationPerc;              
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipDepthUnit_um == m_bump_side_setting.IsInnerLengthChipDepthUnit_um);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBumpInnerLengthChipDepthUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipDepthUnit_um.ToString() + " To " + m_bump_side_setting.IsInnerLengthChipDepthUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipDepthUnit_um = m_bump_side_setting.IsInnerLengthChipDepthUnit_um;         
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepth == m_bump_side_setting.InnerLengthChipDepth);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthChipDepth : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepth.ToString() + " To " + m_bump_side_setting.InnerLengthChipDepth.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepth = m_bump_side_setting.InnerLengthChipDepth; 
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepthPerc == m_bump_side_setting.InnerLengthChipDepthPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthChipDepthPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepthPerc.ToString() + " To " + m_bump_side_setting.InnerLengthChipDepthPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipDepthPerc = m_bump_side_setting.InnerLengthChipDepthPerc;             
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipLengthUnit_um == m_bump_side_setting.IsInnerLengthChipLengthUnit_um);
            if (!bEquals)
            {
                // The field name written into this log text differs in letter case from the
                // property name, so a log search should use the text as written here.
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBumpInnerLengthChiplengthUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipLengthUnit_um.ToString() + " To " + m_bump_side_setting.IsInnerLengthChipLengthUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBumpInnerLengthChipLengthUnit_um = m_bump_side_setting.IsInnerLengthChipLengthUnit_um;              
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLength == m_bump_side_setting.InnerLengthChipLength);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthChipLength : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLength.ToString() + " To " + m_bump_side_setting.InnerLengthChipLength.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLength = m_bump_side_setting.InnerLengthChipLength;             
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLengthPerc == m_bump_side_setting.InnerLengthChipLengthPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBumpInnerLengthChipLengthPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLengthPerc.ToString() + " To " + m_bump_side_setting.InnerLengthChipLengthPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBumpInnerLengthChipLengthPerc = m_bump_side_setting.InnerLengthChipLengthPerc;            
            }

        }

        /// <summary>
        /// Same as SaveBumpSideSetting but for the fields named with "Back" or "SWBack". Plain
        /// fields are assigned silently, and the inner-length group is compared, logged when
        /// changed, then assigned.
        /// </summary>
        private void SaveBackSideSetting()
        {
            SMPRT.IsCheckSWBackChipArea = m_back_side_setting.SidewallAreaCheck;
            SMPRT.IsCheckSWBackChipWidth = m_back_side_setting.SidewallWidthCheck;
            SMPRT.IsCheckSWBackChipLength = m_back_side_setting.SidewallLengthCheck;
            SMPRT.IsCheckSWBackChipAccum = m_back_side_setting.SidewallAccLengthCheck;
            SMPRT.IsCheckSWBackChipAnd = m_back_side_setting.IsSideWallChipAnd;
            SMPRT.IsSWBackChipTouchBorderFail = m_back_side_setting.IsSideWallTouchBorder;
            SMPRT.Template[SMPRT.TemplateNo].SWBackTopChipThreshold = m_back_side_setting.TopThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackBottomChipThreshold = m_back_side_setting.BottomThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackLeftChipThreshold = m_back_side_setting.LeftThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWBackRightChipThreshold = m_back_side_setting.RightThreshold;

            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipArea = m_back_side_setting.SidewallArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLength = m_back_side_setting.SidewallLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidth = m_back_side_setting.SidewallWidth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccum = m_back_side_setting.SidewallAccLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAreaPerc = m_back_side_setting.SidewallAreaPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipLengthPerc = m_back_side_setting.SidewallLengthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipWidthPerc = m_back_side_setting.SidewallWidthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackChipAccumPerc = m_back_side_setting.SidewallAccLengthPercent; 

            // The advanced flags return to the global BackAdvance fields, which are separate from
            // the bump side's LeftRight fields.
            SMPRT.IsEnableBackAdvanceSWSetting = m_back_side_setting.EnableAdvanceCheck;
            SMPRT.IsCheckBackAdvanceSWChipArea = m_back_side_setting.AdvanceAreaCheck;
            SMPRT.IsCheckBackAdvanceSWChipLength = m_back_side_setting.AdvanceLengthCheck;
            SMPRT.IsCheckBackAdvanceSWChipWidth = m_back_side_setting.AdvanceWidthCheck;

            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipArea = m_back_side_setting.AdvanceArea;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLength = m_back_side_setting.AdvanceLength;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidth = m_back_side_setting.AdvanceWidth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipAreaPerc = m_back_side_setting.AdvanceAreaPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipLengthPerc = m_back_side_setting.AdvanceLengthPercent;
            SMPRT.Template[SMPRT.TemplateNo].SideWallBackAdvanceChipWidthPerc = m_back_side_setting.AdvanceWidthPercent;

            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipArea = m_back_side_setting.IsMicronSidewallArea;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipLength = m_back_side_setting.IsMicronSidewallLength;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipWidth = m_back_side_setting.IsMicronSidewallWidth;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackChipAccum = m_back_side_setting.IsMicronSidewallAccLength;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipArea = m_back_side_setting.IsMicronAdvanceArea;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipWidth = m_back_side_setting.IsMicronAdvanceWidth;
            SMPRT.Template[SMPRT.TemplateNo].IsMicronSideWallBackAdvanceChipLength = m_back_side_setting.IsMicronAdvanceLength;

            // The page value here is already gated by r_EnableSWInnerLength, while the stored
            // value is not. When the gate is off and the stored check is true, this block logs a
            // change and stores false.
            bool bEquals = (SMPRT.IsCheckSWBackChipInnerLength == m_back_side_setting.IsEnableInnerLength);
            if (!bEquals)
            {
                // Log text is built before the assignment below, so "From" shows the stored value
                // and "To" the page value.
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsCheckSWBackChipInnerLength : Change From  " + SMPRT.IsCheckSWBackChipInnerLength.ToString() + " To " + m_back_side_setting.IsEnableInnerLength.ToString());
                SMPRT.IsCheckSWBackChipInnerLength = m_back_side_setting.IsEnableInnerLength;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerlengthCompUnit_um == m_back_side_setting.IsInnerLengthCompUnit_um);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBackInnerlengthCompUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerlengthCompUnit_um.ToString() + " To " + m_back_side_setting.IsInnerLengthCompUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerlengthCompUnit_um = m_back_side_setting.IsInnerLengthCompUnit_um;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompValue == m_back_side_setting.InnerLengthCompensation);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthCompValue : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompValue.ToString() + " To " + m_back_side_setting.InnerLengthCompensation.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompValue = m_back_side_setting.InnerLengthCompensation;
            }

            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompPerc == m_back_side_setting.InnerLengthCompensationPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthCompPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompPerc.ToString() + " To " + m_back_side_setting.InnerLengthCompensationPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthCompPerc = m_back_side_setting.InnerLengthCompensationPerc;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipDepthUnit_um == m_back_side_setting.IsInnerLengthChipDepthUnit_um);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBackInnerLengthChipDepthUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipDepthUnit_um.ToString() + " To " + m_back_side_setting.IsInnerLengthChipDepthUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipDepthUnit_um = m_back_side_setting.IsInnerLengthChipDepthUnit_um;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepth == m_back_side_setting.InnerLengthChipDepth);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthChipDepth : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepth.ToString() + " To " + m_back_side_setting.InnerLengthChipDepth.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepth = m_back_side_setting.InnerLengthChipDepth;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepthPerc == m_back_side_setting.InnerLengthChipDepthPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthChipDepthPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepthPerc.ToString() + " To " + m_back_side_setting.InnerLengthChipDepthPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipDepthPerc = m_back_side_setting.InnerLengthChipDepthPerc;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipLengthUnit_um == m_back_side_setting.IsInnerLengthChipLengthUnit_um);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "IsSWBackInnerLengthChiplengthUnit_um : Change From  " + SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipLengthUnit_um.ToString() + " To " + m_back_side_setting.IsInnerLengthChipLengthUnit_um.ToString());
                SMPRT.Template[SMPRT.TemplateNo].IsSWBackInnerLengthChipLengthUnit_um = m_back_side_setting.IsInnerLengthChipLengthUnit_um;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLength == m_back_side_setting.InnerLengthChipLength);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthChipLength : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLength.ToString() + " To " + m_back_side_setting.InnerLengthChipLength.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLength = m_back_side_setting.InnerLengthChipLength;
            } 
            
            bEquals = (SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLengthPerc == m_back_side_setting.InnerLengthChipLengthPerc);
            if (!bEquals)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT NEW", "SWBackInnerLengthChipLengthPerc : Change From  " + SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLengthPerc.ToString() + " To " + m_back_side_setting.InnerLengthChipLengthPerc.ToString());
                SMPRT.Template[SMPRT.TemplateNo].SWBackInnerLengthChipLengthPerc = m_back_side_setting.InnerLengthChipLengthPerc;
            }

        }

        /// <summary>
        /// Writes the chip page back and reverses the load conversions: the score is divided by 100
        /// and the white flag is negated. No field in this method is logged.
        /// </summary>
        private void SaveDefaultSWSetting()
        {
            // Dividing by 100 reverses the multiplication in LoadSWDefaultSetting: 75 becomes
            // 0.75.
            SMPRT.m_fSWPassScore = m_default_chip_setting.SidewallScore / 100; 
            SMPRT.IsCheckUnitThickness_4Sides = m_default_chip_setting.EnableSidewallThickness;
            SMPRT.MinThickness = m_default_chip_setting.MinThickness;
            SMPRT.MaxThickness = m_default_chip_setting.MaxThickness;
            SMPRT.nSideWallThicknessPartition = m_default_chip_setting.NoPartition;
            SMPRT.ThicknessDifference = m_default_chip_setting.ThicknessDiff;
            SMPRT.IsCheckSideWallChip = m_default_chip_setting.EnableSidewallChip;
            // Negated again so the template keeps its black-chip meaning: a page IsWhiteChip of
            // true stores IsBlackSWChip as false.
            SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip = !m_default_chip_setting.IsWhiteChip;
            SMPRT.IsEnableSideWallBumpSide = m_default_chip_setting.EnableBumpSideChip;
            // Depths and lengths are written back directly, so a fraction cut off by the load cast
            // stays lost.
            SMPRT.BumpSideWidthCoverage = m_default_chip_setting.BumpSideDepth;
            SMPRT.BumpSideTolerance = m_default_chip_setting.BumpSideTolerance;
            SMPRT.BumpSideLengthLeftRightCoverage = m_default_chip_setting.BumpSideLRLength;
            SMPRT.BumpSideLengthTopBtmCoverage = m_default_chip_setting.BumpSideTBLength;
            SMPRT.BumpSideToleranceLR = m_default_chip_setting.BumpSideToleranceLR;
            SMPRT.IsEnableSideWallBackSide = m_default_chip_setting.EnableBackSideChip;
            SMPRT.BackSideWidthCoverage = m_default_chip_setting.BackSideDepth;
            SMPRT.BackSideTolerance = m_default_chip_setting.BackSideTolerance;
            SMPRT.BackSideLengthLeftRightCoverage = m_default_chip_setting.BackSideLRLength;
            SMPRT.BackSideLengthTopBtmCoverage = m_default_chip_setting.BackSideTBLength;
            SMPRT.BackSideToleranceLR = m_default_chip_setting.BackSideToleranceLR;
            // Saves the filter values held by the chip page. The copies pushed into the side pages
            // are not saved by this class.
            SMPRT.nSWLFilter = m_default_chip_setting.SWLFilter;
            SMPRT.EnableSWLFilter = m_default_chip_setting.EnableSWLFilter;
        }

        /// <summary>
        /// Writes the crack page back in the same field order as LoadSWCrackSetting, with no
        /// logging. The coverage values are divided by 100 to reverse the load scaling.
        /// </summary>
        private void SaveSWCrackSetting()
        {
            SMPRT.IsCheckSideWallCrack = m_crack_setting.EnableSideWallCrack;
            SMPRT.IsCheckElongation = m_crack_setting.EnableElongation;
            SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue = m_crack_setting.CrackDepth;
            SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthValue = m_crack_setting.CrackLength;
            SMPRT.isSWAnd = m_crack_setting.IsAndCondition;
            // The page's top threshold goes back to the side-less SideWallCrackThreshold field it
            // came from.
            SMPRT.SideWallCrackThreshold = m_crack_setting.TopThreshold;            
            SMPRT.SideWallBottomCrackThreshold = m_crack_setting.BottomThreshold;
            SMPRT.SideWallLeftCrackThreshold = m_crack_setting.LeftThreshold;
            SMPRT.SideWallRightCrackThreshold = m_crack_setting.RightThreshold;
            SMPRT.Template[SMPRT.TemplateNo].SWFilterSize = m_crack_setting.Coarse;
            SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity = m_crack_setting.Fine;
            // Dividing by 100 reverses the load scaling: 80 becomes 0.8, and the back-side
            // coverage two lines down works the same way.
            SMPRT.BumpSideCoverage = m_crack_setting.BumpSideCoverage / 100;
            SMPRT.BumpSideTolerancePX = m_crack_setting.BumpSideTolerance;
            SMPRT.BackSideCoverage = m_crack_setting.BackSideCoverage / 100;
            SMPRT.BackSideTolerancePX = m_crack_setting.BackSideTolerance;
            SMPRT.SWSideTolerancePX = m_crack_setting.SideTolerance;

        }

        /// <summary>
        /// Disposes components only when called from Dispose rather than a finalizer and only when
        /// components exists, then lets the base UserControl dispose the controls it holds.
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
        /// Builds a fixed 260 by 650 layout. The outer split is placed at 514 pixels, with the
        /// inner split on top and the five buttons below. The inner split is fixed at 66 pixels,
        /// with the title above and the empty content slot below. Layout is suspended while
        /// controls are added and resumed without forcing a layout pass. The Click handlers are
        /// wired here, and the pages themselves are added later by the constructor and the page
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SWGeneralSetting = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Label = new System.Windows.Forms.Label();
            this.BackSideSettingBtn = new SRMControl.SRMButton();
            this.BumpSideSettingBtn = new SRMControl.SRMButton();
            this.CrackBtn = new SRMControl.SRMButton();
            this.ChipInBtn = new SRMControl.SRMButton();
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
            this.SWGeneralSetting.Panel2.Controls.Add(this.BackSideSettingBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.BumpSideSettingBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.CrackBtn);
            this.SWGeneralSetting.Panel2.Controls.Add(this.ChipInBtn);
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
            // BackSideSettingBtn
            // 
            this.BackSideSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.BackSideSettingBtn.Location = new System.Drawing.Point(131, 9);
            this.BackSideSettingBtn.Name = "BackSideSettingBtn";
            this.BackSideSettingBtn.Size = new System.Drawing.Size(114, 44);
            this.BackSideSettingBtn.TabIndex = 463;
            this.BackSideSettingBtn.Text = "Back Side Setting";
            this.BackSideSettingBtn.UseVisualStyleBackColor = true;
            this.BackSideSettingBtn.Click += new System.EventHandler(this.BackSideSettingBtn_Click);
            // 
            // BumpSideSettingBtn
            // 
            this.BumpSideSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.BumpSideSettingBtn.Location = new System.Drawing.Point(13, 10);
            this.BumpSideSettingBtn.Name = "BumpSideSettingBtn";
            this.BumpSideSettingBtn.Size = new System.Drawing.Size(114, 44);
            this.BumpSideSettingBtn.TabIndex = 449;
            this.BumpSideSettingBtn.Text = "Bump Side Setting";
            this.BumpSideSettingBtn.UseVisualStyleBackColor = true;
            this.BumpSideSettingBtn.Click += new System.EventHandler(this.BumpSideSettingBtn_Click);
            // 
            // CrackBtn
            // 
            this.CrackBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrackBtn.Location = new System.Drawing.Point(130, 57);
            this.CrackBtn.Name = "CrackBtn";
            this.CrackBtn.Size = new System.Drawing.Size(114, 30);
            this.CrackBtn.TabIndex = 408;
            this.CrackBtn.Text = "Side Wall Crack";
            this.CrackBtn.UseVisualStyleBackColor = true;
            this.CrackBtn.Click += new System.EventHandler(this.CrackBtn_Click);
            // 
            // ChipInBtn
            // 
            this.ChipInBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipInBtn.Location = new System.Drawing.Point(12, 58);
            this.ChipInBtn.Name = "ChipInBtn";
            this.ChipInBtn.Size = new System.Drawing.Size(114, 30);
            this.ChipInBtn.TabIndex = 409;
            this.ChipInBtn.Text = "Side Wall Chip";
            this.ChipInBtn.UseVisualStyleBackColor = true;
            this.ChipInBtn.Click += new System.EventHandler(this.ChipInBtn_Click);
            // 
            // MainBtn
            // 
            this.MainBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainBtn.Location = new System.Drawing.Point(75, 92);
            this.MainBtn.Name = "MainBtn";
            this.MainBtn.Size = new System.Drawing.Size(113, 30);
            this.MainBtn.TabIndex = 407;
            this.MainBtn.Text = "Main";
            this.MainBtn.UseVisualStyleBackColor = true;
            this.MainBtn.Click += new System.EventHandler(this.MainBtn_Click);
            // 
            // SWGeneralSettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.SWGeneralSetting);
            this.Name = "SWGeneralSettingUserControl";
            this.Size = new System.Drawing.Size(260, 650);
            this.SWGeneralSetting.Panel1.ResumeLayout(false);
            this.SWGeneralSetting.Panel2.ResumeLayout(false);
            this.SWGeneralSetting.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
