/*
 * Runs the bump and side-wall vision work of the form: worker threads, the inspection polling
 * loop, template loading and preview, and offline image loading. The inspection loop polls trigger
 * flags on SMPRT and clears each trigger before acting on it. It then runs matching and result
 * building, and sets done flags that are read outside these methods. LoadTemplate reads recipe
 * data and then, for each existing template, loads matcher, gauge and image files for each
 * direction up to ProductionMode; afterwards it rebuilds the inspection list and raises
 * IsRefreshTemplate. Each image loader opens the file as a Bitmap only to check its size and pixel
 * format, loads the file into one of the vision process buffers, and raises IsUpdateUI.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading;

using VisionCommon;
using VisionCommon.Interface;


namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Shared by all four image loaders, only to read a file's width, height and pixel format;
        /// each loader disposes it at its end.
        /// </summary>
        Bitmap bitmapOpen;
        /// <summary>
        /// Starts null; LoadTemplate, the image loaders and the 5S branch of the inspection loop
        /// all dereference it, so it must hold a VisionProcess before they run.
        /// </summary>
        VisionCommon.VisionProcess m_VPPRT = null;
        /// <summary>
        /// Last result text, written by ProcessResult, ProcessResultNew or the fixed string on a
        /// failed match; each result branch overwrites it, and branches that skip result building
        /// leave the previous value.
        /// </summary>
        string m_strProductionMessage;

        #region Template Picture Box
        /// <summary>
        /// Single large preview, visible only in the one-image layout that SetPictureBoxSizeMode
        /// sets up; SetTemplatePictureBox hides it again.
        /// </summary>
        private System.Windows.Forms.PictureBox TrainDiePicBox;
        /// <summary>
        /// Indicator boxes show ImageListTree image 1 when the matching template is in use and
        /// image 0 otherwise, so the list needs at least two images.
        /// </summary>
        private System.Windows.Forms.PictureBox pbTemplate4Indicator;
        private System.Windows.Forms.PictureBox pbTemplate3Indicator;
        private System.Windows.Forms.PictureBox pbTemplate2Indicator;
        private System.Windows.Forms.PictureBox pbTemplate1Indicator;
        private System.Windows.Forms.ImageList ImageListTree;
        /// <summary>
        /// These four labels are shown and hidden together with the four template boxes.
        /// </summary>
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label73;
        /// <summary>
        /// One preview box per template index 0 to 3; no box exists for higher indices.
        /// </summary>
        private System.Windows.Forms.PictureBox TrainDieT4PicBox;
        private System.Windows.Forms.PictureBox TrainDieT3PicBox;
        private System.Windows.Forms.PictureBox TrainDieT2PicBox;
        private System.Windows.Forms.PictureBox TrainDieT1PicBox;
        #endregion

        #region LEDI, Port1

        /// <summary>
        /// Creates a new thread only when port 1 is enabled; otherwise the field keeps whatever it
        /// held before, which may be null.
        /// </summary>
        void StartLEDiPort1Thread()
        {
            if (SMPRT.IsUseLICPort1)
            {
                m_LEDiPort1Thread = new Thread(new ThreadStart(LEDi_Port1Start));
                m_LEDiPort1Thread.Priority = ThreadPriority.AboveNormal;
                m_LEDiPort1Thread.Start();
            }
        }
        /// <summary>
        /// The null check covers the case where Start skipped thread creation; the field is not
        /// cleared afterwards, and no join follows the abort.
        /// </summary>
        void StopLEDiPort1Thread()
        {
            if (m_LEDiPort1Thread != null)
            {
                if (m_LEDiPort1Thread.IsAlive == true)
                    m_LEDiPort1Thread.Abort();
            }
        }

        #endregion

        #region LEDI, Port 11

        /// <summary>
        /// Same pattern as port 1, gated by IsUseLICPort11.
        /// </summary>
        void StartLEDiPort11Thread()
        {
            if (SMPRT.IsUseLICPort11)
            {
                m_LEDiPort11Thread = new Thread(new ThreadStart(LEDi_Port11Start));
                m_LEDiPort11Thread.Priority = ThreadPriority.AboveNormal;
                m_LEDiPort11Thread.Start();
            }
        }
        /// <summary>
        /// Same null and IsAlive guards as the port 1 stop.
        /// </summary>
        void StopLEDiPort11Thread()
        {
            if (m_LEDiPort11Thread != null)
            {
                if (m_LEDiPort11Thread.IsAlive == true)
                    m_LEDiPort11Thread.Abort();
            }
        }
        #endregion


        #region GC Collect
        /// <summary>
        /// Unlike the LEDi threads, this thread always starts, at below-normal priority.
        /// </summary>
        void StartGCCollectThread()
        {
            m_GCCollectThread = new Thread(new ThreadStart(GCCollect_Start));
            m_GCCollectThread.Priority = ThreadPriority.BelowNormal;
            m_GCCollectThread.Start();
        }
        /// <summary>
        /// Aborts only a live thread; the field keeps its reference afterwards.
        /// </summary>
        void StopGCCollectThread()
        {
            if (m_GCCollectThread != null)
            {
                if (m_GCCollectThread.IsAlive == true)
                    m_GCCollectThread.Abort();
            }
        }
        #endregion


        #region Process Image for Dual Move Side Wall
        /// <summary>
        /// Thread body that loops until SMMain.ExitThread is set. Each pass handles a surface
        /// stage, then a 5S stage or a skip request, and sleeps 1 ms. A pass that throws is logged,
        /// and the loop carries on with the next pass.
        /// </summary>
        private void ProcessImageDualMoveSW()
        {
            while (true)
            {
                // Checked before any flag is consumed, so a set exit flag never clears a pending
                // trigger.
                if (SMMain.ExitThread)
                    return;
                try
                {
                    // The trigger is cleared at once, so each trigger runs this stage once; a new
                    // trigger set during processing is picked up on a later pass. Success is reset
                    // to false so that a failed match stays recorded for the 5S stage.
                    if (SMPRT.IsTriggerSurfaceInspection)
                    {
                        m_is_surface_inspection_success = false;
                        SMPRT.IsTriggerSurfaceInspection = false;

                        // Matching and positioning run only when 5S surface inspection is
                        // configured; without it the stage goes straight to result selection.
                        if (SMMain.r_IsWith5SSurfaceInspection)
                        {
                            // On a failed match, every completion flag is set with category
                            // OTHERS. The continue skips result selection, the 5S stage, the exit
                            // check at the bottom and the 1 ms sleep, so the next pass starts at
                            // once.
                            if (!DoOperation())
                            {
                                VisionCommon.SMMain.SendStatusMsg("BSW: Unable to find a match.");
                                m_strProductionMessage = "03FP00000P00000Y";
                                SMPRT.CurrentDieResult = VisionCategory.OTHERS;
                                SMPRT.IsSurfaceInspectionDone = true;
                                m_IsUpdateProcess = true;
                                SMPRT.IsCompleteInspectionDualMove = true;
                                SMPRT.IsProcessResultDone = true;
                                m_is_surface_inspection_success = false;
                                continue;
                            }
                            // Runs only after DoOperation has reported a match.
                            ProcessPosition();
                        }

                        // Result selection with the trace: separate BSW result and handler not at
                        // center gives ProcessResult only, with no completion flags. Handler not
                        // at center otherwise, or no 5S feature, gives the full completion below.
                        // Handler at center with the 5S feature does neither here, so the 5S stage
                        // supplies the result.
                        if (SMPRT.IsSeperateBSWResult && !SMPRT.IsHandlerGoCenter)
                        {
                            m_strProductionMessage = ProcessResult();
                        }
                        else if (!SMMain.r_IsWith5SFeature || !SMPRT.IsHandlerGoCenter)
                        {
                            // Logs the two flags that led to this branch.
                            SMMain.SendDebugMsg("********** SMMain.r_IsWith5SFeature: " + SMMain.r_IsWith5SFeature.ToString() +
                                                ", SMPRT.IsHandlerGoCenter: " + SMPRT.IsHandlerGoCenter.ToString());
                            SMPRT.IsCompleteInspectionDualMove = true;
                            m_strProductionMessage = ProcessResult();
                            m_IsUpdateProcess = true;
                            SMPRT.IsUpdateUI = true;
                            SMPRT.IsProcessResultDone = true;
                        }
                        // Reached whenever matching did not fail or was not configured; the value
                        // stays in the field and is read by the 5S stage on this or a later pass.
                        m_is_surface_inspection_success = true;
                        SMPRT.IsSurfaceInspectionDone = true;
                    }

                    #region Process Image for Tape Free
                    // Independent of the surface stage; both can run in the same pass, surface
                    // first. The trigger is cleared before the work starts.
                    if (SMPRT.IsTrigger5SInspection)
                    {
                        SMMain.SendDebugMsg("Enter side wall thread");
                        SMPRT.IsTrigger5SInspection = false;
                        // reorder template
                        if (SMPRT.IsNewBSWSequence)
                        {
                            // Sorts the templates, then copies the first (int)ProductionMode rect
                            // gauges of template SMPRT.TemplateNo into m_VPPRT. For example, a
                            // value of 5 copies gauges 0 to 4, so both arrays need at least that
                            // many entries.
                            SortTemplate();
                            for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                            {
                                SMPRT.Template[SMPRT.TemplateNo].FSRectGauge[i].CopyTo(m_VPPRT.FSRectGauge[i], false);
                            }
                        }
                        // End of reordering
                        if (!SMMain.r_IsWith5SSurfaceInspection)
                        {
                            SortTemplate();
                            for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                            {
                                SMPRT.Template[SMPRT.TemplateNo].FSRectGauge[i].CopyTo(m_VPPRT.FSRectGauge[i], false);
                            }
                        }

                        // Side-wall production runs only with the 5S feature; the result choice
                        // below runs either way.
                        if (SMMain.r_IsWith5SFeature)
                            ProductionSideWall(false);

                        // Trace: success with the old sequence calls ProcessResult. Success with
                        // the new sequence builds no result here. Failure with the new sequence
                        // calls ProcessResultNew. Failure with the old sequence keeps the message
                        // set earlier.
                        if (m_is_surface_inspection_success)
                        {
                            if (!SMPRT.IsNewBSWSequence)
                            {
                                m_strProductionMessage = ProcessResult();
                            }
                        }
                        else if (SMPRT.IsNewBSWSequence)
                        {
                            m_strProductionMessage = ProcessResultNew();
                        }
                        // These completion flags are set after every 5S trigger, whichever result
                        // branch ran.
                        m_IsUpdateProcess = true;
                        SMPRT.IsProcessResultDone = true;
                        SMPRT.IsCompleteInspectionDualMove = true;
                    }
                    else if (SMPRT.IsSkip5SMovement)
                    {
                        SMPRT.IsSkip5SMovement = false;
                        SMPRT.IsProcessResultDone = true;

                        if (!SMPRT.IsDryRun)
                            m_strProductionMessage = ProcessResult();

                        m_IsUpdateProcess = true;
                        SMPRT.IsCompleteInspectionDualMove = true;
                    }

                    #endregion
                }
                catch (System.Exception err)
                {
                    // Flags set before the exception keep their values, but done flags that come
                    // later in the throwing branch are not set by this pass.
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall Vision: Process Error");
                    VisionCommon.SMMain.SendDebugMsg(err.ToString());
                }
                if (SMMain.ExitThread)
                    return;

                // Yields the CPU between passes so the polling does not spin.
                Thread.Sleep(1);
            }
        }
        #endregion

        #region Load Template

        /// <summary>
        /// Reads the recipe averages and template XML first; the second-snap average is read only
        /// for double snap. Per-template files are then loaded only for templates marked as
        /// existing.
        /// </summary>
        private void LoadTemplate()
        {
            name = string.Empty;

            RecipeFile.ReadInnerAverage(VisionCode.SIDEWALL, ref SMPRT.Template);
            RecipeFile.ReadTemplateRecipeXML(VisionCode.SIDEWALL);
            if (SMPRT.IsDoubleSnap)
                RecipeFile.ReadInnerAverage2nd(VisionCode.SIDEWALL, ref SMPRT.Template);

            // Each existing template loads one direction per j below (int)ProductionMode: 0
            // Middle, 1 Left, 2 Up, 3 Right, 4 Down. Values above 4 match no case and load
            // nothing.
            for (int i = 0; i < SMPRT.TemplateCount; i++)
            {
                if (SMPRT.Template[i].IsTemplateExist == true)
                {
                    try
                    {
                        for (int j = 0; j < (int)SMPRT.ProductionMode; j++)
                        {
                            switch (j)
                            {
                                // The middle files sit directly under MainFolder(i)\5S. The .FND
                                // finder file is loaded only when the license includes EasyFind.
                                case 0://Learn image in middle
                                    name = "(Middle)";
                                    SMPRT.Template[i].LoadTemplateMatcherMiddle(SMPath.PRT.Package.MainFolder(i) + "\\5S\\Learn" + name + ".MCH");
                                    SMPRT.Template[i].LoadRectGaugeMiddle(SMPath.PRT.Package.MainFolder(i) + "\\5S\\RectGauge" + name + ".EGC");
                                    if (SMMain.IsLicenseContainEasyFind)
                                        SMPRT.Template[i].LoadTemplateFinderMiddle(SMPath.PRT.Package.MainFolder(i) + "\\5S\\Learn" + name + ".FND");
                                    break;
                                case 1://Left
                                    name = "(Left)";
                                    // The side directions build their paths from Learn5S(i) and
                                    // RectGauge5SEGC(i) plus the name suffix. For example, j = 2
                                    // gives Learn5S(i) + "(Up).MCH".
                                    SMPRT.Template[i].LoadTemplateMatcherLeft(SMPath.PRT.Package.Learn5S(i) + name + ".MCH");
                                    SMPRT.Template[i].LoadRectGaugeLeft(SMPath.PRT.Package.RectGauge5SEGC(i) + name + ".EGC");
                                    SMPRT.Template[i].LoadLearnImage(SMPath.PRT.Package.Learn5S(i) + name + ".bmp", false);
                                    break;
                                case 2://Up
                                    name = "(Up)";
                                    SMPRT.Template[i].LoadTemplateMatcherUp(SMPath.PRT.Package.Learn5S(i)+ name + ".MCH");
                                    SMPRT.Template[i].LoadRectGaugeUp(SMPath.PRT.Package.RectGauge5SEGC(i)+ name + ".EGC");
                                    SMPRT.Template[i].LoadLearnImage(SMPath.PRT.Package.Learn5S(i) + name + ".bmp", false);
                                    break;
                                case 3://Right
                                    name = "(Right)";
                                    SMPRT.Template[i].LoadTemplateMatcherRight(SMPath.PRT.Package.Learn5S(i)+ name + ".MCH");
                                    SMPRT.Template[i].LoadRectGaugeRight(SMPath.PRT.Package.RectGauge5SEGC(i)+ name + ".EGC");
                                    SMPRT.Template[i].LoadLearnImage(SMPath.PRT.Package.Learn5S(i) + name + ".bmp", false);
                                    break;
                                case 4://Down
                                    name = "(Down)";
                                    SMPRT.Template[i].LoadTemplateMatcherDown(SMPath.PRT.Package.Learn5S(i) + name + ".MCH");
                                    SMPRT.Template[i].LoadRectGaugeDown(SMPath.PRT.Package.RectGauge5SEGC(i) + name + ".EGC");
                                    SMPRT.Template[i].LoadLearnImage(SMPath.PRT.Package.Learn5S(i) + name + ".bmp", false);
                                    break;

                            }
                        }
                        // Loaded after the direction loop, so the middle image is always the last
                        // LoadLearnImage call for a template.
                        SMPRT.Template[i].LoadLearnImage(SMPath.PRT.Package.MainFolder(i) + "\\5S\\Learn(Middle).bmp", false);
                        // Sub-ROIs are loaded against the main buffer, which needs m_VPPRT to be
                        // set.
                        SMPRT.Template[i].LoadSubROI(m_VPPRT.bwMain, SMPath.PRT.Package.SubROIFolder(i));
                        // Bump files load only when bump checking is on; the common BGA settings
                        // path is built from the current recipe name.
                        if (SMPRT.IsCheckBump)
                        {
                            SMPRT.Template[i].LoadBGA(SMPath.PRT.Package.MainFolder(i) + "\\BGA.xml");
                            SMPRT.Template[i].LoadCommonBGAInsp("D:\\Setting\\Recipe\\"+SMMain.r_Recipe+"\\PreTape\\BGASetting.xml");
                        }
                        if (SMMain.IsLicenseContainEasyFind)
                            SMPRT.Template[i].LoadPatternFinder(SMPath.PRT.Package.LearnFND(i));
                    }
                    catch (Euresys.Open_eVision_2_8.EException Ex)
                    {
                        // Only Open eVision exceptions are caught here. The failing template skips
                        // its remaining files while the loop moves to the next one, and the
                        // message numbers templates from 1. Any other exception leaves
                        // LoadTemplate and skips the two calls below.
                        SMMain.SendStatusMsg("Bump and Side Wall : Template " + (i + 1).ToString() + " missing some files. Please re-learn");
                        SMMain.SendDebugMsg(Ex.ToString());
                    }
                }
            }
            // The inspection list is rebuilt only after every template has been loaded, then the
            // refresh flag is raised.
            UpdateInspectionTemplate();
            RefreshTemplate();
        }

        /// <summary>
        /// Rebuilds SMPRT.InspectionTemplate from the templates that both exist and are selected.
        /// Example: template 0 exists but is not selected and template 2 exists and is selected;
        /// the list becomes [2], indicator 3 shows image 1, and the others show image 0.
        /// </summary>
        private void UpdateInspectionTemplate()
        {
            SMPRT.InspectionTemplate.Clear();
            for (int i = 0; i < SMPRT.TemplateCount; i++)
            {
                if (SMPRT.Template[i].IsTemplateExist == true && SMPRT.Template[i].IsTemplateSelect == true)
                {
                    SMPRT.InspectionTemplate.Add(i);
                    // Indices 4 and above can join the list, but they have no indicator to update.
                    switch (i)
                    {
                        case 0:
                            pbTemplate1Indicator.Image = ImageListTree.Images[1];
                            break;
                        case 1:
                            pbTemplate2Indicator.Image = ImageListTree.Images[1];
                            break;
                        case 2:
                            pbTemplate3Indicator.Image = ImageListTree.Images[1];
                            break;
                        case 3:
                            pbTemplate4Indicator.Image = ImageListTree.Images[1];
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            pbTemplate1Indicator.Image = ImageListTree.Images[0];
                            break;
                        case 1:
                            pbTemplate2Indicator.Image = ImageListTree.Images[0];
                            break;
                        case 2:
                            pbTemplate3Indicator.Image = ImageListTree.Images[0];
                            break;
                        case 3:
                            pbTemplate4Indicator.Image = ImageListTree.Images[0];
                            break;
                        default:
                            break;
                    }
                }
            }
            // An empty list falls back to template 0, so the list is never empty after this
            // method, even if template 0 does not exist.
            if (SMPRT.InspectionTemplate.Count == 0)
            {
                SMPRT.InspectionTemplate.Add(0);
                SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Template");
            }
        }

        /// <summary>
        /// Only raises IsRefreshTemplate; nothing is redrawn in this method.
        /// </summary>
        private void RefreshTemplate()
        {
            IsRefreshTemplate = true;
        }
        #endregion
        #region Setting Template

        /// <summary>
        /// To refine Size Mode
        /// </summary>
        /// <param name="m_Image"></param>
        private void SetPictureBoxSizeMode(Image m_Image)
        {
            // The temporaries are aliases of the same controls, so the chained assignment hides
            // all four template boxes and all four labels.
            System.Windows.Forms.PictureBox TrainDieT1PicBoxTemp = TrainDieT1PicBox;
            System.Windows.Forms.PictureBox TrainDieT2PicBoxTemp = TrainDieT2PicBox;
            System.Windows.Forms.PictureBox TrainDieT3PicBoxTemp = TrainDieT3PicBox;
            TrainDieT4PicBox.Visible = TrainDieT3PicBoxTemp.Visible = TrainDieT2PicBoxTemp.Visible = TrainDieT1PicBoxTemp.Visible = false;
            System.Windows.Forms.Label label73temp = label73;
            System.Windows.Forms.Label label74temp = label74;
            System.Windows.Forms.Label label75temp = label75;
            label76.Visible = label75temp.Visible = label74temp.Visible = label73temp.Visible = false;
            TrainDiePicBox.Visible = true;
            if (m_Image != null)
            {
                // Zoom when either side is larger than the box, otherwise the image is centered at
                // native size. For example, an 800x600 image in a 640x480 box zooms, while 320x240
                // is centered.
                if (m_Image.Width > TrainDiePicBox.Width || m_Image.Height > TrainDiePicBox.Height)
                {
                    TrainDiePicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    TrainDiePicBox.Image = m_Image;
                }
                else
                {
                    TrainDiePicBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    TrainDiePicBox.Image = m_Image;
                }
            }
            else
            {
                // On null, the large box stays visible with whatever image it already showed.
                SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Template Image");
            }
        }

        /// <summary>
        /// To Set PictureBox: Template
        /// </summary>
        private void SetTemplatePictureBox()
        {
            try
            {
                // Switches to the four-box layout by showing the template boxes and labels and
                // hiding the single preview.
                System.Windows.Forms.PictureBox TrainDieT1PicBoxTemp = TrainDieT1PicBox;
                System.Windows.Forms.PictureBox TrainDieT2PicBoxTemp = TrainDieT2PicBox;
                System.Windows.Forms.PictureBox TrainDieT3PicBoxTemp = TrainDieT3PicBox;
                TrainDieT4PicBox.Visible = TrainDieT3PicBoxTemp.Visible = TrainDieT2PicBoxTemp.Visible = TrainDieT1PicBoxTemp.Visible = true;
                System.Windows.Forms.Label label73temp = label73;
                System.Windows.Forms.Label label74temp = label74;
                System.Windows.Forms.Label label75temp = label75;
                label76.Visible = label75temp.Visible = label74temp.Visible = label73temp.Visible = true;
                TrainDiePicBox.Visible = false;

                // A learn image is shown only when it exists and its template is selected.
                // Otherwise the placeholder resource is shown, and the status message is sent only
                // for a missing image, not for an unselected one. Template indices 0 to 3 must
                // exist.
                if (SMPRT.Template[0].LearnImage != null && SMPRT.Template[0].IsTemplateSelect == true)
                {
                    TrainDieT1PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    TrainDieT1PicBox.Image = SMPRT.Template[0].LearnImage;
                }
                else
                {
                    if (SMPRT.Template[0].LearnImage == null)
                        SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Image");

                    TrainDieT1PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    TrainDieT1PicBox.Image = BRITETO.Properties.Resources.Template_not_selected;
                }
                if (SMPRT.Template[1].LearnImage != null && SMPRT.Template[1].IsTemplateSelect == true)
                {
                    TrainDieT2PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    TrainDieT2PicBox.Image = SMPRT.Template[1].LearnImage;
                }
                else
                {
                    if (SMPRT.Template[1].LearnImage == null)
                        SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Image");

                    TrainDieT2PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    TrainDieT2PicBox.Image = BRITETO.Properties.Resources.Template_not_selected;
                }

                if (SMPRT.Template[2].LearnImage != null && SMPRT.Template[2].IsTemplateSelect == true)
                {
                    TrainDieT3PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    TrainDieT3PicBox.Image = SMPRT.Template[2].LearnImage;
                }
                else
                {
                    if (SMPRT.Template[2].LearnImage == null)
                        SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Image");

                    TrainDieT3PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    TrainDieT3PicBox.Image = BRITETO.Properties.Resources.Template_not_selected;
                }
                if (SMPRT.Template[3].LearnImage != null && SMPRT.Template[3].IsTemplateSelect == true)
                {
                    TrainDieT4PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    TrainDieT4PicBox.Image = SMPRT.Template[3].LearnImage;
                }
                else
                {
                    if (SMPRT.Template[3].LearnImage == null)
                        SMMain.SendStatusMsg("Bump and Side Wall : Fail to Load Image");

                    TrainDieT4PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    TrainDieT4PicBox.Image = BRITETO.Properties.Resources.Template_not_selected;
                }
            }
            catch (Exception Ex)
            {
                // An exception midway leaves the boxes handled so far updated and the rest
                // unchanged.
                SMMain.SendDebugMsg("Exception : " + Ex.ToString());
                VisionCommon.ExceptionLog.Append("PRTForm", Ex.ToString());
            }
        }
        #endregion

        #region load
        /// <summary>
        /// This fnction is  to load image to the main area.
        /// </summary>
        public void LoadImage(string ImagePath)
        {

            // The Bitmap constructor throws for a missing or unreadable file before any check
            // runs; the vision buffer later reads the file itself from the path.
            bitmapOpen = new Bitmap(ImagePath);
            // The extension check ignores case; the path is passed to Load as it is.
            if (ImagePath.EndsWith(".bmp", System.StringComparison.OrdinalIgnoreCase))
            {
                // Width and length must both equal the camera-link size. For example, with a 4096
                // by 3000 camera, a 4096x2999 file is rejected with a message and nothing is
                // loaded.
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    m_VPPRT.bwMain.Load(ImagePath);
                    SMPRT.IsUpdateUI = true;
                }
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .bmp format
            else if (ImagePath.EndsWith(".jpg", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    // An 8-bit indexed JPEG is loaded directly from its path.
                    if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                    {
                        m_VPPRT.bwMain.Load(ImagePath);
                        SMPRT.IsUpdateUI = true;
                    }//end mono
                    else if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                    {
                        // A 24-bit RGB JPEG goes through LoadJPG, whose converted output is loaded
                        // into the buffer before DeleteBMPImage is called. Any other pixel format
                        // loads nothing and sends no message.
                        LoadJPG LoadJPG = new LoadJPG();
                        m_VPPRT.bwMain.Load(LoadJPG.ConvertJPGtoBitmap(ImagePath));
                        LoadJPG.DeleteBMPImage();
                        SMPRT.IsUpdateUI = true;
                    }//end color
                }//end of image resolution check
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .jpg format
            // Files that end in neither .bmp nor .jpg are opened and disposed here without loading
            // anything or sending a message.
            bitmapOpen.Dispose();
        }
        /// <summary>
        /// Same checks and flow as LoadImage, but loads into the second-snap buffer bwMain2nd.
        /// </summary>
        public void LoadImage2nd(string ImagePath)
        {

            bitmapOpen = new Bitmap(ImagePath);
            if (ImagePath.EndsWith(".bmp", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    m_VPPRT.bwMain2nd.Load(ImagePath);
                    SMPRT.IsUpdateUI = true;
                }
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .bmp format
            else if (ImagePath.EndsWith(".jpg", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                    {
                        m_VPPRT.bwMain2nd.Load(ImagePath);
                        SMPRT.IsUpdateUI = true;
                    }//end mono
                    else if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                    {
                        LoadJPG LoadJPG = new LoadJPG();
                        m_VPPRT.bwMain2nd.Load(LoadJPG.ConvertJPGtoBitmap(ImagePath));
                        LoadJPG.DeleteBMPImage();
                        SMPRT.IsUpdateUI = true;
                    }//end color
                }//end of image resolution check
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .jpg format
            bitmapOpen.Dispose();
        }
        /// <summary>
        /// Same checks and flow as LoadImage, but loads into the 5S buffer bwMain5S.
        /// </summary>
        public void LoadImage5S(string ImagePath)
        {

            bitmapOpen = new Bitmap(ImagePath);
            if (ImagePath.EndsWith(".bmp", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    m_VPPRT.bwMain5S.Load(ImagePath);
                    SMPRT.IsUpdateUI = true;
                }
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .bmp format
            else if (ImagePath.EndsWith(".jpg", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                    {
                        m_VPPRT.bwMain5S.Load(ImagePath);
                        SMPRT.IsUpdateUI = true;
                    }//end mono
                    else if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                    {
                        LoadJPG LoadJPG = new LoadJPG();
                        m_VPPRT.bwMain5S.Load(LoadJPG.ConvertJPGtoBitmap(ImagePath));
                        LoadJPG.DeleteBMPImage();
                        SMPRT.IsUpdateUI = true;
                    }//end color
                }//end of image resolution check
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + SMPRT.CameraResolutionWidth + " X " + SMPRT.CameraResolutionHeight);
                }
            }//end of .jpg format
            bitmapOpen.Dispose();
        }
        /// <summary>
        /// Same checks and flow as LoadImage, but loads into the 5S buffer bwMain5SBL.
        /// </summary>
        public void LoadImage5SBL(string ImagePath)
        {

            bitmapOpen = new Bitmap(ImagePath);
            if (ImagePath.EndsWith(".bmp", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    m_VPPRT.bwMain5SBL.Load(ImagePath);
                    SMPRT.IsUpdateUI = true;
                }
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump & Side Wall : Fail to Open Image. Image Resolution is not  " + m_CameralinkImageWidth + " X " + m_CameralinkImageLength);
                }
            }//end of .bmp format
            else if (ImagePath.EndsWith(".jpg", System.StringComparison.OrdinalIgnoreCase))
            {
                if ((bitmapOpen.Width == m_CameralinkImageWidth) && (bitmapOpen.Height == m_CameralinkImageLength))
                {
                    if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                    {
                        m_VPPRT.bwMain5SBL.Load(ImagePath);
                        SMPRT.IsUpdateUI = true;
                    }//end mono
                    else if (bitmapOpen.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                    {
                        LoadJPG LoadJPG = new LoadJPG();
                        m_VPPRT.bwMain5SBL.Load(LoadJPG.ConvertJPGtoBitmap(ImagePath));
                        LoadJPG.DeleteBMPImage();
                        SMPRT.IsUpdateUI = true;
                    }//end color
                }//end of image resolution check
                else
                {
                    VisionCommon.SMMain.SendStatusMsg("Bump and Side Wall : Fail to Open Image. Image Resolution is not  " + SMPRT.CameraResolutionWidth + " X " + SMPRT.CameraResolutionHeight);
                }
            }//end of .jpg format
            bitmapOpen.Dispose();
        }
        #endregion
    }//end of class
}//end of namespace
