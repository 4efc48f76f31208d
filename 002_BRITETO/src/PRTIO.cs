/*
 * Runs a background polling loop for the Pre-Tape vision station, turning request flags on the
 * shared SMPRT and SMMain statics into calls on the owning PRTForm. The constructor starts the
 * thread at once, so the form passed in must be ready to take calls before construction. Each pass
 * checks every flag in a fixed order, with a 1 ms sleep between passes, until SMMain.ExitThread is
 * set, an exception escapes, or StopScanIO aborts the thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;

namespace BRITETO
{
    public class PRTIO 
    {
        /// <summary>
        /// Form whose methods do the actual work for each request flag.
        /// </summary>
        private PRTForm m_PRTForm;
        private Thread m_Thread;

        public PRTIO(PRTForm ParentForm)
        {
            Thread.Sleep(5);
    
            m_PRTForm = ParentForm;

            // Thread starts here, before the constructor returns.
            m_Thread = new Thread(StartScanIO);
            m_Thread.Priority = ThreadPriority.Normal;
            m_Thread.Start();       
           
            
        }

        public void StartScanIO()
        {
            try
            {
                while (true)
                {
                    // Each pass is bracketed by Start here and Stop near the end of the loop.
                    VisionCommon.SMMain.hptPRTThread.Start();


                    // This flag is not cleared in this loop, so while it stays set the entry
                    // method, or the not-ready message, repeats on every pass.
                    if (SMPRT.m_bEntryMethod)
                    {
                        SMMain.SendDebugMsg("Enter Entry method");
                        if (m_PRTForm.IsEntryMethodReady)
                        {
                            SMMain.IsPRTGrabAgain = false;
                            if (!SMPRT.IsNewBSWSequence)
                                m_PRTForm.EntryMethod();
                            else
                                m_PRTForm.EntryMethodNew();

                        }
                        else
                        {
                            SMMain.SendStatusMsg("Pre-Tape : Entry Method NOT Ready");
                        }
                    }

                    // The request flag is cleared first. IsHomingDone is then set whether or not a
                    // motor was actually connected.
                    if (SMPRT.IsStartHoming)
                    {
                        SMPRT.IsStartHoming = false;

                        SMMain.SendDebugMsg("PRT: Going to connect motor");
                        if ((SMMain.IsPRTVisionON) && (SMPRT.IsCameraConnected))
                        {
                                if(SMPRT.IsMotorizedLens)
                                {
                                    SMMain.SendDebugMsg("PRT: Connect motor.");
                                    m_PRTForm.ConnectMotor();
                                }
                           
                        }
                        SMMain.SendDebugMsg("PRT: Connect motor done.");

                        SMPRT.IsHomingDone = true;
                        
                    }
                    

                    // Teach-point and PUH collet-size requests both lead to the same collet
                    // dimension processing.
                    if (SMPRT.IsCheckColletTeachPoint)
                    {
                        SMPRT.IsCheckColletTeachPoint = false;
                        m_PRTForm.ProcessColletDimension();

                    }

                    if (SMPRT.IsCheckUnitTeachPoint)
                    {
                        // Unlike the other one-shot flags, this one is cleared only after the
                        // inspection returns.
                        m_PRTForm.ProcessUnitInspection();
                        SMPRT.IsCheckUnitTeachPoint = false;
                    }

                    // Not cleared here, so the 5S check runs on every pass while the flag stays
                    // set.
                    if (SMPRT.IsCheck5SCondition)
                    {
                       m_PRTForm.Check5SCondition();
                    }

                    if (SMPRT.IsCheckPUHColletSize)
                    {
                        SMPRT.IsCheckPUHColletSize = false;
                        m_PRTForm.ProcessColletDimension();

                    }

                    // Each toggle runs only when that live mode is off, so the toggle acts as a
                    // "turn on". The reset branch below mirrors this.
                    if (SMPRT.IsSetLive)
                    {
                        SMPRT.IsSetLive = false;
                        if (m_PRTForm.IsLive == false)
                        {
                            SMMain.SendStatusMsg("Pre-Tape IO : Live");
                            m_PRTForm.ToggleLive();
                        }
                        if (m_PRTForm.IsGrablinkLive == false)
                        {
                            SMMain.SendStatusMsg("Pre-Tape IO : Live");
                            m_PRTForm.ToggleGrablinkLive();
                        }
                    }

                    if (SMPRT.IsResetLive)
                    {
                        SMPRT.IsResetLive = false;
                        if (m_PRTForm.IsLive == true)
                        {
                            SMMain.SendStatusMsg("Pre-Tape IO : Reset Live");
                            m_PRTForm.ToggleLive();
                        }
                        if (m_PRTForm.IsGrablinkLive == true)
                        {
                            SMMain.SendStatusMsg("Pre-Tape IO : Reset Live");
                            m_PRTForm.ToggleGrablinkLive();
                        }

                    }

                    // Consumes the retry request and raises both retry markers before sending the
                    // retry message.
                    if (SMMain.IsPRTRetryAgain)
                    {
                        SMMain.IsPRTRetryAgain = false;
                        SMPRT.m_IORetry = true;
                        SMMain.IsPRTVisionTriggerRetry = true;
                        m_PRTForm.SendUnitRetryWinsock();
                    }





                        // Checked after this pass's requests are handled, so the final pass exits
                        // without calling Stop.
                        if (SMMain.ExitThread) break;


                        VisionCommon.SMMain.hptPRTThread.Stop();


                        Thread.Sleep(1);
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the abort from StopScanIO, ends the loop for good after
                // being logged here.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
        }

        
        /// <summary>
        /// Does nothing if the thread was never created or has already finished.
        /// </summary>
        public void StopScanIO()
        {
            if (m_Thread != null)
            {
                if (m_Thread.IsAlive)
                    m_Thread.Abort();
            }
        }
    }
}
