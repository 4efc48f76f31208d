/*
 * Saves the PRT camera page. It stops any live view, then logs each pending gain, shutter and
 * light intensity held on the form that differs from the committed value in VisionCommon.SMPRT.
 * After the logs it copies those form values into VisionCommon.SMPRT for the base, 2nd snap, 5S,
 * Collet, TR and BL snap modes. Zoom and focus follow when a motor is connected, and then the FOV
 * mode, a new resolution and a fresh grab are applied. Finally the shared settings are written to
 * the resolution and recipe XML files.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VisionCommon;
using Common;

namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region Event Handler

        /// <summary>
        /// Saves every camera page setting into the shared PRT settings, persists them to the
        /// recipe files and warns about snap modes that do not fit. Order matters: all change logs
        /// read the old value from VisionCommon.SMPRT, so they must run before the assignments
        /// further down, and the files are written only after every setting has been copied in.
        /// </summary>
        private void btnSaveCamera_Click(object sender, EventArgs e)
        {
            // Reset previous view GUI setting to default setting
            ResetZoom();

            // The flag is cleared before live view is stopped. The 30 ms sleep blocks the UI
            // thread briefly after the flag changes.
            IsEnterCameraPage = false;
            // The pause sits between clearing IsEnterCameraPage and checking the five live flags.
            // The live check below therefore always runs at least 30 ms after the flag has
            // changed.
            System.Threading.Thread.Sleep(30);

            // Stop Live before save
            if (m_IsGrabLinkLive || m_IsLive || m_IsLive5S || m_IsLive5SBL || m_IsLive5STR)
            {
                // A single ToggleLive call covers whichever live mode was running. Every live flag
                // is then cleared, so no mode is left marked as live.
                ToggleLive();
                // This is set together with the cleared live flags, before the 250 ms pause and
                // the UI refresh request. The grab button state and the live flags therefore
                // change as one group before the screen is asked to update.
                m_IsEnableGrabBtn = true;
                // The check above accepts any one of the five flags, so all of them are cleared
                // here. With all five false, a second save in a row skips ToggleLive and the 250
                // ms wait entirely.
                m_IsGrabLinkLive = false;
                m_IsLive = false;
                m_IsLive5S = false;
                m_IsLive5SBL = false;
                m_IsLive5STR = false;
                // Blocks the UI thread for 250 ms after live stops, before the UI refresh is
                // requested. The grab and resolution change further down run only after this
                // pause.
                System.Threading.Thread.Sleep(250);
                // Asks for a UI refresh so the grab buttons reflect the stopped live state.
                VisionCommon.SMPRT.IsUpdateUI = true;
            }

            // The message is built by string concatenation, so the numbers are turned into text by
            // ToString. For example, a gain going from 10 to 12 is recorded as "Camera Gain has
            // changed from 10 to 12". Nothing is written when the two values are equal.
            if (m_nSettingGain != VisionCommon.SMPRT.CameraGain)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain has changed from " + VisionCommon.SMPRT.CameraGain + " to " + m_nSettingGain);

            // This follows the same pattern as the gain check. It writes one entry per differing
            // value, carrying the user name from VisionCommon.SMMain.UserName and the module tag
            // "PRT" that every entry in this handler uses.
            if (m_nSettingShutter != VisionCommon.SMPRT.CameraShutter)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter has changed from " + VisionCommon.SMPRT.CameraShutter + " to " + m_nSettingShutter);

            // A light's change is logged only while that light is enabled in the machine options.
            // Its new intensity is still saved below even when nothing is logged. For example, a
            // ring light changed from 80 to 120 while IsPRT1RLON is false is stored as 120 with no
            // log entry.
            if (m_PRTSPIntensity != VisionCommon.SMPRT.PRTSPIntensity && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity has changed from " + VisionCommon.SMPRT.PRTSPIntensity + " to " +
                    m_PRTSPIntensity);

            // Both parts of the condition must hold. An unchanged intensity never logs, whatever
            // the IsPRT1RLON option says, and a changed one logs only while the option is on.
            if (m_PRTRLIntensity != VisionCommon.SMPRT.PRTRLIntensity && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity has changed from " + VisionCommon.SMPRT.PRTRLIntensity + " to " +
                    m_PRTRLIntensity);

            // The low angle light is gated by IsPRTLLON. For example, 50 changed to 60 with
            // IsPRTLLON true logs "Low Angle Light Intensity has changed from 50 to 60", and the
            // new value is stored either way.
            if (m_PRTLLIntensity != VisionCommon.SMPRT.PRTLLIntensity && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity has changed from " + VisionCommon.SMPRT.PRTLLIntensity + " to " +
                    m_PRTLLIntensity);

            // The 2nd snap values are compared against their own stored fields, CameraGain2nd and
            // the rest. These checks are therefore independent of the base snap values checked
            // above.
            if (m_nSettingGain2nd != VisionCommon.SMPRT.CameraGain2nd)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (2nd Snap) has changed from " + VisionCommon.SMPRT.CameraGain2nd + " to " +
                    m_nSettingGain2nd);

            // The new value compared here is the same m_nSettingShutter2nd that is assigned to
            // CameraShutter2nd further down. The log and the stored value always agree.
            if (m_nSettingShutter2nd != VisionCommon.SMPRT.CameraShutter2nd)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (2nd Snap) has changed from " + VisionCommon.SMPRT.CameraShutter2nd + " to " +
                    m_nSettingShutter2nd);

            // The 2nd snap lights reuse the same option flags as the base snap. Turning a light
            // off in the options silences its entries in every snap mode at once, not just this
            // one.
            if (m_PRTSPIntensity2nd != VisionCommon.SMPRT.PRTSPIntensity2nd && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTSPIntensity2nd + " to " +
                    m_PRTSPIntensity2nd);

            if (m_PRTRLIntensity2nd != VisionCommon.SMPRT.PRTRLIntensity2nd && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (2nd Snap)has changed from " + VisionCommon.SMPRT.PRTRLIntensity2nd +
                    " to " + m_PRTRLIntensity2nd);

            if (m_PRTLLIntensity2nd != VisionCommon.SMPRT.PRTLLIntensity2nd && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (2nd Snap)has changed from " + VisionCommon.SMPRT.PRTLLIntensity2nd +
                    " to " + m_PRTLLIntensity2nd);

            // The base CameraGain, CameraShutter and light intensities are stored from the Normal
            // fields (see the assignments below). The Unit log lines therefore report what is
            // actually saved for the base snap mode.
            if (m_nSettingGainNormal != VisionCommon.SMPRT.CameraGain)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (Unit) has changed from " + VisionCommon.SMPRT.CameraGain + " to " +
                    m_nSettingGainNormal);

            // Like the Unit gain check, this reads CameraShutter before the assignment from
            // m_nSettingShutterNormal below replaces it. Moving this check below that assignment
            // would compare the new value with itself.
            if (m_nSettingShutterNormal != VisionCommon.SMPRT.CameraShutter)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (Unit) has changed from " + VisionCommon.SMPRT.CameraShutter + " to " +
                    m_nSettingShutterNormal);

            // With IsPRT1SPON false the Normal spot value is still stored, just without an entry.
            // With the value unchanged, nothing is logged even when the option is on.
            if (m_PRTSPIntensityNormal != VisionCommon.SMPRT.PRTSPIntensity && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTSPIntensity + " to " +
                    m_PRTSPIntensityNormal);

            // The Unit ring light is compared with PRTRLIntensity, the same stored field that
            // m_PRTRLIntensityNormal overwrites further down.
            if (m_PRTRLIntensityNormal != VisionCommon.SMPRT.PRTRLIntensity && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTRLIntensity + " to " +
                    m_PRTRLIntensityNormal);

            if (m_PRTLLIntensityNormal != VisionCommon.SMPRT.PRTLLIntensity && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTLLIntensity + " to " +
                    m_PRTLLIntensityNormal);

            // Each bar light has its own stored field, PRTBL1Intensity to PRTBL4Intensity. The
            // matching Normal fields replace these fields in the assignment block below.
            if (m_PRTBL1IntensityNormal != VisionCommon.SMPRT.PRTBL1Intensity && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTBL1Intensity + " to " +
                    m_PRTBL1IntensityNormal);

            if (m_PRTBL2IntensityNormal != VisionCommon.SMPRT.PRTBL2Intensity && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTBL2Intensity + " to " +
                    m_PRTBL2IntensityNormal);

            if (m_PRTBL3IntensityNormal != VisionCommon.SMPRT.PRTBL3Intensity && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTBL3Intensity + " to " +
                    m_PRTBL3IntensityNormal);

            if (m_PRTBL4IntensityNormal != VisionCommon.SMPRT.PRTBL4Intensity && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (Unit) has changed from " + VisionCommon.SMPRT.PRTBL4Intensity + " to " +
                    m_PRTBL4IntensityNormal);

            if (m_nSettingGain2nd != VisionCommon.SMPRT.CameraGain2nd)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (2nd Snap) has changed from " + VisionCommon.SMPRT.CameraGain2nd + " to " +
                    m_nSettingGain2nd);

            if (m_nSettingShutter2nd != VisionCommon.SMPRT.CameraShutter2nd)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (2nd Snap) has changed from " + VisionCommon.SMPRT.CameraShutter2nd + " to " +
                    m_nSettingShutter2nd);

            if (m_PRTSPIntensity2nd != VisionCommon.SMPRT.PRTSPIntensity2nd && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTSPIntensity2nd +
                    " to " + m_PRTSPIntensity2nd);

            if (m_PRTRLIntensity2nd != VisionCommon.SMPRT.PRTRLIntensity2nd && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTRLIntensity2nd +
                    " to " + m_PRTRLIntensity2nd);

            if (m_PRTLLIntensity2nd != VisionCommon.SMPRT.PRTLLIntensity2nd && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTLLIntensity2nd +
                    " to " + m_PRTLLIntensity2nd);

            // The 2nd snap bar light checks compare against PRTBL1Intensity2nd to
            // PRTBL4Intensity2nd. Those fields are assigned from the same form fields further
            // down, so each entry names exactly the value that gets saved.
            if (m_PRTBL1Intensity2nd != VisionCommon.SMPRT.PRTBL1Intensity2nd && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTBL1Intensity2nd +
                    " to " + m_PRTBL1Intensity2nd);

            if (m_PRTBL2Intensity2nd != VisionCommon.SMPRT.PRTBL2Intensity2nd && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTBL2Intensity2nd +
                    " to " + m_PRTBL2Intensity2nd);

            if (m_PRTBL3Intensity2nd != VisionCommon.SMPRT.PRTBL3Intensity2nd && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTBL3Intensity2nd +
                    " to " + m_PRTBL3Intensity2nd);

            if (m_PRTBL4Intensity2nd != VisionCommon.SMPRT.PRTBL4Intensity2nd && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (2nd Snap) has changed from " + VisionCommon.SMPRT.PRTBL4Intensity2nd +
                    " to " + m_PRTBL4Intensity2nd);



            // The 5S group starts here. Its gain, shutter and light values are separate stored
            // fields, so a change to a 5S setting is only ever logged under the "(5S)" label,
            // never under another snap mode's.
            if (m_nSettingGain5S != VisionCommon.SMPRT.CameraGain5S)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (5S) has changed from " + VisionCommon.SMPRT.CameraGain5S + " to " +
                    m_nSettingGain5S);

            // Worked trace: CameraShutter5S is stored as 100 and the form holds 150 in
            // m_nSettingShutter5S. This check writes "Camera Shutter (5S) has changed from 100 to
            // 150", and the assignment block then stores 150.
            if (m_nSettingShutter5S != VisionCommon.SMPRT.CameraShutter5S)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (5S) has changed from " + VisionCommon.SMPRT.CameraShutter5S + " to " +
                    m_nSettingShutter5S);

            // The 5S spot light uses the same IsPRT1SPON gate as the other groups. A machine
            // without the spot light enabled never records 5S spot changes.
            if (m_PRTSPIntensity5S != VisionCommon.SMPRT.PRTSPIntensity5S && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTSPIntensity5S + " to " +
                    m_PRTSPIntensity5S);

            if (m_PRTRLIntensity5S != VisionCommon.SMPRT.PRTRLIntensity5S && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTRLIntensity5S + " to " +
                    m_PRTRLIntensity5S);

            if (m_PRTLLIntensity5S != VisionCommon.SMPRT.PRTLLIntensity5S && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTLLIntensity5S + " to " +
                    m_PRTLLIntensity5S);

            if (m_PRTBL1Intensity5S != VisionCommon.SMPRT.PRTBL1Intensity5S && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTBL1Intensity5S + " to " +
                    m_PRTBL1Intensity5S);

            if (m_PRTBL2Intensity5S != VisionCommon.SMPRT.PRTBL2Intensity5S && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTBL2Intensity5S + " to " +
                    m_PRTBL2Intensity5S);

            if (m_PRTBL3Intensity5S != VisionCommon.SMPRT.PRTBL3Intensity5S && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTBL3Intensity5S + " to " +
                    m_PRTBL3Intensity5S);

            if (m_PRTBL4Intensity5S != VisionCommon.SMPRT.PRTBL4Intensity5S && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (5S) has changed from " + VisionCommon.SMPRT.PRTBL4Intensity5S + " to " +
                    m_PRTBL4Intensity5S);

            // In the Collet group, each setting is compared with its Collet stored field. The
            // light entries are gated by the same option flags used for every other group.
            if (m_nSettingGainCollet != VisionCommon.SMPRT.CameraGainCollet)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (Collet) has changed from " + VisionCommon.SMPRT.CameraGainCollet + " to " +
                    m_nSettingGainCollet);

            // The Collet shutter is logged with no option gate. Gain and shutter checks in every
            // group depend only on whether the value differs.
            if (m_nSettingShutterCollet != VisionCommon.SMPRT.CameraShutterCollet)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (Collet) has changed from " + VisionCommon.SMPRT.CameraShutterCollet + " to " +
                    m_nSettingShutterCollet);

            if (m_PRTSPIntensityCollet != VisionCommon.SMPRT.PRTSPIntensityCollet && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTSPIntensityCollet + " to " +
                    m_PRTSPIntensityCollet);

            if (m_PRTRLIntensityCollet != VisionCommon.SMPRT.PRTRLIntensityCollet && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTRLIntensityCollet +
                    " to " + m_PRTRLIntensityCollet);

            if (m_PRTLLIntensityCollet != VisionCommon.SMPRT.PRTLLIntensityCollet && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTLLIntensityCollet +
                    " to " +
                    m_PRTLLIntensityCollet);

            if (m_PRTBL1IntensityCollet != VisionCommon.SMPRT.PRTBL1IntensityCollet && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTBL1IntensityCollet +
                    " to " + m_PRTBL1IntensityCollet);

            if (m_PRTBL2IntensityCollet != VisionCommon.SMPRT.PRTBL2IntensityCollet && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTBL2IntensityCollet +
                    " to " + m_PRTBL2IntensityCollet);

            if (m_PRTBL3IntensityCollet != VisionCommon.SMPRT.PRTBL3IntensityCollet && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTBL3IntensityCollet +
                    " to " + m_PRTBL3IntensityCollet);

            if (m_PRTBL4IntensityCollet != VisionCommon.SMPRT.PRTBL4IntensityCollet && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (Collet) has changed from " + VisionCommon.SMPRT.PRTBL4IntensityCollet +
                    " to " + m_PRTBL4IntensityCollet);

            // The TR group is the first in this handler to log the four angle bar lights. Each of
            // them is gated by its own option flag: top, right, bottom and left.
            if (m_nSettingGainTR != VisionCommon.SMPRT.CameraGainTR)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (TR) has changed from " + VisionCommon.SMPRT.CameraGainTR + " to " +
                    m_nSettingGainTR);

            // The TR shutter is compared with CameraShutterTR. Like the other camera values, it is
            // logged whenever the pending and stored values differ.
            if (m_nSettingShutterTR != VisionCommon.SMPRT.CameraShutterTR)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (TR) has changed from " + VisionCommon.SMPRT.CameraShutterTR + " to " +
                    m_nSettingShutterTR);

            if (m_PRTSPIntensityTR != VisionCommon.SMPRT.PRTSPIntensityTR && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTSPIntensityTR + " to " +
                    m_PRTSPIntensityTR);

            if (m_PRTRLIntensityTR != VisionCommon.SMPRT.PRTRLIntensityTR && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTRLIntensityTR + " to " +
                    m_PRTRLIntensityTR);

            if (m_PRTLLIntensityTR != VisionCommon.SMPRT.PRTLLIntensityTR && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTLLIntensityTR + " to " +
                    m_PRTLLIntensityTR);

            if (m_PRTBL1IntensityTR != VisionCommon.SMPRT.PRTBL1IntensityTR && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTBL1IntensityTR + " to " +
                    m_PRTBL1IntensityTR);

            if (m_PRTBL2IntensityTR != VisionCommon.SMPRT.PRTBL2IntensityTR && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTBL2IntensityTR + " to " +
                    m_PRTBL2IntensityTR);

            if (m_PRTBL3IntensityTR != VisionCommon.SMPRT.PRTBL3IntensityTR && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTBL3IntensityTR + " to " +
                    m_PRTBL3IntensityTR);

            if (m_PRTBL4IntensityTR != VisionCommon.SMPRT.PRTBL4IntensityTR && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTBL4IntensityTR + " to " +
                    m_PRTBL4IntensityTR);

            // Both conditions must hold here. With IsPRTABLTopON false, a change from 30 to 40 is
            // stored as 40 with no entry; with it true, the entry reads "Angle Bar Light Top
            // Intensity (TR) has changed from 30 to 40".
            if (m_PRTABLTopIntensityTR != VisionCommon.SMPRT.PRTABLTopIntensityTR && VisionCommon.SMMain.IsPRTABLTopON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Top Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTABLTopIntensityTR +
                    " to " + m_PRTABLTopIntensityTR);

            // The right, bottom and left angle bar lights follow the same rule as the top one,
            // each checking its own option flag.
            if (m_PRTABLRightIntensityTR != VisionCommon.SMPRT.PRTABLRightIntensityTR && VisionCommon.SMMain.IsPRTABLRightON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Right Intensity (TR) has changed from " +
                    VisionCommon.SMPRT.PRTABLRightIntensityTR + " to " + m_PRTABLRightIntensityTR);

            if (m_PRTABLBottomIntensityTR != VisionCommon.SMPRT.PRTABLBottomIntensityTR && VisionCommon.SMMain.IsPRTABLBottomON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Bottom Intensity (TR) has changed from " +
                    VisionCommon.SMPRT.PRTABLBottomIntensityTR + " to " + m_PRTABLBottomIntensityTR);

            if (m_PRTABLLeftIntensityTR != VisionCommon.SMPRT.PRTABLLeftIntensityTR && VisionCommon.SMMain.IsPRTABLLeftON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "AngleBar Light Left Intensity (TR) has changed from " + VisionCommon.SMPRT.PRTABLLeftIntensityTR +
                    " to " + m_PRTABLLeftIntensityTR);

            // The BL group repeats the TR set of checks, including the four angle bar lights, each
            // compared against its BL stored field.
            if (m_nSettingGainBL != VisionCommon.SMPRT.CameraGainBL)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Gain (BL) has changed from " + VisionCommon.SMPRT.CameraGainBL + " to " +
                    m_nSettingGainBL);

            // The BL shutter is compared with CameraShutterBL, which the assignment block later
            // sets from m_nSettingShutterBL.
            if (m_nSettingShutterBL != VisionCommon.SMPRT.CameraShutterBL)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Camera Shutter (BL) has changed from " + VisionCommon.SMPRT.CameraShutterBL + " to " +
                    m_nSettingShutterBL);

            if (m_PRTSPIntensityBL != VisionCommon.SMPRT.PRTSPIntensityBL && VisionCommon.SMMain.IsPRT1SPON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Spot Light Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTSPIntensityBL + " to " +
                    m_PRTSPIntensityBL);

            if (m_PRTRLIntensityBL != VisionCommon.SMPRT.PRTRLIntensityBL && VisionCommon.SMMain.IsPRT1RLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Ring Light Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTRLIntensityBL + " to " +
                    m_PRTRLIntensityBL);

            if (m_PRTLLIntensityBL != VisionCommon.SMPRT.PRTLLIntensityBL && VisionCommon.SMMain.IsPRTLLON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Low Angle Light Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTLLIntensityBL + " to " +
                    m_PRTLLIntensityBL);

            if (m_PRTBL1IntensityBL != VisionCommon.SMPRT.PRTBL1IntensityBL && VisionCommon.SMMain.IsPRT1BL1ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 1 Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTBL1IntensityBL + " to " +
                    m_PRTBL1IntensityBL);

            if (m_PRTBL2IntensityBL != VisionCommon.SMPRT.PRTBL2IntensityBL && VisionCommon.SMMain.IsPRT1BL2ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 2 Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTBL2IntensityBL + " to " +
                    m_PRTBL2IntensityBL);

            if (m_PRTBL3IntensityBL != VisionCommon.SMPRT.PRTBL3IntensityBL && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 3 Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTBL3IntensityBL + " to " +
                    m_PRTBL3IntensityBL);

            if (m_PRTBL4IntensityBL != VisionCommon.SMPRT.PRTBL4IntensityBL && VisionCommon.SMMain.IsPRT1BL3ON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Bar Light 4 Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTBL4IntensityBL + " to " +
                    m_PRTBL4IntensityBL);

            // The angle bar light top for BL uses the same IsPRTABLTopON gate as TR. One option
            // therefore controls logging for that light in both groups.
            if (m_PRTABLTopIntensityBL != VisionCommon.SMPRT.PRTABLTopIntensityBL && VisionCommon.SMMain.IsPRTABLTopON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Top Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTABLTopIntensityBL +
                    " to " + m_PRTABLTopIntensityBL);

            if (m_PRTABLRightIntensityBL != VisionCommon.SMPRT.PRTABLRightIntensityBL && VisionCommon.SMMain.IsPRTABLRightON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Right Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTABLRightIntensityBL +
                    " to " + m_PRTABLRightIntensityBL);

            if (m_PRTABLBottomIntensityBL != VisionCommon.SMPRT.PRTABLBottomIntensityBL && VisionCommon.SMMain.IsPRTABLBottomON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Angle Bar Light Bottom Intensity (BL) has changed from " +
                    VisionCommon.SMPRT.PRTABLBottomIntensityBL + " to " + m_PRTABLBottomIntensityBL);

            if (m_PRTABLLeftIntensityBL != VisionCommon.SMPRT.PRTABLLeftIntensityBL && VisionCommon.SMMain.IsPRTABLLeftON)
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "AngleBar Light Left Intensity (BL) has changed from " + VisionCommon.SMPRT.PRTABLLeftIntensityBL +
                    " to " + m_PRTABLLeftIntensityBL);


            // From here on the stored values are overwritten. Any new change log must be placed
            // above this point, or it would compare a value with itself and never fire.
            VisionCommon.SMPRT.CameraGain = m_nSettingGainNormal;
            // The base shutter and the intensities after it are taken from the Normal fields.
            // These are the same fields the Unit log checks compare against.
            VisionCommon.SMPRT.CameraShutter = m_nSettingShutterNormal;
            VisionCommon.SMPRT.PRTSPIntensity = m_PRTSPIntensityNormal;
            VisionCommon.SMPRT.PRTRLIntensity = m_PRTRLIntensityNormal;
            VisionCommon.SMPRT.PRTLLIntensity = m_PRTLLIntensityNormal;
            VisionCommon.SMPRT.PRTBL1Intensity = m_PRTBL1IntensityNormal;
            VisionCommon.SMPRT.PRTBL2Intensity = m_PRTBL2IntensityNormal;
            VisionCommon.SMPRT.PRTBL3Intensity = m_PRTBL3IntensityNormal;
            VisionCommon.SMPRT.PRTBL4Intensity = m_PRTBL4IntensityNormal;
            // None of the checks above compares the base snap angle bar light values. Changing
            // them is stored here but writes no log entry.
            VisionCommon.SMPRT.PRTABLTopIntensity = m_PRTABLTopIntensityNormal;
            VisionCommon.SMPRT.PRTABLRightIntensity = m_PRTABLRightIntensityNormal;
            VisionCommon.SMPRT.PRTABLBottomIntensity = m_PRTABLBottomIntensityNormal;
            VisionCommon.SMPRT.PRTABLLeftIntensity = m_PRTABLLeftIntensityNormal;
            // The 2nd snap values are copied straight across. The form holds a single field per
            // setting for this mode, with no Normal variant.
            VisionCommon.SMPRT.CameraGain2nd = m_nSettingGain2nd;
            VisionCommon.SMPRT.CameraShutter2nd = m_nSettingShutter2nd;
            VisionCommon.SMPRT.PRTSPIntensity2nd = m_PRTSPIntensity2nd;
            VisionCommon.SMPRT.PRTRLIntensity2nd = m_PRTRLIntensity2nd;
            VisionCommon.SMPRT.PRTLLIntensity2nd = m_PRTLLIntensity2nd;
            VisionCommon.SMPRT.PRTBL1Intensity2nd = m_PRTBL1Intensity2nd;
            VisionCommon.SMPRT.PRTBL2Intensity2nd = m_PRTBL2Intensity2nd;
            VisionCommon.SMPRT.PRTBL3Intensity2nd = m_PRTBL3Intensity2nd;
            VisionCommon.SMPRT.PRTBL4Intensity2nd = m_PRTBL4Intensity2nd;
            // The 2nd snap angle bar lights are stored here, just like the base ones, without a
            // change log check above.
            VisionCommon.SMPRT.PRTABLTopIntensity2nd = m_PRTABLTopIntensity2nd;
            VisionCommon.SMPRT.PRTABLRightIntensity2nd = m_PRTABLRightIntensity2nd;
            VisionCommon.SMPRT.PRTABLBottomIntensity2nd = m_PRTABLBottomIntensity2nd;
            VisionCommon.SMPRT.PRTABLLeftIntensity2nd = m_PRTABLLeftIntensity2nd;


            // The 5S settings are stored field for field. These are the values the 5S checks above
            // compared and logged against.
            VisionCommon.SMPRT.CameraGain5S = m_nSettingGain5S;
            VisionCommon.SMPRT.CameraShutter5S = m_nSettingShutter5S;
            VisionCommon.SMPRT.PRTSPIntensity5S = m_PRTSPIntensity5S;
            VisionCommon.SMPRT.PRTRLIntensity5S = m_PRTRLIntensity5S;
            VisionCommon.SMPRT.PRTLLIntensity5S = m_PRTLLIntensity5S;
            VisionCommon.SMPRT.PRTBL1Intensity5S = m_PRTBL1Intensity5S;
            VisionCommon.SMPRT.PRTBL2Intensity5S = m_PRTBL2Intensity5S;
            VisionCommon.SMPRT.PRTBL3Intensity5S = m_PRTBL3Intensity5S;
            VisionCommon.SMPRT.PRTBL4Intensity5S = m_PRTBL4Intensity5S;
            // The 5S angle bar lights are stored here without a matching change log check above.
            VisionCommon.SMPRT.PRTABLTopIntensity5S = m_PRTABLTopIntensity5S;
            VisionCommon.SMPRT.PRTABLRightIntensity5S = m_PRTABLRightIntensity5S;
            VisionCommon.SMPRT.PRTABLBottomIntensity5S = m_PRTABLBottomIntensity5S;
            VisionCommon.SMPRT.PRTABLLeftIntensity5S = m_PRTABLLeftIntensity5S;

            // The Collet settings follow the same copy pattern, one stored field per form field.
            VisionCommon.SMPRT.CameraGainCollet = m_nSettingGainCollet;
            VisionCommon.SMPRT.CameraShutterCollet = m_nSettingShutterCollet;
            VisionCommon.SMPRT.PRTSPIntensityCollet = m_PRTSPIntensityCollet;
            VisionCommon.SMPRT.PRTRLIntensityCollet = m_PRTRLIntensityCollet;
            VisionCommon.SMPRT.PRTLLIntensityCollet = m_PRTLLIntensityCollet;
            VisionCommon.SMPRT.PRTBL1IntensityCollet = m_PRTBL1IntensityCollet;
            VisionCommon.SMPRT.PRTBL2IntensityCollet = m_PRTBL2IntensityCollet;
            VisionCommon.SMPRT.PRTBL3IntensityCollet = m_PRTBL3IntensityCollet;
            VisionCommon.SMPRT.PRTBL4IntensityCollet = m_PRTBL4IntensityCollet;
            VisionCommon.SMPRT.PRTABLTopIntensityCollet = m_PRTABLTopIntensityCollet;
            VisionCommon.SMPRT.PRTABLRightIntensityCollet = m_PRTABLRightIntensityCollet;
            VisionCommon.SMPRT.PRTABLBottomIntensityCollet = m_PRTABLBottomIntensityCollet;
            VisionCommon.SMPRT.PRTABLLeftIntensityCollet = m_PRTABLLeftIntensityCollet;

            // The TR settings include the four angle bar lights, each of which was already
            // compared and possibly logged above.
            VisionCommon.SMPRT.CameraGainTR = m_nSettingGainTR;
            VisionCommon.SMPRT.CameraShutterTR = m_nSettingShutterTR;
            VisionCommon.SMPRT.PRTSPIntensityTR = m_PRTSPIntensityTR;
            VisionCommon.SMPRT.PRTRLIntensityTR = m_PRTRLIntensityTR;
            VisionCommon.SMPRT.PRTLLIntensityTR = m_PRTLLIntensityTR;
            VisionCommon.SMPRT.PRTBL1IntensityTR = m_PRTBL1IntensityTR;
            VisionCommon.SMPRT.PRTBL2IntensityTR = m_PRTBL2IntensityTR;
            VisionCommon.SMPRT.PRTBL3IntensityTR = m_PRTBL3IntensityTR;
            VisionCommon.SMPRT.PRTBL4IntensityTR = m_PRTBL4IntensityTR;
            VisionCommon.SMPRT.PRTABLTopIntensityTR = m_PRTABLTopIntensityTR;
            VisionCommon.SMPRT.PRTABLRightIntensityTR = m_PRTABLRightIntensityTR;
            VisionCommon.SMPRT.PRTABLBottomIntensityTR = m_PRTABLBottomIntensityTR;
            VisionCommon.SMPRT.PRTABLLeftIntensityTR = m_PRTABLLeftIntensityTR;

            // BL is the last snap mode group copied into VisionCommon.SMPRT before the channel
            // adjustments.
            VisionCommon.SMPRT.CameraGainBL = m_nSettingGainBL;
            VisionCommon.SMPRT.CameraShutterBL = m_nSettingShutterBL;
            VisionCommon.SMPRT.PRTSPIntensityBL = m_PRTSPIntensityBL;
            VisionCommon.SMPRT.PRTRLIntensityBL = m_PRTRLIntensityBL;
            VisionCommon.SMPRT.PRTLLIntensityBL = m_PRTLLIntensityBL;
            VisionCommon.SMPRT.PRTBL1IntensityBL = m_PRTBL1IntensityBL;
            VisionCommon.SMPRT.PRTBL2IntensityBL = m_PRTBL2IntensityBL;
            VisionCommon.SMPRT.PRTBL3IntensityBL = m_PRTBL3IntensityBL;
            VisionCommon.SMPRT.PRTBL4IntensityBL = m_PRTBL4IntensityBL;
            VisionCommon.SMPRT.PRTABLTopIntensityBL = m_PRTABLTopIntensityBL;
            VisionCommon.SMPRT.PRTABLRightIntensityBL = m_PRTABLRightIntensityBL;
            VisionCommon.SMPRT.PRTABLBottomIntensityBL = m_PRTABLBottomIntensityBL;
            VisionCommon.SMPRT.PRTABLLeftIntensityBL = m_PRTABLLeftIntensityBL;

            // The channel gain and offset are copied on every save with no log entry, whether or
            // not they differ from the stored values.
            VisionCommon.SMPRT.ChannelAdjustGain = m_nChannelGain;
            // After this line every camera and light setting on the form has been copied into
            // VisionCommon.SMPRT. The file writes further down depend on that.
            VisionCommon.SMPRT.ChannelAdjustOffset = m_nChannelOffset;


            // Zoom and focus are logged and stored only when the motor is connected. Otherwise the
            // zoom and focus held on this form are dropped and the stored locations keep their old
            // values.
            if (VisionCommon.SMPRT.IsConnectMotor)
            {
                // Only a zoom change flags the system for recalibration and posts the status
                // message. A change in focus alone does not set IsChangeZoom.
                if (ZoomLocation != VisionCommon.SMPRT.ZoomLocation)
                {
                    // This handler only ever sets IsChangeZoom to true and never clears it. A
                    // later save with an unchanged zoom leaves the flag as it was.
                    VisionCommon.SMPRT.IsChangeZoom = true;
                    // The status message is sent on the same condition as the flag. A zoom that
                    // moves from 1200 to 1500 sends it, while 1500 to 1500 does not.
                    VisionCommon.SMMain.SendStatusMsg(
                        "Bump and Side Wall Vision: Please calibrate the system. As safety precaution, the Production button is disabled.");
                }

                // The zoom and focus log lines are written on every save with a connected motor,
                // even when the values did not change.
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Zoom : Change From  " +
                    VisionCommon.SMPRT.ZoomLocation + " To " + ZoomLocation);

                // Focus is logged the same way as zoom, reading the old FocusLocation before the
                // assignment below. For example, a move from 300 to 320 logs "Focus : Change From
                // 300 To 320".
                VisionCommon.ActivitiesLog.AppendLog(
                    VisionCommon.SMMain.UserName, "PRT",
                    "Focus : Change From  " +
                    VisionCommon.SMPRT.FocusLocation + " To " + FocusLocation);

                // Assigned after the comparison and logs above, because those read the old stored
                // location.
                VisionCommon.SMPRT.ZoomLocation = ZoomLocation;
                // Both locations are written in the same block, so the stored zoom and focus
                // always come from the same save.
                VisionCommon.SMPRT.FocusLocation = FocusLocation;
            }


            // The camera resolution field takes the image length (height), not the width.
            m_nCameraResolution = m_CameralinkImageLength;

            // A failure in the FOV or grab steps is only logged. Saving continues below, so the
            // snap mode, resolution and recipe files are still written even if the grab threw.
            try
            {
                // Compares the stored FOV mode with the combo box index by casting the enum to
                // int. The combo box items must therefore stay in the same order as the FOVMode
                // enum values.
                if ((int) VisionCommon.SMPRT.m_FOVMode != cmbFOV.SelectedIndex)
                {
                    // The cast turns the combo index directly into a FOVMode value. When nothing
                    // is selected, SelectedIndex is -1, so -1 is stored as the FOVMode value.
                    VisionCommon.SMPRT.m_FOVMode = (VisionCommon.FOVMode) cmbFOV.SelectedIndex;
                }

                // Grab settings are reset before the new resolution is applied, so
                // Change_Resolution starts from the defaults.
                ResetDefaultGrabSetting();
                // The temporary resolution must be set before Change_Resolution runs.
                VisionCommon.SMPRT.tempCameraResolutionWidth = m_CameralinkImageWidth;
                // The height comes from m_CameralinkImageLength, the same field already copied
                // into m_nCameraResolution above.
                VisionCommon.SMPRT.tempCameraResolutionHeight = m_CameralinkImageLength;
                // This runs before Grab and Redraw, so both of them use the resolution just
                // applied instead of the one in effect before the save.
                Change_Resolution();
                // If Grab throws, control jumps straight to the catch block. Redraw and the second
                // setting of the temporary resolution are then skipped.
                Grab();
                // Redraw refreshes the display only after a grab that did not throw.
                Redraw();

                // The temporary resolution is set again after the grab, from the image size fields
                // as they stand once Change_Resolution, Grab and Redraw have run.
                VisionCommon.SMPRT.tempCameraResolutionHeight = m_CameralinkImageLength;
                // These assignments bring the temporary resolution in line with the image size
                // fields after the grab. If those fields did not change, the same values are
                // simply written again.
                VisionCommon.SMPRT.tempCameraResolutionWidth = m_CameralinkImageWidth;
            }
            catch (Exception ex)
            {
                // The exception goes to both the debug message output and the exception log. It is
                // not shown to the user and not rethrown.
                VisionCommon.SMMain.SendDebugMsg("Exception : " + ex.ToString());
                // The exception log entry is tagged "PRTForm" and holds the full ex.ToString()
                // text, including the stack trace.
                VisionCommon.ExceptionLog.Append("PRTForm", ex.ToString());
            }

            // The snap mode is taken from the combo box index, so the combo box items must keep
            // the same order as the SnapMode enum.
            VisionCommon.SMPRT.m_SnapMode = (VisionCommon.SnapMode)CmbSnap.SelectedIndex;
            // The saved resolution is written outside the try block, so it is stored even when the
            // grab above failed.
            VisionCommon.SMPRT.CameraResolutionWidth = m_CameralinkImageWidth;
            // Like m_nCameraResolution, the saved height is the image length. Width and height are
            // both read after the try block, so they include any change made inside it.
            VisionCommon.SMPRT.CameraResolutionHeight = m_CameralinkImageLength;
            // The resolution file and the vision recipe are written only after every setting above
            // has been copied into VisionCommon.SMPRT.
            VisionCommon.CameraResolution.WriteResolutionXML();
            // This writes the vision recipe from the shared settings. The camera values copied in
            // above are therefore what end up in the recipe file.
            VisionCommon.RecipeFile.WriteVisionRecipeXML();
            // The search ROI is written to the vision recipe only after the recipe itself has been
            // written.
            VisionCommon.RecipeFile.WriteSearchROIToVisionRecipeXML();

            // The recipe is sent to the factory host only when SECS/GEM is on, and only after the
            // local files have been written.
            if (VisionCommon.SMMain.r_IsSECSGEMON) VisionCommon.RecipeFile.WriteToServer();

            // The snap mode check runs after saving, so a snap mode that does not fit is still
            // stored. The message only warns the user; it blocks nothing.
            if (VisionCommon.SMMain.r_IsWith5SFeature)
            {
                // With the 5S feature on, the single and dual bump snap modes do not fit.
                if (VisionCommon.SMPRT.m_SnapMode == VisionCommon.SnapMode.SingleSnapBump ||
                    VisionCommon.SMPRT.m_SnapMode == VisionCommon.SnapMode.DualSnapBump)
                    System.Windows.Forms.MessageBox.Show("Single Snap or Dual Snap Bump selected. Please turn OFF 5S at Option page.",
                        "Bump Side Wall Vision", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                // With the 5S feature off, the dual 5S and triple snap modes need 5S to be turned
                // on.
                if(VisionCommon.SMPRT.m_SnapMode == VisionCommon.SnapMode.DualSnap5S ||
                    VisionCommon.SMPRT.m_SnapMode == VisionCommon.SnapMode.TripleSnap)
                    System.Windows.Forms.MessageBox.Show("Dual Snap 5S or Triple Snap selected. Please turn ON 5S at Option page.",
                        "Bump Side Wall Vision", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // The display controls are re-enabled only after saving and the snap mode warnings are
            // done.
            DisplayGroupBox.Enabled = true;
            // Sets the flag so all vision handlers are updated with the new settings.
            VisionCommon.SMPRT.IsUpdateAllVisionHandler = true;
            // Leaves the form in offline mode once the save is complete.
            SetOfflineMode();

        }
        #endregion
    }
}
