/*
 * Runs one inspection cycle on the PRT vision station. It resets the shared SMPRT result state and
 * grabs the images. It moves the prism motors, exchanges handshakes with the handler and waits for
 * inspection results that other code sets. It then reports the result on SocketVision3. Control
 * goes from GrabEntryNormal to grabs that depend on the snap mode, then to polling loops on SMPRT
 * flags. Output 8, logged as PRT Ready, is switched off at entry and on again at each hand-off
 * point. The finally block restores flags, the grab setting and the ready output on every exit,
 * including the early return after a 5S position timeout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Timers;

using System.Net.Sockets;

using VisionCommon.Interface;
using VisionCommon;
using SRMControl;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        /// <summary>
        /// Blocking entry point for one unit. It polls SMPRT flags in Sleep loops, so it must run
        /// off the UI thread, and the code that sets those flags must keep running meanwhile.
        /// IsEntryMethodReady is false for the whole call and is set true again in finally.
        /// </summary>
        public void EntryMethod()
        {
            try
            {
                #region Try Start
                // Counterpart of IncreaseYieldCounter in finally, which runs on every exit. On an
                // IO retry the counter is first decreased, so the retried unit is not counted a
                // second time by that increase.
                if (SMPRT.m_IORetry) DecreaseYieldCounter();

                // Clears the previous unit's inspection result before any new value is written for
                // this unit.
                Pri_ResetInspectionResult();

                // The die geometry is zeroed before each unit. If nothing fills it in again, the
                // zero width and length later force the 5S prism movement to be skipped.
                SMPRT.fCurrentDieWidth = 0;
                SMPRT.fCurrentDieLength = 0;
                SMPRT.fCurrentDieOffsetX = 0;
                SMPRT.fCurrentDieOffsetY = 0;
                SMPRT.fCurrentDieAngle = 0;
                SMPRT.IsCurrentDieOffsetNDimensionOK = false;

                // Only without 5S surface inspection but with the 5S feature are the pixel results
                // from SMPRT2 converted here. The calibration gives micrometres per pixel. For
                // example, a 20 px X offset at a pixel width of 5 um gives 100 um, which is just
                // inside the 100 um limit used by the skip checks below.
                if (!SMMain.r_IsWith5SSurfaceInspection && SMMain.r_IsWith5SFeature)
                {                    
                    SMPRT.fCurrentDieOffsetX = SMPRT2.fCurrentDieOffsetX_pixel * m_VPPRT.Calibration.PixelWidth_um;
                    SMPRT.fCurrentDieOffsetY = SMPRT2.fCurrentDieOffsetY_pixel * m_VPPRT.Calibration.PixelHeight_um;
                    SMPRT.fCurrentDieWidth   = SMPRT2.fCurrentDieWidth_pixel * m_VPPRT.Calibration.PixelWidth_um;
                    SMPRT.fCurrentDieLength  = SMPRT2.fCurrentDieLength_pixel * m_VPPRT.Calibration.PixelHeight_um;
                    // The angle is copied without scaling because it is not a pixel quantity.
                    SMPRT.fCurrentDieAngle   = SMPRT2.fCurrentDieAngle;
                }

                // These handshake flags are set by other code during this cycle. Clearing them
                // here keeps a stale true from the previous unit from releasing the wait loops
                // below too early.
                SMPRT.HasReceiveCenterResult = false;
                SMPRT.IsCompleteInspectionDualMove = false;
                SMPRT.IsRunningSurfaceInspection = false;
                SMPRT.IsRunningSideInspection = false;
                SMPRT.IsSkip5SMovement = false;

                SMPRT.IsTrigger5SInspection = false;
                SMPRT.IsTriggerSurfaceInspection = false;
                SMPRT.IsSurfaceInspectionDone = false;
                SMPRT.IsProcessResultDone = false;

                // Only a status warning. The cycle still runs when score checking is off.
                if (SMMain.IsSettingNotOn)
                {
                    if (!SMPRT.IsCheckScore)
                        SMMain.SendStatusMsg("Bump & Side Wall: Pattern Recognition Score inspection not turn on");
                }

                // Empties the BGA list of the active template, so this unit's results do not add
                // to the previous unit's results.
                SMPRT.Template[SMPRT.TemplateNo].BGA.Clear();

                // Warns when the handler is set to the centre 5S flow without separate BSW results
                // while vision has no 5S feature. In that case the 5S waits and grabs below are
                // all skipped.
                if ((SMPRT.IsHandlerGoCenter == true) && (SMPRT.IsSeperateBSWResult == false))
                {
                    if (SMMain.r_IsWith5SFeature == false)
                    {
                        SMMain.SendStatusMsg("Handler 5S ON but Vision 5S inspection not on. Please check.");
                    }
                }

                // The ready output is dropped at the start of the cycle, so the handler sees not
                // ready until one of the later set-ready points.
                IsEntryMethodReady = false;
                DPE_IO.SetOutput(8, 0);
                SMMain.SendDebugMsg("1.PRT - Ready OFF");
                SMPRT.Is5SPositionReady = false;
                // Reset so that the 5S position wait below starts counting from zero.
                m_nTimeOutCount = 0;

                SMMain.hptPRTSOVReadyGap.Stop();
                SMPRT.hptGrab.Start();

                #region Calculating time - ToggleLive Time
                m_hptDetail.Start();
                // Live mode must be off before the production grab. ToggleLive is called only when
                // m_IsLive is true. The time spent doing this goes to the timer log only when it
                // is non-zero.
                if (m_IsLive == true)
                {
                    SMMain.SendDebugMsg("Bump and Side Wall : UnLive before Production");
                    ToggleLive();
                }
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0.0) { TimerLog.Append("PRT_ToggleLive", m_hptDetail.Duration_ms); }
                #endregion
                SMPRT.hptGrabNew.Clear();
                SMPRT.hptGrabNew.Start();

                // When IsPRTGrabAgain is set, all grabbing and the 5S handshakes are skipped. The
                // method goes straight to the centre move and the wait for the inspection result.
                if (SMMain.IsPRTGrabAgain == false)
                {
                    GrabEntryNormal();

                    // Only BUMP_ONLY and BUMP_SIDE_WALL add the bump surface grab. Every other
                    // snap mode relies on GrabEntryNormal alone at this stage.
                    switch (SMPRT.m_SnapMode)
                    {
                        case SnapMode.BUMP_ONLY:
                        case SnapMode.BUMP_SIDE_WALL:
                            GrabEntryBumpSurface();
                            break;
                    }

                    // The grab timers stop once the first grabs finish. Later bottom-left and
                    // top-right grabs are not included in hptGrab.
                    SMPRT.hptGrabNew.Stop();
                    SMPRT.hptGrab.Stop();

                    // The process timer starts only in IO production. Its stop calls below run in
                    // every case, and it is logged only when its duration is above zero.
                    if (SMPRT.m_bIOProduction == true) SMPRT.hptProcess.Start();

                    // Signals the surface (BSW) inspection code that the images are ready. Its
                    // completion is seen here through IsSurfaceInspectionDone,
                    // IsCompleteInspectionDualMove and IsProcessResultDone.
                    SMPRT.IsTriggerSurfaceInspection = true; // ****** Surface Inspection also is BSW Inspection ******

                    #region Seperate BSW Result
                    // In the separate BSW result path the surface result is sent to the handler on
                    // its own, before any 5S work.
                    if (SMPRT.IsSeperateBSWResult == true)
                    {
                        // ****** Move Motor Outside Pick Region to Bottom Left ******
                        SMPRT.IsHandlerGoCenter = false;

                        // The count goes up once per Sleep(1) pass. The limit of 5000 passes is
                        // therefore at least 5 seconds, and often more, because Sleep(1) can last
                        // longer than 1 ms.
                        int nTimer = 0;
                        while (SMPRT.IsSurfaceInspectionDone == false)
                        {
                            // ****** 5 second timeout ******
                            System.Threading.Thread.Sleep(1);
                            // On timeout, Is5SPositionReady is set true so the later 5S position
                            // wait does not block. The fixed default message is sent and
                            // ResetAllFlag clears state before the loop exits.
                            if (nTimer > 5000)
                            {
                                nTimer = 0;
                                SMMain.SendStatusMsg("Unit surface result not received in 5 seconds");

                                // ****** Default Wait and handler wait for Vision replay message ******
                                SMPRT.Is5SPositionReady = true;
                                SMPRT.IsWaiting5SPosition = true;

                                m_WinsockServer.SendMsg("03FP00000P00000Y", m_WinsockServer.SocketVision3);
                                ResetAllFlag();

                                break;
                            }
                            nTimer++;
                        }

                        // The production message is sent only when the surface inspection really
                        // finished. After a timeout the default message has already been sent
                        // instead.
                        if (SMPRT.IsSurfaceInspectionDone == true)
                        {
                            m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision3);
                            SMMain.SendDebugMsg("1***************PRT - Send Surface Result : " + m_strProductionMessage);
                        }                      

                        // In production mode the ready output goes on here, so the handler can act
                        // on the surface result before the centre result arrives.
                        if (SMMain.IsProductionMode)
                        {
                            DPE_IO.SetOutput(8, 1);
                            SMMain.SendDebugMsg("2*************PRT - Surface Ready ON");
                        }

                        // This wait has no timeout. It ends only when other code sets
                        // HasReceiveCenterResult, and a timeout above does not skip it.
                        while (SMPRT.HasReceiveCenterResult == false)
                        {
                            Thread.Sleep(5);
                        }

                        SMMain.SendDebugMsg("3*************SMPRT.HasReceiveCenterResult : " + SMPRT.HasReceiveCenterResult + ", SMMain.r_IsWith5SFeature : " + SMMain.r_IsWith5SFeature);
                        if (SMPRT.HasReceiveCenterResult == true && SMMain.r_IsWith5SFeature == true)
                        {
                            // The flag is cleared at once so the same centre result is not acted
                            // on twice.
                            SMPRT.HasReceiveCenterResult = false;

                            // IsHandlerGoCenter was cleared at the start of this block. It is true
                            // here only if it was set again while the loops above waited. In that
                            // case the 5S position is marked ready so the later position wait
                            // passes at once.
                            if (SMPRT.IsHandlerGoCenter)
                            {
                                SMMain.SendDebugMsg("4*************PRT - Center On Waiting 5S Position");
                                SMPRT.Is5SPositionReady = true;

                                if (SMMain.IsProductionMode)
                                {
                                    SMPRT.m_bIOProduction = true;
                                }
                            }
                            else
                            {
                                SMMain.SendDebugMsg("4*************PRT - Center OFF");

                                // The unit's result is kept as PreviousUnitResult only when both
                                // handler production and production mode are on.
                                if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
                                {
                                    SMPRT.PreviousUnitResult = SMPRT.CurrentDieResult;
                                }

                                // Setting IsCompleteInspectionDualMove and IsProcessResultDone
                                // lets the later completion waits pass without further inspection
                                // when the handler does not go to centre.
                                m_IsUpdateProcess = true;
                                SMPRT.IsCompleteInspectionDualMove = true;
                                SMPRT.IsProcessResultDone = true;
                            }
                        }

                        // Asks the UI to refresh with this unit's results. The same request is
                        // made in the other path, so the UI refreshes on either path.
                        SMPRT.IsUpdateUI = true;
                    }
                    #endregion
                    else
                    {
                        // Without separate BSW results, only the snap modes with side-wall imaging
                        // wait for the 5S position. They raise the ready output in production mode
                        // so the handler moves the unit.
                        if (SMPRT.IsHandlerGoCenter == true && SMMain.r_IsWith5SFeature == true)
                        {
                            if (SMPRT.m_SnapMode == SnapMode.SIDE_WALL_ONLY || SMPRT.m_SnapMode == SnapMode.CONCURRENT_BUMP_BOTTOM_SIDE_WALL || SMPRT.m_SnapMode == SnapMode.BUMP_SIDE_WALL)
                            {
                                SMPRT.IsWaiting5SPosition = true;

                                if (SMMain.IsProductionMode)
                                {
                                    DPE_IO.SetOutput(8, 1);
                                    SMMain.SendDebugMsg("2.PRT - Ready ON");
                                }
                            }
                        }

                        SMPRT.IsUpdateUI = true;
                    }

                    #region Wait For PUH still trigged Update Motor Bottom Left Position
                    // Both paths meet here. With the handler going to centre and the 5S feature
                    // on, the method waits for the 5S position to be reported ready.
                    if (SMPRT.IsHandlerGoCenter == true && SMMain.r_IsWith5SFeature == true)
                    {
                        m_nTimeOutCount = 0;

                        while (SMPRT.Is5SPositionReady == false)
                        {
                            m_nTimeOutCount++;
                            // The equality test fires only once, on the 5000th Sleep(1) pass.
                            // After that the timeout branch returns, so the count never passes
                            // 5000.
                            if (m_nTimeOutCount == 5000)
                            {
                                SMMain.SendDebugMsg("PRTForm: Wait 5S down position time out.");

                                // ****** Send 5S Position Wait Time Out and backup plan for default value of 0.0 offset ******
                                m_WinsockServer.SendMsg("035SWAITTIMEOUT", m_WinsockServer.SocketVision3);

                                // A position timeout is recorded as NG_VISION_BL_TIMEOUT, and the
                                // fixed default message becomes the production message for this
                                // unit.
                                SMPRT.CurrentDieResult = VisionCommon.VisionCategory.NG_VISION_BL_TIMEOUT;

                                if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
                                {
                                    SMPRT.PreviousUnitResult = SMPRT.CurrentDieResult;
                                }

                                // ****** Production OverAll Result and Image Save ******
                                m_strProductionMessage = "03FP00000P00000Y";
                                m_hptSaveImg.Start();
                                // The image is saved and timed. A save longer than 5 ms is also
                                // written to the debug log.
                                SaveProductionImage();
                                m_hptSaveImg.Stop();
                                if (m_hptSaveImg.Duration_ms > 0.0) 
                                {
                                    TimerLog.Append("PRT_SaveImage", m_hptSaveImg.Duration_ms);
                                    if (m_hptSaveImg.Duration_ms > 5.0)
                                    {
                                        SMMain.SendDebugMsg("Bump and Side Wall : Save Images : " + m_hptSaveImg.Duration_ms.ToString("0.00ms"));
                                    }
                                }

                                // The result is sent at once when PUH offset checking is on or the
                                // longer PRT process is off. Otherwise it is queued in
                                // alVisionResult, and the queue length is stored in the registry
                                // so the count is kept on disk.
                                if (SMPRT.IsCheckPUHOffset == true || SMPRT.bIsLongerPRTProcess == false)
                                {
                                    m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision3);
                                    SMMain.SendDebugMsg("Not Adding result to list");
                                }
                                else
                                {
                                    m_strResultToProvide = m_strProductionMessage;
                                    SMPRT.alVisionResult.Add(m_strResultToProvide);

                                    SMPRT.nResultCount++;
                                    RegistryFile.WriteRegistryInt("PRT", "ResultCounter", SMPRT.nResultCount);

                                    SMMain.SendDebugMsg("Add result to list: " + m_strProductionMessage + "," + m_strResultToProvide);
                                }

                                if (SMMain.IsWriteTimerLog)
                                {
                                    // GrabArray and ProcessArray act as ring buffers sharing one
                                    // Counter. For example, with 100 entries each, Counter 99 is
                                    // written and then wraps to 0. Durations of 0.1 ms or less
                                    // leave the old slot in place.
                                    if (SMPRT.hptGrab.Duration_ms > 0.1) SMPRT.GrabArray[SMPRT.Counter] = SMPRT.hptGrab.Duration_ms.ToString("0.00");
                                    if (SMPRT.hptProcess.Duration_ms > 0.1) SMPRT.ProcessArray[SMPRT.Counter] = SMPRT.hptProcess.Duration_ms.ToString("0.00");

                                    SMPRT.Counter++;
                                    if (SMPRT.Counter >= SMPRT.GrabArray.Length || SMPRT.Counter >= SMPRT.ProcessArray.Length) SMPRT.Counter = 0;
                                }
                                SMPRT.hptProcess.Stop();

                                if (SMPRT.hptGrab.Duration_ms > 0.0 || SMPRT.hptProcess.Duration_ms > 0.0)
                                {
                                    SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Grab - {0}ms; Process - {1}ms; Winsock - {2}", 
                                        SMPRT.hptGrab.Duration_ms.ToString("0.000"), SMPRT.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                                }

                                // ToggleLive is called again only when this was not an IO
                                // production run.
                                if (SMPRT.m_bIOProduction == false)
                                {
                                    ToggleLive();
                                }

                                ResetDefaultGrabSetting();

                                SMPRT.m_bIOProduction = false;
                                SMPRT.IsWaiting5SPosition = false; // Finish already

                                // A pending vision trigger retry is marked done so whatever waits
                                // on IsPRTRetryDone can proceed.
                                if (SMMain.IsPRTVisionTriggerRetry == true)
                                {
                                    SMMain.IsPRTVisionTriggerRetry = false;
                                    SMMain.IsPRTRetryDone = true;
                                }

                                if (SMMain.IsProductionMode)
                                {
                                    DPE_IO.SetOutput(8, 1);
                                    SMMain.SendDebugMsg("3.PRT - Ready ON");
                                }

                                // The early return still runs the finally block. Finally repeats
                                // these resets, increments the yield counter, and sets the ready
                                // output again when the first clause of its condition holds.
                                IsEntryMethodReady = true;
                                SMPRT.m_bEntryMethod = false;

                                return;
                            }

                            Thread.Sleep(1);
                        }

                        // Once the 5S position is ready, the ready output goes off again in
                        // production mode, so the handler waits while the 5S grabs run.
                        if (SMMain.IsProductionMode && SMPRT.Is5SPositionReady)
                        {
                            DPE_IO.SetOutput(8, 0);
                            SMMain.SendDebugMsg("4.PRT - Ready OFF");
                        }
                    }
                    #endregion

                    #region Bottom/Surface and TopRight/Side Wall Grab
                    // The 5S grabs run only when the handler goes to centre and the 5S feature is
                    // on. Only CONCURRENT_BUMP_BOTTOM_SIDE_WALL and BUMP_SIDE_WALL grab
                    // bottom-left and top-right.
                    if (SMPRT.IsHandlerGoCenter == true && SMMain.r_IsWith5SFeature == true)
                    {
                        switch (SMPRT.m_SnapMode)
                        {
                            case SnapMode.CONCURRENT_BUMP_BOTTOM_SIDE_WALL:
                            case SnapMode.BUMP_SIDE_WALL:

                                #region 5S Dual Move To Bottom Left & TopRight
                                // With dual move, vision drives the prism motors itself. It
                                // therefore needs the die offset and dimensions first, and must
                                // leave live mode before the next grab.
                                if (SMPRT.Is5SDualMove == true)
                                {
                                    if (m_IsLive == true)
                                    {
                                        SMMain.SendDebugMsg("Bump & Side Wall : UnLive before Production");
                                        ToggleLive();
                                    }

                                    // ****** Second Thread might not finish process due to waiting for trigger ******
                                    if (SMMain.r_IsWith5SSurfaceInspection == false && SMMain.r_IsWith5SFeature == true)
                                        SMPRT.IsCurrentDieOffsetNDimensionOK = true;

                                    // Waits up to 5000 Sleep(1) passes for the die offset and
                                    // dimension result. On timeout it marks the position ready,
                                    // sends the fixed default message and resets all flags, and
                                    // the flag stays false.
                                    int nTimer = 0;
                                    while (SMPRT.IsCurrentDieOffsetNDimensionOK == false)
                                    {
                                        System.Threading.Thread.Sleep(1);
                                        if (nTimer > 5000)
                                        {
                                            SMMain.SendStatusMsg("Unit surface result not received in 5 seconds");

                                            // ****** Default Wait and handler wait for Vision replay message ******
                                            SMPRT.Is5SPositionReady = true;
                                            SMPRT.IsWaiting5SPosition = true;

                                            m_WinsockServer.SendMsg("03FP00000P00000Y", m_WinsockServer.SocketVision3);
                                            ResetAllFlag();

                                            break;
                                        }

                                        nTimer++;
                                    }

                                    // SetParameter runs only for a motorised prism when the offset
                                    // and dimension result is in.
                                    if (SMPRT.IsCurrentDieOffsetNDimensionOK == true && SMPRT.Is5sMotorisePrism == true)
                                        m_MitsLib.SetParameter();

                                    #region IsCurrentDieOffsetNDimensionOK FALSE : Un-Move Motor & Skip Movement
                                    // The bottom-left move is skipped when an offset exceeds 100
                                    // um, when width or length is zero, or when the OK flag is
                                    // false. For example, offsets of X 120 um and Y 10 um skip the
                                    // move. The skip also blocks the centre move and the 5S
                                    // inspection trigger later.
                                    if (Math.Abs(SMPRT.fCurrentDieOffsetX) > 100 ||
                                        Math.Abs(SMPRT.fCurrentDieOffsetY) > 100 ||
                                        SMPRT.fCurrentDieWidth == 0 ||
                                        SMPRT.fCurrentDieLength == 0 ||
                                        SMPRT.IsCurrentDieOffsetNDimensionOK == false)
                                    {
                                        SMPRT.IsSkip5SMovement = true;
                                        SMMain.SendStatusMsg("Skip Movement for BL");
                                        SMMain.SendDebugMsg("Skip Movement for BL - IsCurrentDieOffsetNDimensionOK: " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString() + ", " +
                                            "CurrentDieOffsetX: " + SMPRT.fCurrentDieOffsetX + ", CurrentDieOffsetY: " + SMPRT.fCurrentDieOffsetY);


                                        if (Math.Abs(SMPRT.fCurrentDieOffsetX) > 100 || Math.Abs(SMPRT.fCurrentDieOffsetY) > 100)
                                        {
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset for 5S Movable Prism : X : 100μm, Y : 100μm",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY));
                                            SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset for 5S Movable Prism : X : 100μm, Y : 100μm",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY));
                                        }

                                        // Logs only; it does not change the skip decision.
                                        // FSDieInfo[0] is read as the current die's match result.
                                        if (m_VPPRT.FSDieInfo[0].Score < SMPRT.m_fPassScore || SMPRT.IsCurrentDieOffsetNDimensionOK == false)
                                        {
                                            // ****** Fail, Match Score Check on 5S will not skip ******
                                            SMMain.SendStatusMsg("Current die score : " + m_VPPRT.FSDieInfo[0].Score.ToString("0.00%") + SMPRT.m_fPassScore.ToString() + ",Current Dimension OK = " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString());
                                            SMMain.SendDebugMsg(string.Format("Current die score : " + m_VPPRT.FSDieInfo[0].Score.ToString("0.00%") + SMPRT.m_fPassScore.ToString() + ",Current Dimension OK = " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString()));
                                        }

                                        // Logs an angle above 3 degrees, but the bottom-left skip
                                        // condition above does not test the angle. The top-right
                                        // condition does.
                                        if (SMPRT.fCurrentDieWidth == 0 || SMPRT.fCurrentDieLength == 0 || m_VPPRT.FSDieInfo[0].Angle > 3f)
                                        {
                                            // ****** Fail, Die To Die Measurement or angle Check on 5S will not skip ******
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die or angle Fail. Template {0}. Current Die : Width : {1}μm, Length : {2}μm, Angle : {3}degree,",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength, m_VPPRT.FSDieInfo[0].Angle.ToString("0.00")));
                                            SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Die or angle Fail. Template {0}. Current Die : Width : {1}μm, Length : {2}μm, Angle : {3}degree,",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength, m_VPPRT.FSDieInfo[0].Angle.ToString("0.00")));
                                        }
                                    }
                                    #endregion
                                    #region IsCurrentDieOffsetNDimensionOK TRUE : Move Motor Bottom Left
                                    else
                                    {
                                        // ****** Left Prism Movement ******
                                        if (SMPRT.Is5sMotorisePrism == true)
                                        {
                                            #region Moving 5STopLeft
                                            m_hptDetail.Start();
                                            // A non-zero return is taken as a failed move. The
                                            // position is marked ready so the waits do not hang,
                                            // the prism alarm message is sent and all flags are
                                            // reset. The grab below still runs.
                                            if (m_MitsLib.LinearInterpolationStart(1, 2 /* Bottom Left */, 2) != 0)
                                            {
                                                SMMain.SendStatusMsg("Unable to move bottom left");
                                                SMMain.SendDebugMsg("Unable to move bottom left");
                                                SMPRT.Is5SPositionReady = true;
                                                SMPRT.IsWaiting5SPosition = true;
                                                m_WinsockServer.SendMsg("V03PRISMALARM", m_WinsockServer.SocketVision3);
                                                ResetAllFlag();
                                            }
                                            else
                                            {
                                                SMMain.SendStatusMsg("Move Motor Bottom Left");
                                                SMMain.SendDebugMsg("Move Motor Bottom Left");
                                            }
                                            m_hptDetail.Stop();
                                            if (m_hptDetail.Duration_ms > 0.0) { TimerLog.Append("PRT_BottomLeft", m_hptDetail.Duration_ms); }

                                            // A fixed 30 ms pause after the move starts, before
                                            // the bottom-left grab.
                                            System.Threading.Thread.Sleep(30);
                                            #endregion
                                        }
                                    }
                                    #endregion
                                }
                                #endregion

                                // Runs for both dual move and handler move, and whether or not the
                                // prism move was skipped.
                                GrabBottomLeftSurface();

                                SMPRT.IsUpdateUI = true;
                                // This is the non-dual-move path. The
                                // handler moves the unit itself, and the wait has no timeout, so
                                // it blocks until Is5SPositionReady is set elsewhere.
                                if (SMPRT.Is5SDualMove == false)
                                {
                                    // ****** Bottom/Expand 5S Ready ******
                                    SMPRT.Is5SPositionReady = false;
                                    // Handshake: the ready output goes on with IsGoingTRSnap set,
                                    // and the loop waits until other code reports the unit in its
                                    // top-right position.
                                    SMPRT.IsWaiting5SPosition = true;
                                    DPE_IO.SetOutput(8, 1);
                                    SMMain.SendDebugMsg("5.PRT - Ready ON");
                                    SMPRT.IsGoingTRSnap = true;

                                    while (SMPRT.Is5SPositionReady == false)
                                    {
                                        Thread.Sleep(1);
                                    }
                                }
                                else
                                {
                                    #region IsCurrentDieOffsetNDimensionOK FALSE : Un-Move Motor & Skip Movement
                                    // The top-right condition differs from the bottom-left one. A
                                    // low score skips only when the OK flag is also false, and an
                                    // angle above 3 degrees skips. For example, a score below the
                                    // pass score with the flag true does not skip the move.
                                    // IsSkip5SMovement is never cleared here, so a bottom-left
                                    // skip carries over.
                                    if (Math.Abs(SMPRT.fCurrentDieOffsetX) > 100 ||
                                        Math.Abs(SMPRT.fCurrentDieOffsetY) > 100 ||
                                        SMPRT.fCurrentDieWidth == 0 ||
                                        SMPRT.fCurrentDieLength == 0 ||
                                        (m_VPPRT.FSDieInfo[0].Score < SMPRT.m_fPassScore && SMPRT.IsCurrentDieOffsetNDimensionOK == false) ||
                                        m_VPPRT.FSDieInfo[0].Angle > 3f)
                                    {
                                        SMPRT.IsSkip5SMovement = true;

                                        SMMain.SendStatusMsg("Skip Movement for TR");
                                        SMMain.SendDebugMsg("Skip Movement for TR - IsCurrentDieOffsetNDimensionOK: " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString() + ", " +
                                            "CurrentDieOffsetX: " + SMPRT.fCurrentDieOffsetX + ", CurrentDieOffsetY: " + SMPRT.fCurrentDieOffsetY);


                                        if (Math.Abs(SMPRT.fCurrentDieOffsetX) > 100 || Math.Abs(SMPRT.fCurrentDieOffsetY) > 100)
                                        {
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset for 5S Movable Prism : X : 100μm, Y : 100μm",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY));
                                            SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Offset Fail. Template {0}. Current Offset : X : {1}μm, Y : {2}μm, Max Allowed Offset for 5S Movable Prism : X : 100μm, Y : 100μm",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieOffsetX, SMPRT.fCurrentDieOffsetY));
                                        }

                                        if (m_VPPRT.FSDieInfo[0].Score < SMPRT.m_fPassScore || SMPRT.IsCurrentDieOffsetNDimensionOK == false)
                                        {
                                            // ****** Fail, Match Score Check on 5S will not skip ******
                                            SMMain.SendStatusMsg("Current die score : " + m_VPPRT.FSDieInfo[0].Score.ToString("0.00%") + SMPRT.m_fPassScore.ToString() + ",Current Dimension OK = " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString());
                                            SMMain.SendDebugMsg("Current die score : " + m_VPPRT.FSDieInfo[0].Score.ToString("0.00%") + SMPRT.m_fPassScore.ToString() + ",Current Dimension OK = " + SMPRT.IsCurrentDieOffsetNDimensionOK.ToString());
                                        }


                                        if (SMPRT.fCurrentDieWidth == 0 || SMPRT.fCurrentDieLength == 0 || m_VPPRT.FSDieInfo[0].Angle > 3f)
                                        {
                                            // ****** Fail, Die To Die Measurement or angle Check on 5S will not skip ******
                                            SMMain.SendStatusMsg(string.Format("Bump and Side Wall : Die or angle Fail. Template {0}. Current Die : Width : {1}μm, Length : {2}μm, Angle : {3}degree,",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength, m_VPPRT.FSDieInfo[0].Angle.ToString("0.00")));
                                            SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Die or angle Fail. Template {0}. Current Die : Width : {1}μm, Length : {2}μm, Angle : {3}degree,",
                                                SMPRT.TemplateNo + 1, SMPRT.fCurrentDieWidth, SMPRT.fCurrentDieLength, m_VPPRT.FSDieInfo[0].Angle.ToString("0.00")));
                                        }
                                    }
                                    #endregion
                                    #region IsCurrentDieOffsetNDimensionOK TRUE : Move Motor TopRight
                                    else  // Move 2nd Motor to TR only if FS Passed
                                    {
                                        // ****** Right Prism Movement ******
                                        if (SMPRT.Is5sMotorisePrism == true)
                                        {
                                            #region Moving 5STopLeft
                                            m_hptDetail.Start();

                                            // Same failure handling as the bottom-left move,
                                            // except that Is5SPositionReady and
                                            // IsWaiting5SPosition are not set here.
                                            if (m_MitsLib.LinearInterpolationStart(1, 1 /* Top Right */, 1) != 0)
                                            {
                                                SMMain.SendStatusMsg("Unable to move top right");
                                                SMMain.SendDebugMsg("Unable to move top right");
                                                m_WinsockServer.SendMsg("V03PRISMALARM", m_WinsockServer.SocketVision3);
                                                ResetAllFlag();
                                            }
                                            else
                                            {
                                                SMMain.SendStatusMsg("Move Motor Top Right");
                                                SMMain.SendDebugMsg("Move Motor Top Right");
                                            }
                                            m_hptDetail.Stop();
                                            if (m_hptDetail.Duration_ms > 0.0) { TimerLog.Append("PRT_TopRight", m_hptDetail.Duration_ms); }

                                            System.Threading.Thread.Sleep(30);
                                            #endregion
                                        }
                                    }
                                    #endregion
                                }

                                // Live mode is checked again because it may have been switched on
                                // while the method waited.
                                if (m_IsLive == true)
                                {
                                    SMMain.SendDebugMsg("Bump & Side Wall : UnLive before Production");
                                    ToggleLive();
                                }

                                // In the handler move path the ready output set before the
                                // position wait goes off here, so the handler holds still during
                                // the top-right grab.
                                if (SMPRT.Is5SDualMove == false)
                                {
                                    DPE_IO.SetOutput(8, 0);
                                    SMMain.SendDebugMsg("6.PRT - Ready OFF");
                                }

                                GrabTopRightSurface();
                                break;
                        }

                        // The 5S inspection is triggered only when the feature is on and no prism
                        // move was skipped. Snap modes without 5S grabs still reach this point and
                        // trigger it.
                        if (SMMain.r_IsWith5SFeature == true && SMPRT.IsSkip5SMovement == false)
                            SMPRT.IsTrigger5SInspection = true;
                        else
                            SMPRT.IsTrigger5SInspection = false;
                    }
                    #endregion
                }

                #region Moving 5STopLeft
                // The centre move runs on every path, including grab-again, for a motorised prism
                // when the feature is on and no move was skipped. SetCenterParameter must come
                // before LinearInterpolationStart. A failed start sends the prism alarm message
                // and resets all flags.
                if (SMPRT.Is5sMotorisePrism == true)
                {
                    if (SMPRT.IsSkip5SMovement == false && SMMain.r_IsWith5SFeature == true)
                    {
                        m_MitsLib.SetCenterParameter();

                        m_hptDetail.Start();
                        if (m_MitsLib.LinearInterpolationStart(1, 3, 3) != 0)
                        {
                            SMMain.SendStatusMsg("Unable to move center");
                            m_WinsockServer.SendMsg("V03PRISMALARM", m_WinsockServer.SocketVision3);
                            ResetAllFlag();
                        }
                        else SMMain.SendStatusMsg("Move to center");
                        m_hptDetail.Stop();
                        if (m_hptDetail.Duration_ms > 0.0) { TimerLog.Append("PRT_MoveCenter", m_hptDetail.Duration_ms); }
                    }
                }
                #endregion

                #region Wait For BSW Inspection To Complete
                // This wait has no timeout. It blocks until IsCompleteInspectionDualMove is set by
                // the inspection code, or by the separate BSW path when the handler does not go to
                // centre.
                while (SMPRT.IsCompleteInspectionDualMove == false)
                {
                    Thread.Sleep(1);
                }

                // Result reporting happens here only in IO production, and only under the same
                // condition that sends the result at once in the 5S timeout branch.
                if (SMPRT.m_bIOProduction == true && (SMPRT.IsCheckPUHOffset || !SMPRT.bIsLongerPRTProcess))
                {
                    // The oldest queued image coordinates are taken as this unit's wafer
                    // coordinates. The X and Y entries at index 0 are removed together so the two
                    // lists stay aligned.
                    if (SMPRT.alImageCoordinateX.Count != 0)
                    {
                        SMPRT.m_strWaferCoordinateX = SMPRT.alImageCoordinateX[0].ToString();
                        SMPRT.m_strWaferCoordinateY = SMPRT.alImageCoordinateY[0].ToString();
                        SMPRT.alImageCoordinateX.RemoveAt(0);
                        SMPRT.alImageCoordinateY.RemoveAt(0);
                    }

                    // ****** 5S optional, No Production For Dual Move Bottom BSW Only ******
                    if (SMPRT.Is5SDualMove == true)
                    {
                        // ****** 10 second timeout ******
                        int nTimer = 0;
                        while (SMPRT.IsCompleteInspectionDualMove == false)
                        {
                            System.Threading.Thread.Sleep(1);
                            if (nTimer > 10000)
                            {
                                SMMain.SendStatusMsg("Inspection not complete in 10 seconds.");

                                // ****** Production OverAll Result and Image Save ******
                                m_hptSaveImg.Start();
                                SaveProductionImage();
                                m_hptSaveImg.Stop();
                                if (m_hptSaveImg.Duration_ms > 0.0)
                                {
                                    TimerLog.Append("PRT_SaveImage", m_hptSaveImg.Duration_ms);
                                    if (m_hptSaveImg.Duration_ms > 5.0)
                                    {
                                        SMMain.SendDebugMsg("Bump and Side Wall : Save Images : " + m_hptSaveImg.Duration_ms.ToString("0.00ms"));
                                    }
                                }
                                // ****** Production OverAll Result and Image Save ******

                                m_WinsockServer.SendMsg("03FP00000P00000Y", m_WinsockServer.SocketVision3);

                                #region Calculating time - Grab and Process Time
                                if (SMMain.IsWriteTimerLog)
                                {
                                    if (SMPRT.hptGrab.Duration_ms > 0.1) SMPRT.GrabArray[SMPRT.Counter] = SMPRT.hptGrab.Duration_ms.ToString("0.00");
                                    if (SMPRT.hptProcess.Duration_ms > 0.1) SMPRT.ProcessArray[SMPRT.Counter] = SMPRT.hptProcess.Duration_ms.ToString("0.00");

                                    SMPRT.Counter++;
                                    if (SMPRT.Counter >= SMPRT.GrabArray.Length || SMPRT.Counter >= SMPRT.ProcessArray.Length) SMPRT.Counter = 0;
                                }
                                SMPRT.hptProcess.Stop();

                                if (SMPRT.hptGrab.Duration_ms > 0.0 || SMPRT.hptProcess.Duration_ms > 0.0)
                                {
                                    SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Grab - {0}ms; Process - {1}ms; Winsock - {2}",
                                        SMPRT.hptGrab.Duration_ms.ToString("0.000"), SMPRT.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                                }
                                #endregion

                                break;
                            }
                            nTimer++;
                        }

                        // After completion, the loop waits up to 5000 Sleep(1) passes for the
                        // result processing. On timeout it sends the fixed default message and
                        // forces IsProcessResultDone true, which ends the loop.
                        if (SMPRT.IsCompleteInspectionDualMove == true)
                        {
                            // ****** 5 second timeout ******
                            int nTimer2 = 0;
                            while (SMPRT.IsProcessResultDone == false)
                            {
                                System.Threading.Thread.Sleep(1);
                                if (nTimer2 > 5000)
                                {
                                    SMMain.SendStatusMsg("Process Result not complete in 5 seconds.");
                                    SMMain.SendDebugMsg("Process Result not complete in 5 seconds.");
                                    m_WinsockServer.SendMsg("03FP00000P00000Y", m_WinsockServer.SocketVision3);
                                    SMPRT.IsProcessResultDone = true;
                                }
                                nTimer2++;
                            }

                            // A result still at NONE after processing means no category was set,
                            // and it is reported as GOOD.
                            if (SMPRT.CurrentDieResult == VisionCommon.VisionCategory.NONE) SMPRT.CurrentDieResult = VisionCommon.VisionCategory.GOOD;

                            m_hptSaveImg.Start();
                            SaveProductionImage();
                            m_hptSaveImg.Stop();

                            // In the separate BSW path with the handler not going to centre, the
                            // surface result was already sent earlier. It is not sent again here.
                            if (SMPRT.IsSeperateBSWResult == false || SMPRT.IsHandlerGoCenter == true)
                            {
                                m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision3);
                                SMMain.SendDebugMsg("Not Adding result to list");
                            }

                            if (SMMain.IsWriteTimerLog)
                            {
                                if (SMPRT.hptGrab.Duration_ms > 0.1) SMPRT.GrabArray[SMPRT.Counter] = SMPRT.hptGrab.Duration_ms.ToString("0.00");
                                if (SMPRT.hptProcess.Duration_ms > 0.1) SMPRT.ProcessArray[SMPRT.Counter] = SMPRT.hptProcess.Duration_ms.ToString("0.00");

                                SMPRT.Counter++;
                                if (SMPRT.Counter >= SMPRT.GrabArray.Length || SMPRT.Counter >= SMPRT.ProcessArray.Length) SMPRT.Counter = 0;
                            }
                            SMPRT.hptProcess.Stop();

                            if (SMPRT.hptGrab.Duration_ms > 0.0 || SMPRT.hptProcess.Duration_ms > 0.0)
                            {
                                SMMain.SendDebugMsg(string.Format("Bump and Side Wall : Grab - {0}ms; Process - {1}ms; Winsock - {2}",
                                    SMPRT.hptGrab.Duration_ms.ToString("0.000"), SMPRT.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                            }

                            if (SMPRT.al1stSnapImageList.Count == 0) bIsStartProcess = false;
                        }
                    }
                }
                // Set after the wait and reporting section, so it is true whenever the try block
                // completes.
                bIsStartProcess = true;
                #endregion
                #endregion Try End      
            }
            catch (Exception ex)
            {
                #region Catch Start
                // The exception is logged and not rethrown. Finally still runs, so the handler
                // gets the ready output back and the next cycle can start.
                SMMain.SendStatusMsg("Bump and Side Wall : Entry Method Error");
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                #endregion Catch End
            }
            finally
            {
                #region Finally Start
                // Runs on every exit: after a normal end, after the early return on a 5S position
                // timeout, and after an exception.
                IncreaseYieldCounter();

                SMPRT.m_bIOProduction = false;
                // Clearing IsWaiting5SPosition keeps later code from treating a finished unit as
                // still waiting.
                SMPRT.IsWaiting5SPosition = false; // Finish already

                if (SMMain.IsPRTVisionTriggerRetry == true)
                {
                    SMMain.IsPRTVisionTriggerRetry = false;
                    SMMain.IsPRTRetryDone = true;
                }

                // Restores the default grab setting after every cycle, whichever grabs were made.
                ResetDefaultGrabSetting();

                IsEntryMethodReady = true;
                SMPRT.m_bEntryMethod = false;

                // Raises the ready output for the next unit, except in the separate BSW path
                // without the handler going to centre. That path already raised it after sending
                // the surface result.
                if (SMPRT.IsSeperateBSWResult == false || SMPRT.IsHandlerGoCenter == true)
                {
                    if (SMMain.IsProductionMode)
                    {
                        DPE_IO.SetOutput(8, 1);
                        SMMain.SendDebugMsg("7.PRT - Ready ON");
                    }
                }

                SMMain.SendDebugMsg("Finally SMPRT.m_bIOProduction : " + SMPRT.m_bIOProduction.ToString());
                // Collects only generation 0, the youngest objects, after each unit.
                GC.Collect(0);
                #endregion Finally End
            }
        }
    }
}
