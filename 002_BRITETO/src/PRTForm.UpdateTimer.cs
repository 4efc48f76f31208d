
/*
 * Polls shared state on a WinForms timer and turns one-shot requests into UI, motor, socket, disk
 * and registry actions for the PRT vision form. Most requests are boolean flags in
 * VisionCommon.SMPRT or SMMain that other code sets. Each section tests its flag, usually clears
 * it before acting, and then does the work, so one set is served once. The timer is stopped for
 * the length of the tick and restarted at the end or in the outer catch. Sections run in a fixed
 * order, so a flag raised before the redraw block (such as IsUpdateUI) is served in the same tick,
 * while one raised after it waits for the next tick.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Euresys.Open_eVision_2_8;
using VisionCommon;
using VisionCommon.Interface;



using System.Runtime.Remoting;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        /// <summary>
        /// Runs every section in order once per tick. An exception that no section catches jumps to
        /// the outer catch, which logs it and skips all later sections for this tick; flags already
        /// cleared before the failure stay cleared.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {            
            try
            {
                // Stopping the timer first keeps new Tick events from being raised while this long
                // handler runs. Both exit paths re-enable it: the end of the try and the outer
                // catch.
                UpdateTimer.Enabled = false;

                #region 1. Bump - Mask Display - Threshold by using 2nd Image.(18 Oct 2017)
                // Rebuilds the bump mask by thresholding a source image into bwCalibration with
                // the second threshold of the active template. Snap modes other than the four
                // listed skip the threshold, but RedrawMissingBump still runs with whatever
                // bwCalibration already holds.
                if (VisionCommon.SMPRT.IsShowBinaryBump)
                {

                    switch (VisionCommon.SMPRT.m_SnapMode)
                    {

                        // Double and dual-main snaps take the bump view from bwMain and use the
                        // SMPRT template set, indexed by SMPRT.TemplateNo.
                        case SnapMode.SnapDouble:
                        case SnapMode.SnapDualMainCamera:
                            {
                                Euresys.Open_eVision_2_8.EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (uint)VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].BGA.Threshold2nd);
                            }
                            break;
                        // Triple snaps read bwMain2nd and use the separate SMPRT2 template set
                        // with its own TemplateNo; the threshold value is cast to uint for the
                        // EasyImage call.
                        case SnapMode.SnapTriple:
                        case SnapMode.SnapTriple_BasedOnDigitNoGo:
                            {
                                Euresys.Open_eVision_2_8.EasyImage.Threshold(m_VPPRT.bwMain2nd, m_VPPRT.bwCalibration, (uint)VisionCommon.SMPRT2.Template[VisionCommon.SMPRT2.TemplateNo].BGA.Threshold2nd);
                            }
                            break;
                    }

                    // RedrawMissingBump draws into m_gRedraw after the threshold step, so in the
                    // threshold snap modes it works from the mask built just above.
                    m_VPPRT.RedrawMissingBump(m_gRedraw);

                }
                #endregion

                #region Bottom Left Maintenance Move
                // All three flags must hold. The event is reset on each tick while the request is
                // pending and is set again only when no prism move has started. While
                // m_is_prism_move_start is true the request waits, IsStartMoveBL stays true, and
                // the block is checked again on the next tick.
                if (VisionCommon.SMPRT.IsNewBSWSequence && VisionCommon.SMPRT.IsStartMoveBL && VisionCommon.SMPRT.Is5sMotorisePrism)
                {
                    m_entryMehtod_event.Reset();
                    if (!m_is_prism_move_start)
                    {
                        m_entryMehtod_event.Set();

                        // Parameters are pushed before the move starts. The stopwatch then spans
                        // the interpolation start and its status handling up to Stop.
                        m_MitsLib.SetParameter();

                        m_hptDetail.Start();
                        // A nonzero return from LinearInterpolationStart is taken as failure. The
                        // status bar reports it, both 5S position flags are set true, an alarm
                        // string goes to the SocketVision3 client, and ResetAllFlag runs.
                        if (m_MitsLib.LinearInterpolationStart(1, 2, 2) != 0)
                        {
                            SMMain.SendStatusMsg("Unable to move bottom left");
                            SMPRT.Is5SPositionReady = true;
                            SMPRT.IsWaiting5SPosition = true;
                            // The alarm string goes only to the SocketVision3 connection, not to
                            // other sockets.
                            m_WinsockServer.SendMsg("V03PRISMALARM", m_WinsockServer.SocketVision3);
                            ResetAllFlag();

                        }
                        else
                            VisionCommon.SMMain.SendStatusMsg("Move Motor Bottom Left");

                        // The request is cleared on both success and failure, so a failed move is
                        // not retried unless the flag is set again.
                        SMPRT.IsStartMoveBL = false;
                        m_hptDetail.Stop();

                        // Only a positive duration is written to the timer log, so a zero reading
                        // adds no entry.
                        if (m_hptDetail.Duration_ms > 0)
                        { VisionCommon.TimerLog.Append("PRT_BottomLeft", m_hptDetail.Duration_ms); }
                    }
                }
                #endregion

                #region Check Prism is in center position.
                // The check request is consumed before replying. The reply on SocketVision3 is one
                // of two fixed strings: the first only when both IsHomeX and IsHomeY are true, the
                // second when either one is false.
                if (VisionCommon.SMPRT.IsCheckPrismCenter)
                {
                    VisionCommon.SMPRT.IsCheckPrismCenter = false;

                    if (VisionCommon.SMPRT.IsHomeX && VisionCommon.SMPRT.IsHomeY)
                    {
                        m_WinsockServer.SendMsg("031Y", m_WinsockServer.SocketVision3);
                        VisionCommon.SMMain.SendDebugMsg("Prism XY at Home Position");
                    }
                    else
                    {
                        m_WinsockServer.SendMsg("030Y", m_WinsockServer.SocketVision3);
                        VisionCommon.SMMain.SendDebugMsg("Prism XY Not at Home Position");
                    }                    
                }
                #endregion

                #region Display 5S Button
                // These four buttons follow Is5SDualMove on every tick. When the 5S feature is on,
                // the Set 5S UI section further down sets them again from the same flag, together
                // with Enabled.
                Grab5SBLsBtn.Visible = VisionCommon.SMPRT.Is5SDualMove;
                Grab5STRTsBtn.Visible = VisionCommon.SMPRT.Is5SDualMove;
                Live5STRTsBtn.Visible = VisionCommon.SMPRT.Is5SDualMove;
                Live5SBLTsBtn.Visible = VisionCommon.SMPRT.Is5SDualMove;
                #endregion

                #region Clear all PRT Image and Result Monitoring Data from Handler MMI
                // Clears the coordinate, result and three snap image lists and resets the result
                // counter. It then writes that zero to the registry so the stored ResultCounter
                // matches the cleared state.
                if (VisionCommon.SMPRT.bIsClearAllPRTImageandResult)
                {
                    VisionCommon.SMPRT.bIsClearAllPRTImageandResult = false;
                    VisionCommon.SMPRT.alImageCoordinateX.Clear();
                    VisionCommon.SMPRT.alImageCoordinateY.Clear();
                    VisionCommon.SMPRT.alVisionResult.Clear();
                    VisionCommon.SMPRT.al1stSnapImageList.Clear();
                    VisionCommon.SMPRT.al2ndSnapImageList.Clear();
                    VisionCommon.SMPRT.al3rdSnapImageList.Clear();
                    VisionCommon.SMPRT.nResultCount = 0;

                    #region Store data when every single data is updated from process.
                    VisionCommon.RegistryFile.WriteRegistryInt("PRT", "ResultCounter", (int)VisionCommon.SMPRT.nResultCount);
                    #endregion

                    VisionCommon.SMMain.SendDebugMsg("Result all data request from handler");
                }
                #endregion               

                // DecreaseYieldCounter runs while CurrentDieResult still holds the old category.
                // The result is then set to PASS and IncreaseYieldCounter runs after that, so the
                // two calls see different values. The production image is saved after the result
                // becomes PASS, and the flag is cleared last.
                if (VisionCommon.SMPRT.m_bIsManualPASS)
                {
                    VisionCommon.SMMain.SendDebugMsg("Accept image");
                    DecreaseYieldCounter();
                    VisionCommon.SMPRT.CurrentDieResult = VisionCommon.VisionCategory.PASS;
                    IncreaseYieldCounter();                    
                    SaveProductionImage();
                    VisionCommon.SMPRT.m_bIsManualPASS = false;
                }   

                // The chained assignments zero each count in both the shared SMPRT copy and the
                // m_VPPRT copy, so the two agree when a new lot starts.
                if (VisionCommon.SMPRT.bIsNewLot)
                {
                    VisionCommon.SMPRT.bIsNewLot = false;
                    m_VPPRT.ChipDepthCount = VisionCommon.SMPRT.nChipDepthCount = 0;
                    m_VPPRT.ChipLengthCount = VisionCommon.SMPRT.nChipLengthCount = 0;
                }

                #region Bypass For Edge Fail
                // The request is cleared before BypassResult runs, so an exception inside it does
                // not cause a repeat on the next tick.
                if (VisionCommon.SMPRT.IsBypassResult)
                {
                    VisionCommon.SMPRT.IsBypassResult = false;
                    BypassResult();
                }
                #endregion

                #region Click Production Mode Change
                // Places one search ROI per region. Casting ProductionMode to int gives the loop
                // count: a mode whose value is 4 places FSSearchROI[0] to [3] from rows 0 to 3 of
                // r_SearchROIPadArray, and each row's four columns become the four SetPlacement
                // arguments.
                if (VisionCommon.SMPRT.IsSetSideWallSearchROI)
                {
                    VisionCommon.SMPRT.IsSetSideWallSearchROI = false;

                    VisionCommon.SMMain.SendStatusMsg("Change Mode : " + VisionCommon.SMPRT.ProductionMode.ToString());

                    //choose region: 4 sides of Ops
                    for (int i = 0; i < (int)VisionCommon.SMPRT.ProductionMode; ++i)
                    {
                        // Any failure in a row, such as a string that int.Parse rejects, resets
                        // FSSearchROI[0] to [4] to fixed defaults. The first default sits at 50,50
                        // and is half the camera width and length in size. The exception is logged
                        // and the loop stops, so rows after the bad one are not applied. The
                        // defaults index up to FSSearchROI[4].
                        try
                        {
                            m_VPPRT.FSSearchROI[i].SetPlacement(int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 0]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 1]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 2]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 3]));
                        }
                        catch (Exception ex)
                        {
                            m_VPPRT.FSSearchROI[0].SetPlacement(50, 50, m_CameralinkImageWidth / 2, m_CameralinkImageLength / 2);
                            m_VPPRT.FSSearchROI[1].SetPlacement(100, 100, 200, 200);
                            m_VPPRT.FSSearchROI[2].SetPlacement(150, 150, 200, 200);
                            m_VPPRT.FSSearchROI[3].SetPlacement(200, 200, 200, 200);
                            m_VPPRT.FSSearchROI[4].SetPlacement(250, 250, 200, 200);
                            VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                            VisionCommon.ExceptionLog.Append("PRTForm", ex.ToString());

                            break;
                        }
                    }
                }
                #endregion

                #region Click Setting Tab - System Setting - Options
                // Runs once after the options form finishes. It updates the 5S and learn buttons,
                // re-applies the search ROIs the same way as the production mode change above, and
                // then reloads the template so the snap-per-die setting follows the new options.
                if (VisionCommon.SMMain.IsOptionFormDone)
                {
                    VisionCommon.SMMain.IsOptionFormDone = false;

                    // With CanLearn true, exactly one of TSBLearn5S and LearnTSBtn shows, chosen
                    // by r_IsWith5SFeature. With CanLearn false, neither shows.
                    btn5SInfo.Visible = VisionCommon.SMMain.r_IsWith5SFeature;
                    TSBLearn5S.Visible = VisionCommon.SMMain.CanLearn && VisionCommon.SMMain.r_IsWith5SFeature;
                    LearnTSBtn.Visible = VisionCommon.SMMain.CanLearn && !VisionCommon.SMMain.r_IsWith5SFeature;

                    #region Display region based on the production Mode

                    VisionCommon.SMMain.SendStatusMsg("Option Mode : " + VisionCommon.SMPRT.ProductionMode.ToString());

                    //choose region: 4 sides of Ops
                    for (int i = 0; i < (int)VisionCommon.SMPRT.ProductionMode; ++i)
                    {
                        // Same parse-or-default rule as the production mode section: the first bad
                        // row resets all five ROIs to defaults and ends the loop.
                        try
                        {
                            m_VPPRT.FSSearchROI[i].SetPlacement(int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 0]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 1]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 2]),
                                    int.Parse(VisionCommon.SMPRT.r_SearchROIPadArray[i, 3]));
                        }
                        catch (Exception ex)
                        {
                            m_VPPRT.FSSearchROI[0].SetPlacement(50, 50, m_CameralinkImageWidth / 2, m_CameralinkImageLength / 2);
                            m_VPPRT.FSSearchROI[1].SetPlacement(100, 100, 200, 200);
                            m_VPPRT.FSSearchROI[2].SetPlacement(150, 150, 200, 200);
                            m_VPPRT.FSSearchROI[3].SetPlacement(200, 200, 200, 200);
                            m_VPPRT.FSSearchROI[4].SetPlacement(250, 250, 200, 200);
                            VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                            VisionCommon.ExceptionLog.Append("PRTForm", ex.ToString());

                            break;
                        }
                    }

                    #endregion

                    #region Load the template setting (number of snap per die) when changing options.
                    LoadTemplate();
                    #endregion            
                }
                #endregion

                #region Click Tool Strip Refresh
                // Setting IsUpdateUI and IsShowVision here means the drawing block below redraws
                // the PRT or AllVision pane in this same tick. PreviousUnitResult is stored as its
                // ToString text.
                if (m_IsUpdateProcess)
                {
                    m_IsUpdateProcess = false;
                    VisionCommon.SMPRT.IsUpdateUI = true;
                    VisionCommon.SMPRT.IsShowVision = true;

                    DisplayResult();
                    RefreshTemplate();

                    VisionCommon.RegistryFile.WriteRegistryString("PRT", "PreviousUnitResult", VisionCommon.SMPRT.PreviousUnitResult.ToString());
                }
                #endregion

                // The recipe flag is cleared only after UpdateRecipe returns, and only when vision
                // is on and the camera is connected. Otherwise the request stays pending and is
                // checked on every tick. An exception in UpdateRecipe also leaves it set for the
                // next tick.
                if (VisionCommon.SMPRT.IsUpdateRecipe && VisionCommon.SMMain.IsPRTVisionON && VisionCommon.SMPRT.IsCameraConnected)
                {
                    UpdateRecipe();
                    VisionCommon.SMPRT.IsUpdateRecipe = false;
                }

                #region Updating AllVision Handler
                // Creates a Graphics for the AllVision window handle and applies the AllVision
                // zoom to both axes, so later drawing through it can use unscaled image
                // coordinates.
                if (VisionCommon.SMPRT.IsUpdateAllVisionHandler)
                {
                    VisionCommon.SMPRT.IsUpdateAllVisionHandler = false;
                    #region AllVison picturebox
                    m_VPPRT.AllVisionGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.VisionHandle);
                    m_VPPRT.AllVisionGraphics.ScaleTransform(m_AllVision_ZoomScale, m_AllVision_ZoomScale);
                    #endregion
                }
                #endregion

                #region Updating PRT Debug Monitoring Handler
                // Rebinds the debug picture boxes to Graphics objects made from their window
                // handles. The second contamination view is bound only in double snap.
                if (VisionCommon.SMPRT.IsUpdateDebug)
                {
                    VisionCommon.SMPRT.IsUpdateDebug = false;

                    #region Debug monitoring picturebox
                    if (VisionCommon.SMPRT.IsDoubleSnap)
                    {
                        m_VPPRT.Contam2ndDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.Contam2ndHandle);
                        m_VPPRT.ContamDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.ContamHandle);
                        m_VPPRT.CrackDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.CrackHandle);
                        m_VPPRT.ChipDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.ChipHandle);
                    }
                    else
                    {
                        m_VPPRT.ContamDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.ContamHandle);
                        m_VPPRT.CrackDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.CrackHandle);
                        m_VPPRT.ChipDebugGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.ChipHandle);
                    }

                    // Fits the full camera image into a 400 by 400 debug box, without keeping the
                    // aspect ratio. For example, a 2048 by 1024 image gives WidthRatio 0.1953 and
                    // HeightRatio 0.3906. WidthRatio and HeightRatio are members, and the
                    // side-wall code below overwrites them.
                    WidthRatio = 400.0f / (float)m_CameralinkImageWidth;
                    HeightRatio = 400.0f / (float)m_CameralinkImageLength;

                    // Each scale is applied only to a non-null Graphics; Contam2ndDebugGraphics
                    // gets no scale here.
                    if (m_VPPRT.ChipDebugGraphics != null) m_VPPRT.ChipDebugGraphics.ScaleTransform(WidthRatio, HeightRatio);
                    if (m_VPPRT.CrackDebugGraphics != null) m_VPPRT.CrackDebugGraphics.ScaleTransform(WidthRatio, HeightRatio);
                    if (m_VPPRT.ContamDebugGraphics != null) m_VPPRT.ContamDebugGraphics.ScaleTransform(WidthRatio, HeightRatio);
                    #endregion

                    // The side-wall debug boxes are bound and scaled only when the 5S feature is
                    // on.
                    if (VisionCommon.SMMain.r_IsWith5SFeature)
                    {
                        #region Debug SW monitoring picturebox
                        m_VPPRT.SWLeftGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWLeftHandle);
                        m_VPPRT.SWTopGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWTopHandle);
                        m_VPPRT.SWRightGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWRightHandle);
                        m_VPPRT.SWBottomGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWBottomHandle);

                        m_VPPRT.SWChipLeftGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWCrackLeftHandle);
                        m_VPPRT.SWChipTopGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWCrackTopHandle);
                        m_VPPRT.SWChipRightGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWCrackRightHandle);
                        m_VPPRT.SWChipBottomGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWCrackBottomHandle);

                        m_VPPRT.SWCrackLeftGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWChipLeftHandle);
                        m_VPPRT.SWCrackTopGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWChipTopHandle);
                        m_VPPRT.SWCrackRightGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWChipRightHandle);
                        m_VPPRT.SWCrackBottomGraphics = Graphics.FromHwnd(VisionCommon.SMPRT.SWChipBottomHandle);

                        // FSDieInfo[1] to [4] feed the left, top, right and bottom boxes. Left and
                        // right fit into 60 wide by 530 high, and top and bottom fit into 530 by
                        // 60. A zero width skips that side, which leaves its graphics unscaled and
                        // its stored ratios unchanged.
                        if (m_VPPRT.FSDieInfo[1].Size.Width != 0)
                        {
                            // Worked case: a left side of 120 by 1060 pixels gives WidthRatio
                            // 60/120 = 0.5 and HeightRatio 530/1060 = 0.5. The stored
                            // LeftSideWallRatioX and LeftSideWallRatioY are the inverses, 2.0 and
                            // 2.0.
                            WidthRatio = 60.0f / (float)m_VPPRT.FSDieInfo[1].Size.Width;
                            HeightRatio = 530.0f / (float)m_VPPRT.FSDieInfo[1].Size.Height;
                            m_VPPRT.SWLeftGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWChipLeftGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWCrackLeftGraphics.ScaleTransform(WidthRatio, HeightRatio);

                            VisionCommon.SMPRT.LeftSideWallRatioX = (float)m_VPPRT.FSDieInfo[1].Size.Width / 60.0f;
                            VisionCommon.SMPRT.LeftSideWallRatioY = (float)m_VPPRT.FSDieInfo[1].Size.Height / 530.0f;
                        }
                        if (m_VPPRT.FSDieInfo[2].Size.Width != 0)
                        {
                            // Top uses the swapped box: a top side of 1060 by 120 gives 530/1060 =
                            // 0.5 and 60/120 = 0.5, with TopSideWallRatioX and TopSideWallRatioY
                            // of 2.0.
                            WidthRatio = 530.0f / (float)m_VPPRT.FSDieInfo[2].Size.Width;
                            HeightRatio = 60.0f / (float)m_VPPRT.FSDieInfo[2].Size.Height;
                            m_VPPRT.SWTopGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWChipTopGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWCrackTopGraphics.ScaleTransform(WidthRatio, HeightRatio);

                            VisionCommon.SMPRT.TopSideWallRatioX = (float)m_VPPRT.FSDieInfo[2].Size.Width / 530.0f;
                            VisionCommon.SMPRT.TopSideWallRatioY = (float)m_VPPRT.FSDieInfo[2].Size.Height / 60.0f;
                        }
                        if (m_VPPRT.FSDieInfo[3].Size.Width != 0)
                        {
                            // The right side repeats the left-side 60 by 530 fit using
                            // FSDieInfo[3].
                            WidthRatio = 60.0f / (float)m_VPPRT.FSDieInfo[3].Size.Width;
                            HeightRatio = 530.0f / (float)m_VPPRT.FSDieInfo[3].Size.Height;
                            m_VPPRT.SWRightGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWChipRightGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWCrackRightGraphics.ScaleTransform(WidthRatio, HeightRatio);

                            VisionCommon.SMPRT.RightSideWallRatioX = (float)m_VPPRT.FSDieInfo[3].Size.Width / 60.0f;
                            VisionCommon.SMPRT.RightSideWallRatioY = (float)m_VPPRT.FSDieInfo[3].Size.Height / 530.0f;
                        }
                        if (m_VPPRT.FSDieInfo[4].Size.Width != 0)
                        {
                            // The bottom side repeats the top-side 530 by 60 fit using
                            // FSDieInfo[4].
                            WidthRatio = 530.0f / (float)m_VPPRT.FSDieInfo[4].Size.Width;
                            HeightRatio = 60.0f / (float)m_VPPRT.FSDieInfo[4].Size.Height;
                            m_VPPRT.SWBottomGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWChipBottomGraphics.ScaleTransform(WidthRatio, HeightRatio);
                            m_VPPRT.SWCrackBottomGraphics.ScaleTransform(WidthRatio, HeightRatio);

                            VisionCommon.SMPRT.BottomSideWallRatioX = (float)m_VPPRT.FSDieInfo[4].Size.Width / 530.0f;
                            VisionCommon.SMPRT.BottomSideWallRatioY = (float)m_VPPRT.FSDieInfo[4].Size.Height / 60.0f;
                        }
                        #endregion
                    }
                }
                #endregion

                // Live grabbing runs only outside production mode, when either live flag is set.
                // It raises IsUpdateUI so the block right below redraws in this same tick.
                if ((m_IsGrabLinkLive || m_IsLive) && !VisionCommon.SMMain.IsProductionMode)
                {   
                    Live();
                    VisionCommon.SMPRT.IsUpdateUI = true;                  
                }

                // Drawing is split by pane. The PRT pane draws only when no draw is in progress,
                // the AllVision pane redraws on demand, and any other pane draws nothing. The
                // finally clause clears IsUpdateUI in every case, so a request that arrives while
                // another pane is selected or a draw is running is dropped.
                if (VisionCommon.SMPRT.IsUpdateUI)
                {
                    try
                    {                        
                        if (!m_IsDrawingUI && SMMain.SelectedVisionPane == VisionPane.PRT)
                        {
                            // m_IsDrawingUI marks a draw in progress. It is set back to false at
                            // the end of this block and in both catch clauses.
                            m_IsDrawingUI = true;

                            // The learn rectangle is drawn here and again at the end of the normal
                            // branch, so in that branch it lands on top of the images.
                            if (m_Learn) m_gRedraw.DrawRectangle(m_PenTrain, m_Rectangle);

                            // The normal view is drawn unless calibration mode is on and either
                            // setting mode is off or a tab other than tpSettingBGA is selected.
                            // For example, calibration mode with setting mode on and the BGA tab
                            // open still shows the normal view, while calibration mode with
                            // setting mode off shows the calibration view.
                            if (!(VisionCommon.SMPRT.IsCalibrationMode && (!VisionCommon.SMPRT.IsSettingMode || tcSetting.SelectedTab != tpSettingBGA)))
                            {
                                if (IsShow1stImage)
                                {
                                    #region Show 1st Image
                                    // Max edge depth mode draws the raw main image at the display
                                    // zoom. On top of it come the crosshair ROI rectangle and one
                                    // horizontal and one vertical line through CrosshairPoint,
                                    // spanning the image width and height.
                                    if (IsShowMaxEdgeDepth)
                                    {
                                        m_VPPRT.bwMain.Draw(m_gRedraw, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);

                                        m_gRedraw.DrawRectangle(m_PenCrossHair, m_VPPRT.CrosshairROI.OrgX, m_VPPRT.CrosshairROI.OrgY,
                                            m_VPPRT.CrosshairROI.Width, m_VPPRT.CrosshairROI.Height);

                                        m_gRedraw.DrawLine(m_PenCrossHair, 0, m_VPPRT.CrosshairPoint.Y,
                                            m_VPPRT.bwMain.Width, m_VPPRT.CrosshairPoint.Y);

                                        m_gRedraw.DrawLine(m_PenCrossHair, m_VPPRT.CrosshairPoint.X, 0,
                                            m_VPPRT.CrosshairPoint.X, m_VPPRT.bwMain.Height);
                                    }
                                    else
                                    {
                                        // Otherwise the processor draws its own result view. The
                                        // red zone chip overlay is added only when a chipping
                                        // algorithm exists, the red zone check is on, and 5S
                                        // surface inspection is enabled.
                                        m_VPPRT.Redraw(m_gRedraw);

                                        if (m_chipping_algorithm != null && VisionCommon.SMPRT.IsCheckRedZoneChip && VisionCommon.SMMain.r_IsWith5SSurfaceInspection)
                                            m_chipping_algorithm.DrawDebugRedZoneChip(m_gRedraw, m_corner_point_list);
                                    }

                                    // The inner side-wall overlay is drawn with the first image,
                                    // and again after the 5S BL and TR views below.
                                    m_sw_component.UpdateUI(m_gRedraw, SideWallComponent.Component.ESideWall.Inner, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    #endregion
                                }
                                // Each Show flag adds its own view. More than one can be on, and
                                // in that case later views in this order paint over earlier ones.
                                if (IsShowBumpImage)
                                {
                                    #region Show 2nd Image
                                    m_VPPRT.Redraw2nd(m_gRedraw);
                                    #endregion
                                }
                                if (IsShow5SImage)
                                {
                                    m_VPPRT.Redraw3rd(m_gRedraw);
                                }
                                if (IsShow5SBL)
                                {
                                    m_VPPRT.Redraw5SBL(m_gRedraw);

                                    m_sw_component.UpdateUI(m_gRedraw, SideWallComponent.Component.ESideWall.Inner, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                }
                                if (IsShow5STR)
                                {
                                    m_VPPRT.Redraw5STR(m_gRedraw);

                                    m_sw_component.UpdateUI(m_gRedraw, SideWallComponent.Component.ESideWall.Inner, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                }
                                // show match image
                                if (!m_IsLive && !IsShowChippingImage)
                                {
                                    if (VisionCommon.SMMain.IsShowMatchedDie)
                                    {
                                        DrawCornerPoint(m_gRedraw);
                                        if (VisionCommon.SMPRT.CurrentDieResult == VisionCommon.VisionCategory.FAIL_SIDE_CHIPPING)
                                        {
                                            if (!m_VPPRT.FSDieInfo[0].IsSubROIPass)
                                            {
                                                if (m_VPPRT.FSDieInfo[0].FailedSubROI != null)
                                                {
                                                    // The pen only supplies the red components for
                                                    // ERGBColor; its width of 2 is not passed to
                                                    // DrawFrame.
                                                    Pen penMatch = new Pen(Color.Red, 2);
                                                    foreach (EROIBW8 failed_roi in m_VPPRT.FSDieInfo[0].FailedSubROI)
                                                    {
                                                        if (failed_roi != null)
                                                            failed_roi.DrawFrame(m_gRedraw, new ERGBColor(penMatch.Color.R, penMatch.Color.G, penMatch.Color.B), false, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Rotated image

                                if (IsShowChippingImage)
                                {
                                    // In chipping view, the rotated image and the chipping overlay
                                    // are each drawn only when their object exists, so either one
                                    // may be missing from the display.
                                    if (m_rotated_image != null)
                                        m_rotated_image.Draw(m_gRedraw, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);

                                    if (m_chipping_algorithm != null)
                                        m_chipping_algorithm.DrawChipin(m_gRedraw, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                }
                                #region BGA Drawing
                                // The bump result and bump setting buttons show only for a bump
                                // die with bump checking on. The pad group is drawn with the
                                // template's check switches only when matched dies are shown and
                                // the view is neither live nor chipping.
                                if (VisionCommon.SMPRT.IsCheckBump && VisionCommon.SMMain.dieType == DieType.BUMP)
                                {
                                    if ((VisionCommon.SMMain.IsShowMatchedDie) && !m_IsLive && !IsShowChippingImage)
                                        m_BGA.DrawGroup(m_gRedraw, m_CameralinkImageWidth, VisionCommon.BGA.PadDrawMode.VisionSTD, m_BGA.TempleteBuilt.IsCheckPitchX,
                                        m_BGA.TempleteBuilt.IsCheckPitchY, m_BGA.TempleteBuilt.IsCheckExtraBump, m_BGA.TempleteBuilt.IsCheckMissingBump,
                                        m_BGA.TempleteBuilt.IsCheckDiameter, m_BGA.TempleteBuilt.IsCheckArea, m_BGA.TempleteBuilt.IsCheckOffset,
                                        m_BGA.TempleteBuilt.IsCheckRoundness, m_BGA.TempleteBuilt.IsCheckWidth, m_BGA.TempleteBuilt.IsCheckLength);

                                    btnBGAResult.Visible = true;
                                    btnBumpSetting.Visible = true;
                                }
                                else
                                {
                                    btnBGAResult.Visible = false;
                                    btnBumpSetting.Visible = false;
                                }
                                #endregion
                                #region Opthalmology Drawing
                                // The ophthalmology inspection box is overlaid only while its
                                // measure form is shown.
                                if (OSM_SMemory.IsShowMeasureForm)
                                {
                                    #region Remark - Draw Inspection Box for Opthalmology Module
                                    RedrawOSM();

                                    #endregion
                                }
                                #endregion

                                if (m_Learn)
                                    m_gRedraw.DrawRectangle(m_PenTrain, m_Rectangle);
                            }
                            else
                            {
                                #region Show Calibration Image
                                // The distance label shows the pixel distance between the two
                                // measured circle centres multiplied by PixelWidth_um, rounded by
                                // Convert.ToInt32. For example, centres at (100,100) and (130,140)
                                // are 50 pixels apart, so at 2.5 um per pixel the label shows 125.
                                if (ShowCircleGaugeChkBox.Checked)
                                {
                                    m_VPPRT.RedrawCircleGauge(m_gRedraw);

                                    DistanceTxtLbl.Text = (Convert.ToInt32(VisionCommon.Geometry.Distance(m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterX, 
                                        m_VPPRT.CalibrationCircleGauge1.MeasuredCircle.CenterY, m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterX, 
                                        m_VPPRT.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPPRT.Calibration.PixelWidth_um)).ToString();
                                }
                                else
                                {
                                    // Without the circle gauges, the plain calibration view is
                                    // drawn and the label is reset to 0.
                                    m_VPPRT.RedrawCalib(m_gRedraw);
                                    DistanceTxtLbl.Text = "0";
                                }

                                #endregion
                            }

                            // The pitch grid is drawn in both the normal and the calibration
                            // branch.
                            if (m_IsShowCalPitchGrid)
                            {
                                m_VPPRT.RedrawPitch(m_gRedraw);
                            }

                            #region Show Debug
                            // Debug views draw into their own Graphics objects, not m_gRedraw, so
                            // they use the handles and scales bound by the debug handler section
                            // above.
                            if (VisionCommon.SMMain.IsShowDebug)
                            {
                                #region Debug Information
                                #region Side wall inner draw
                                // Side-wall debug drawing has its own try, so a failure here is
                                // logged and the remaining debug views still draw. RedrawDebug
                                // runs only when m_SideWallAlgo exists.
                                try
                                {
                                    if (m_SideWallAlgo != null)
                                    {
                                        m_SideWallAlgo.DrawDebug(m_VPPRT.SWLeftGraphics, m_VPPRT.SWTopGraphics, m_VPPRT.SWRightGraphics, m_VPPRT.SWBottomGraphics);
                                        m_SideWallAlgo.DrawCrackROI(m_VPPRT.SWLeftGraphics, m_VPPRT.SWTopGraphics, m_VPPRT.SWRightGraphics, m_VPPRT.SWBottomGraphics);

                                        m_SideWallAlgo.DrawDebug(m_VPPRT.SWChipLeftGraphics, m_VPPRT.SWChipTopGraphics, m_VPPRT.SWChipRightGraphics, m_VPPRT.SWChipBottomGraphics);

                                        m_SideWallAlgo.DrawInnerLength(m_VPPRT.SWChipLeftGraphics, m_VPPRT.SWChipTopGraphics,m_VPPRT.SWChipRightGraphics, m_VPPRT.SWChipBottomGraphics);

                                        m_VPPRT.RedrawDebug();
                                    }                                    
                                }
                                catch (Exception ex)
                                {
                                    m_IsDrawingUI = false;
                                    VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                                }
                                #endregion

                                #region Sw component draw - 20180616
                                if (m_sw_component != null)
                                {
                                    // Each side gets its own UpdateDebugUI call on both its plain
                                    // and its chip graphics, eight calls in all.
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWLeftGraphics, SideWallComponent.Component.ESideWall.Left, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWRightGraphics, SideWallComponent.Component.ESideWall.Right, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWBottomGraphics, SideWallComponent.Component.ESideWall.Bottom, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWTopGraphics, SideWallComponent.Component.ESideWall.Top, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);

                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWChipLeftGraphics, SideWallComponent.Component.ESideWall.Left, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWChipRightGraphics, SideWallComponent.Component.ESideWall.Right, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWChipBottomGraphics, SideWallComponent.Component.ESideWall.Bottom, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                    m_sw_component.UpdateDebugUI(m_VPPRT.SWChipTopGraphics, SideWallComponent.Component.ESideWall.Top, VisionCommon.SMPRT.DisplayZoomScaleX, VisionCommon.SMPRT.DisplayZoomScaleY);
                                }
                                #endregion

                                #region Contamination
                                if (m_Contam_Image != null)
                                {
                                    // Fits the contamination image into a 150 by 150 box and keeps
                                    // its aspect ratio by using the smaller factor for both axes.
                                    // For example, a 600 by 300 image gives factors 0.25 and 0.5,
                                    // so both axes use 0.25 and the image draws at 150 by 75.
                                    float widthFactor = 150.0f / m_Contam_Image.Width;
                                    float heightFactor = 150.0f / m_Contam_Image.Height;
                                    if (m_VPPRT.ContamDebugGraphics != null && m_Contam_Image != null)
                                        m_Contam_Image.Draw(m_VPPRT.ContamDebugGraphics, Math.Min(widthFactor, heightFactor), Math.Min(widthFactor, heightFactor));
                                }
                                #endregion

                                #region Crack Debug
                                if (m_crack_algorithm != null)
                                    m_crack_algorithm.DrawDebugCrack(m_VPPRT.CrackDebugGraphics);
                                #endregion

                                #region Chipping Debug
                                if (m_chipping_algorithm != null)
                                    m_chipping_algorithm.DrawDebugChipin(m_VPPRT.ChipDebugGraphics);
                                #endregion
                                #endregion
                            }
                            #endregion

                            // Shows a stored empty pocket picture. The label changes, the bitmap
                            // is read through a FileStream that the using block closes, and the
                            // image goes to SetPictureBoxSizeMode. The Collet case below works the
                            // same way with its own path and label.
                            if (IsRefreshEmptyPocket)
                            {
                                IsRefreshEmptyPocket = false;

                                lblTemplateNo.Text = "Empty";

                                using (FileStream Stream = File.OpenRead(SMPath.PRT.EmptyPocket.EmptyBMP()))
                                    Temp = Image.FromStream(Stream);

                                SetPictureBoxSizeMode(Temp);
                            }

                            if (IsRefreshCollet)
                            {
                                IsRefreshCollet = false;

                                lblTemplateNo.Text = "Collet";

                                using (FileStream Stream = File.OpenRead(SMPath.PRT.Collet.ColletBMP()))
                                    Temp = Image.FromStream(Stream);

                                SetPictureBoxSizeMode(Temp);
                            }

                            // This marks the draw as finished only on the normal path; the
                            // exception paths clear the flag in their catch clauses.
                            m_IsDrawingUI = false;
                        }
                        #region Drawing AllVision
                        else if (SMMain.SelectedVisionPane == VisionPane.AllVision)
                        {
                            // The AllVision pane clears IsUpdateUI at once. It repaints only if
                            // IsShowVision was set, for example by the tool strip refresh above,
                            // and then clears that flag too.
                            VisionCommon.SMPRT.IsUpdateUI = false;

                            if (VisionCommon.SMPRT.IsShowVision)
                            {
                                VisionCommon.SMPRT.IsShowVision = false;

                                m_VPPRT.RedrawVision(m_AllVision_ZoomScale, m_AllVision_ZoomScale);
                            }

                        }
                        #endregion

                        #region Side Wall Offset Status
                        // Offset status shows only with the 5S feature on, 5S surface inspection
                        // off and teach point off. It reads Pass only when FSResult[1] to [4] are
                        // all PASS; any other category on any side gives Fail. FSResult[0] is not
                        // considered.
                        if (VisionCommon.SMMain.r_IsWith5SFeature && !VisionCommon.SMMain.r_IsWith5SSurfaceInspection && !VisionCommon.SMMain.IsEnableTeachPoint)
                        {
                            if (VisionCommon.SMPRT.FSResult[1] == VisionCommon.VisionCategory.PASS &&
                                VisionCommon.SMPRT.FSResult[2] == VisionCommon.VisionCategory.PASS &&
                                VisionCommon.SMPRT.FSResult[3] == VisionCommon.VisionCategory.PASS &&
                                VisionCommon.SMPRT.FSResult[4] == VisionCommon.VisionCategory.PASS)
                            {
                                OffsetStatusLbl.Text = "Pass";
                                OffsetStatusLbl.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                OffsetStatusLbl.Text = "Fail";
                                OffsetStatusLbl.BackColor = Color.Orange;
                            }
                        }
                        #endregion

                        // SetUserLevel runs after every redraw attempt that did not throw,
                        // including ones where no pane drew anything.
                        SetUserLevel();
                    }
                    catch (Exception ex)
                    {
                        m_IsDrawingUI = false;
                        VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                    }
                    finally
                    {
                        VisionCommon.SMPRT.IsUpdateUI = false;
                    }
                }

                // The last seen user group is cached, so SetUserLevel runs here only when
                // SMMain.UserGroup changes.
                if (m_nUserGroup != VisionCommon.SMMain.UserGroup)
                {
                    m_nUserGroup = VisionCommon.SMMain.UserGroup;
                    SetUserLevel();
                }
                // Outside production mode, the grab button mirrors m_IsEnableGrabBtn. m_IsLive5S
                // is turned on only when that state changes while live is running in
                // SnapSingle5SBLTR or SnapSingle5S mode.
                if (!VisionCommon.SMMain.IsProductionMode)
                {
                    if (GrabTsBtn.Enabled != m_IsEnableGrabBtn)
                    {
                        GrabTsBtn.Enabled = m_IsEnableGrabBtn;
                        if (m_IsLive)
                        {
                            if (VisionCommon.SMPRT.m_SnapMode == SnapMode.SnapSingle5SBLTR ||
                                VisionCommon.SMPRT.m_SnapMode == SnapMode.SnapSingle5S)
                            {
                                m_IsLive5S = true;
                            }
                        }
                    }
                }
                #region Click After Learn New Die
                // After a new die is learned, live view is started if it is not already running.
                if (VisionCommon.SMPRT.IsLearnNewDie)
                {
                    VisionCommon.SMPRT.IsLearnNewDie = false;

                    if (!m_IsLive) ToggleLive();
                }
                #endregion

                #region Stop Autorun when send Stop message
                // A stop request restores the idle toolbar: autorun and manual are enabled and
                // stop is disabled.
                if (VisionCommon.SMPRT.IsStopAutorun)
                {
                    VisionCommon.SMPRT.IsStopAutorun = false;

                    AutorunTSBtn.Enabled = true;
                    ManualTSBtn.Enabled = true;
                    StopTSBtn.Enabled = false;
                }
                #endregion

                // Reloads the current template's sub ROIs against bwMain from that template's
                // folder and refreshes the settings display. IsUpdateUI is raised after the
                // drawing block has already run, so the new ROIs appear on the next tick.
                if (VisionCommon.SMPRT.IsLoadSubROIs)
                {
                    VisionCommon.SMPRT.IsLoadSubROIs = false;
                    VisionCommon.SMPRT.Template[VisionCommon.SMPRT.TemplateNo].LoadSubROI(m_VPPRT.bwMain, VisionCommon.SMPath.PRT.Package.SubROIFolder(VisionCommon.SMPRT.TemplateNo));
                    DisplaySubROIsSetting();
                    VisionCommon.SMPRT.IsUpdateUI = true;
                }

                #region Initiate the save folder for images in 0:00
                // Folder setup needs vision to be on; while it is off the request stays pending.
                // Every 1st, 2nd and 3rd snap result folder that does not yet exist is created.
                if (VisionCommon.SMPRT.IsInitiateSaveFolder && VisionCommon.SMMain.IsPRTVisionON)
                {
                    VisionCommon.SMPRT.IsInitiateSaveFolder = false;
                    #region Create Folder for Main and the SaveProductionImage function will create all the subfolders

                    // The 5S sampling folder is created only while sampling is on, and it has no
                    // counter slot.
                    if(VisionCommon.SMPRT.IsSampling5SOn)
                    {
                        Path = VisionCommon.SMPath.PRT.Image.Sampling5SFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                        }
                    }

                    Path = VisionCommon.SMPath.PRT.Image.MainFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                    }

                    // Fail folders have no counter. For every other category, creating a missing
                    // folder resets that category's slot in m_ImageSaveCounters: 0 pass, 1 empty,
                    // 2 score, 3 angle, 4 blue zone, 5 red zone, 6 contam, 7 crack, 8 double unit,
                    // 9 edge fail, 10 die size, 11 sub ROI, 12 offset, 13 yellow zone, 14 bump.
                    Path = VisionCommon.SMPath.PRT.Image.Fail1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Pass1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[0] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Empty1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[1] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Score1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[2] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Angle1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[3] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.BlueZoneChip1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[4] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.RedZoneChip1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[5] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Contam1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[6] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Crack1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[7] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.DoubleUnit1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[8] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.EdgeFail1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[9] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.DieSize1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[10] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.SubROI1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[11] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Offset1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[12] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.YellowZoneChip1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[13] = 0;
                    }

                    Path = VisionCommon.SMPath.PRT.Image.Bump1stFolder();
                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                        m_ImageSaveCounters[14] = 0;
                    }

                    #region Double Snap
                    // Second-snap folders are made only for double snap. They share the same
                    // fifteen counter slots as the first snap, so a new 2nd folder also resets the
                    // slot for its category.
                    if (VisionCommon.SMPRT.IsDoubleSnap)
                    {
                        Path = VisionCommon.SMPath.PRT.Image.Fail2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Pass2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[0] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Empty2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[1] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Score2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[2] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Angle2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[3] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.BlueZoneChip2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[4] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.RedZoneChip2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[5] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Contam2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[6] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Crack2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[7] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.DoubleUnit2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[8] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.EdgeFail2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[9] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.DieSize2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[10] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.SubROI2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[11] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Offset2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[12] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.YellowZoneChip2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[13] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Bump2ndFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[14] = 0;
                        }
                    }
                    #endregion

                    #region Triple Snap
                        // Third-snap folders are created on every request, with no snap mode
                        // check, and they reset the same shared slots.
                        Path = VisionCommon.SMPath.PRT.Image.Fail3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Pass3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[0] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Empty3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[1] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Score3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[2] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Angle3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[3] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.BlueZoneChip3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[4] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.RedZoneChip3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[5] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Contam3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[6] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Crack3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[7] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.DoubleUnit3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[8] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.EdgeFail3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[9] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.DieSize3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[10] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.SubROI3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[11] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Offset3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[12] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.YellowZoneChip3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[13] = 0;
                        }

                        Path = VisionCommon.SMPath.PRT.Image.Bump3rdFolder();
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                            m_ImageSaveCounters[14] = 0;
                        }
                    #endregion         

                    #endregion

                    #region Created E Drive
                    // Creates the start-lot recipe folder on the E drive, keyed by lot date-time
                    // and lot ID. The template recipe XML is then copied into it under a name
                    // stamped with the date and time to the second. This copy passes no overwrite
                    // flag and has no local try, so a failure goes to the outer catch and ends the
                    // tick.
                    if (!Directory.Exists("E:\\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\Start Lot Recipe\\"))
                    {
                        Directory.CreateDirectory("E:\\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\Start Lot Recipe\\");
                    }

                    string sSourceString = "D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\PreTape\\Template\\TemplateRecipe.xml";
                    File.Copy(sSourceString, @"E:\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\Start Lot Recipe\\\\" + "Bump and Side Wall_TemplateRecipe_" + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".xml");
                    #endregion
                }
                #endregion

                #region Copy Template to E Drive
                // At end of lot, the same XML is copied into an End Lot Recipe folder. Here
                // overwrite is allowed, and a failure is caught locally, logged and reported
                // without stopping the tick.
                if (VisionCommon.SMPRT.IsSaveRecipeToEDrive)
                {
                    VisionCommon.SMPRT.IsSaveRecipeToEDrive = false;

                    #region Created E Drive
                    if (!Directory.Exists("E:\\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\End Lot Recipe\\"))
                    {
                        Directory.CreateDirectory("E:\\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\End Lot Recipe\\");
                    }

                    try
                    {
                        string sSourceString = "D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\PreTape\\Template\\TemplateRecipe.xml";
                        File.Copy(sSourceString, @"E:\" + SMMain.r_LotDateTime + "\\" + SMMain.r_LotIDforImage + "\\End Lot Recipe\\\\" + "Bump and Side Wall_TemplateRecipe_" + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".xml", true);
                    }
                    catch (Exception ex)
                    {
                        VisionCommon.SMMain.SendDebugMsg(ex.ToString());
                        VisionCommon.SMMain.SendStatusMsg("Fail to copy Bump and Side Wall recipe");
                    }
                    #endregion
                }
                #endregion

                #region Update ImageCounter Registry
                // Saves the counters as one comma-separated string of the first
                // ImageSaveTotalIndex slots. For example, slots 3, 0 and 7 with a total of 3 give
                // 3,0,7. The new-sequence counter is saved as its own registry value.
                if (IsUpdateImageCounterRegistry)
                {
                    IsUpdateImageCounterRegistry = false;

                    CombineImageCounter = m_ImageSaveCounters[0].ToString();

                    #region Combine ImageCounters
                    // The loop starts at 1 because slot 0 already seeded the string without a
                    // leading comma.
                    for (int i = 1; i < ImageSaveTotalIndex; i++)
                    {
                        CombineImageCounter += "," + m_ImageSaveCounters[i].ToString();
                    }
                    VisionCommon.RegistryFile.WriteRegistryString("PRT", "ImageCounter", CombineImageCounter);
                    #endregion

                    #region Store data when every single data is updated from process.
                    VisionCommon.RegistryFile.WriteRegistryString("PRT", "NewSeqImageCounter", VisionCommon.SMPRT.r_NewSeqImageCounter.ToString());
                    #endregion
                }
                #endregion

                #region Template Change
                if (IsRefreshTemplate)
                {
                    IsRefreshTemplate = false;

                    // TemplateNo is zero-based, so the label shows it plus one; TemplateNo 0 reads
                    // Template 1.
                    lblTemplateNo.Text = "Template  " + (VisionCommon.SMPRT.TemplateNo + 1).ToString();
                    SetTemplatePictureBox();
                }
                #endregion

                #region Load Preview Image if from AllVision
                // A preview request from AllVision loads the image at SMMain.ImagePreviewPath once
                // and clears the request.
                if (VisionCommon.SMPRT.IsLoadImagePreviewImage)
                {
                    VisionCommon.SMPRT.IsLoadImagePreviewImage = false;

                    LoadImage(VisionCommon.SMMain.ImagePreviewPath);
                }
                #endregion

                #region Camera and Motor Control
                // Lens controls are handled only when a motor is connected and camera mode is on.
                // If CheckMotorConnection fails, the lens group is shown, because IsConnectMotor
                // is true at this point, and both states are set to 0.
                if (SMPRT.IsConnectMotor)
                {
                    if (SMPRT.IsCameraMode)
                    {
                        if (!CheckMotorConnection())
                        {
                            LensGB.Visible = VisionCommon.SMPRT.IsConnectMotor;

                            #region Set Camera State
                            ZoomState = 0;
                            FocusState = 0;
                            #endregion
                        }
                        else
                        {
                            #region Zoom/Focus StateLbl
                            // The focus check runs second, so its branch sets the final Enabled
                            // value of CameraTSBtn and btnSaveCamera on each tick. The two state
                            // labels are set independently.
                            if (ZoomState != 0) { ZoomStateLbl.Text = "Moving"; CameraTSBtn.Enabled = false; btnSaveCamera.Enabled = false; }
                            else { ZoomStateLbl.Text = "Idle"; CameraTSBtn.Enabled = true; btnSaveCamera.Enabled = true; }
                            if (FocusState != 0) { FocusStateLbl.Text = "Moving"; CameraTSBtn.Enabled = false; btnSaveCamera.Enabled = false; }
                            else { FocusStateLbl.Text = "Idle"; CameraTSBtn.Enabled = true; btnSaveCamera.Enabled = true; }
                            #endregion

                            #region Set Zoom Coarse/Fine
                            // Zoom input is locked for any state other than 0 or 512. On the tick
                            // it unlocks, trbZoom is still disabled from before, so
                            // CheckZoomResponse runs once before the controls are enabled again.
                            if (ZoomState != 0 && ZoomState != 512)
                            {
                                trbZoom.Enabled = false;
                                ZoomMinusBtn.Enabled = false;
                                ZoomPlusBtn.Enabled = false;
                            }
                            else
                            {
                                if (!trbZoom.Enabled) CheckZoomResponse();

                                trbZoom.Enabled = true;
                                ZoomMinusBtn.Enabled = true;
                                ZoomPlusBtn.Enabled = true;
                            }
                            if (FocusState != 0 && FocusState != 512)
                            {
                                trbFocus.Enabled = false;
                                FocusMinusBtn.Enabled = false;
                                FocusPlusBtn.Enabled = false;
                            }
                            else
                            {
                                // Same unlock rule as zoom: CheckFocusResponse runs once, on the
                                // tick trbFocus goes from disabled to enabled.
                                if (!trbFocus.Enabled) CheckFocusResponse();

                                trbFocus.Enabled = true;
                                FocusMinusBtn.Enabled = true;
                                FocusPlusBtn.Enabled = true;
                            }
                            #endregion
                        }
                        
                    }

                }
                #endregion

                #region bIsConfigDone - Set CentralizedSettings
                if (VisionCommon.SMPRT.IsConfigDone)
                {
                    VisionCommon.SMPRT.IsConfigDone = false;
                    // CentralizedSettings runs only when SMMain.IsSameSettings is true, while
                    // SetUserLevel runs on every config completion.
                    if (SMMain.IsSameSettings) CentralizedSettings();
                    SetUserLevel();
                }
                #endregion

                #region Set 5S UI
                // With the 5S feature on, dual-move mode shows the BL and TR radio buttons and the
                // live and grab buttons and hides Display5SRdButton; single mode does the reverse.
                // Each chained assignment sets Visible first and then Enabled to the same value.
                if (VisionCommon.SMMain.r_IsWith5SFeature)
                {
                    if (VisionCommon.SMPRT.Is5SDualMove)
                    {
                        rdb5SBL.Visible = rdb5STR.Visible = true;
                        Display5SRdButton.Visible = false;

                        Live5SBLTsBtn.Enabled = Live5SBLTsBtn.Visible = true;
                        Live5STRTsBtn.Enabled = Live5STRTsBtn.Visible = true;

                        Grab5SBLsBtn.Enabled = Grab5SBLsBtn.Visible = true;
                        Grab5STRTsBtn.Enabled = Grab5STRTsBtn.Visible = true;
                    }
                    else
                    {
                        rdb5SBL.Visible = rdb5STR.Visible = false;
                        Display5SRdButton.Visible = true;

                        Live5SBLTsBtn.Enabled = Live5SBLTsBtn.Visible = false;
                        Live5STRTsBtn.Enabled = Live5STRTsBtn.Visible = false;

                        Grab5SBLsBtn.Enabled = Grab5SBLsBtn.Visible = false;
                        Grab5STRTsBtn.Enabled = Grab5STRTsBtn.Visible = false;
                    }
                }
                #endregion

                #region Learn New BL
                // Switches live view to the BL side for learning. Only m_IsLive5SBL stays true
                // among the live flags, the matching controls are checked, and IsSaveForLearning
                // is set. Because m_IsLive has just been set to false, ToggleLive is always
                // called. The redraw request raised at the end is served on the next tick.
                if (VisionCommon.SMPRT.IsLearnNew5SBL)
                {
                    VisionCommon.SMPRT.IsLearnNew5SBL = false;

                    #region Set Save For Learning
                    VisionCommon.SMPRT.IsSaveForLearning = true;
                    #endregion

                    #region Set 5SBL Flag
                    m_IsLive5SBL = true;
                    m_IsLive5STR = false;
                    m_IsLive5S = false;

                    m_IsLive = false;
                    m_IsGrabLinkLive = false;
                    #endregion

                    #region Set 5SBL Radio Button
                    rdb5SBL.Checked = true;
                    LiveBtn.Checked = false;
                    Live5SBLTsBtn.Checked = true;
                    Live5STRTsBtn.Checked = false;
                    #endregion

                    #region Update Live Text
                    LiveTsBtn.Text = "Live BL";
                    #endregion

                    #region Check Live Mode
                    if (!m_IsLive) ToggleLive();
                    #endregion

                    #region Call UI Update
                    VisionCommon.SMPRT.IsUpdateUI = true;
                    #endregion
                }
                #endregion

                #region Learn New BR
                // Mirrors the BL case for TR: m_IsLive5STR and Live5STRTsBtn are set, and the live
                // button text changes to the TR label.
                if (VisionCommon.SMPRT.IsLearnNew5STR)
                {
                    VisionCommon.SMPRT.IsLearnNew5STR = false;

                    #region Set Save For Learning
                    VisionCommon.SMPRT.IsSaveForLearning = true;
                    #endregion

                    #region Set 5STR Flag
                    m_IsLive5SBL = false;
                    m_IsLive5STR = true;
                    m_IsLive5S = false;

                    m_IsLive = false;
                    m_IsGrabLinkLive = false;
                    #endregion

                    #region Set 5STR Radio Button
                    rdb5STR.Checked = true;
                    LiveBtn.Checked = false;
                    Live5SBLTsBtn.Checked = false;
                    Live5STRTsBtn.Checked = true;
                    #endregion

                    #region Update Live Text
                    LiveTsBtn.Text = "Live TR";
                    #endregion

                    #region Check Live Mode
                    if (!m_IsLive) ToggleLive();
                    #endregion

                    #region Call UI Update
                    VisionCommon.SMPRT.IsUpdateUI = true;
                    #endregion
                }
                #endregion
               
                // The timer is restarted only after every section has run; the outer catch does
                // the same, so one failure does not stop the polling.
                UpdateTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Failures that no section catches are written to both the debug channel and the
                // exception log before the timer is restarted.
                VisionCommon.SMMain.SendDebugMsg("Exception : " + ex.ToString());
                VisionCommon.ExceptionLog.Append("PRTForm", ex.ToString());
                UpdateTimer.Enabled = true;
            }
        }
    }
}
