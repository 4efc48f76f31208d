/*
 * Handles requests that arrive from outside the form's own UI: a one-shot check that sends a
 * message, recording a unit as passed without inspection, spreading the active template's settings
 * to every template, and refreshing the form after a recipe change. The methods share state held
 * in SMPRT and SMMain, the image buffers in m_VPPRT, the Winsock server's SocketVision3 connection
 * and digital output 8 on DPE_IO. BypassResult and CentralizedSettings both write files under
 * SMPath folders. UpdateRecipe chains several reload steps in a fixed order and only acts on flags
 * such as IsConnectMotor, IsSettingMode and isResolutionChange when they are set.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Common;
using VisionCommon;
using VisionCommon.Interface;
using Euresys.Open_eVision_2_8;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        #region External UpdateUI

        /// <summary>
        /// Works as a one-shot latch: nothing happens unless IsCheck5SCondition is set, and the
        /// first call that finds it set clears it, so later calls do nothing until some other code
        /// sets it again.
        /// </summary>
        public void Check5SCondition()
        {
            if (SMPRT.IsCheck5SCondition)
            {
                // The flag is cleared and Is5SPusherDown set before SendMsg runs, so if SendMsg
                // throws, both flags have already changed and the message will not be retried by a
                // later call.
                SMPRT.IsCheck5SCondition = false;
                SMPRT.Is5SPusherDown = true;
                m_WinsockServer.SendMsg("V035SPUSHERDOWN", m_WinsockServer.SocketVision3);
            }
        }

        #endregion External UpdateUI

        /// <summary>
        /// Records the current unit as a pass without inspecting it, saving whichever captured
        /// images the snap mode uses into the bypass folders. Output 8 is driven to 0 for the whole
        /// operation and the end message is sent in the finally block, so the caller is always
        /// signalled, even when a save throws.
        /// </summary>
        private void BypassResult()
        {
            try
            {
                // Output 8 stays at 0 from here until the finally block sets it back to 1, whether
                // or not the body succeeds.
                DPE_IO.SetOutput(8, 0);

                // All three bypass folders are created before the switch, whatever the snap mode,
                // so even modes that save only the main image leave the second and third folders
                // in place. Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(SMPath.PRT.Image.Bypass1stFolder()))
                    Directory.CreateDirectory(SMPath.PRT.Image.Bypass1stFolder());
                if (!Directory.Exists(SMPath.PRT.Image.Bypass2ndFolder()))
                    Directory.CreateDirectory(SMPath.PRT.Image.Bypass2ndFolder());
                if (!Directory.Exists(SMPath.PRT.Image.Bypass3rdFolder()))
                    Directory.CreateDirectory(SMPath.PRT.Image.Bypass3rdFolder());

                // The snap mode decides which buffers are saved. PRT_PTH saves only bwMain. PRT_FC
                // adds bwMain2nd to the second folder with a "_Bump" suffix. PRT_PTH_5S and
                // VPP_PRT_PTH add bwMain5S to the third folder with a "_5S" suffix. PRT_FC_5S and
                // VPP_PRT_FC save all three. Any other mode saves nothing but still counts as a
                // pass. For example, with file name U1, PRT_FC_5S and BMP on, it writes U1.bmp,
                // U1_Bump.bmp and U1_5S.bmp.
                switch (SMPRT.m_SnapMode)
                {
                    case SnapMode.PRT_PTH:
                        {
                            // IsSavePassBMP picks the extension for every image in the case:
                            // ".bmp" when set, otherwise ".jpg". The folder string and file name
                            // are joined with no separator inserted between them.
                            if (SMMain.IsSavePassBMP)
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                            else
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                        }
                        break;

                    case SnapMode.PRT_FC:
                        {
                            if (SMMain.IsSavePassBMP)
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.bmp");
                            }
                            else
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.jpg");
                            }
                        }
                        break;

                    case SnapMode.PRT_PTH_5S:
                        {
                            if (SMMain.IsSavePassBMP)
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.bmp");
                            }
                            else
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.jpg");
                            }
                        }
                        break;

                    case SnapMode.PRT_FC_5S:
                        {
                            if (SMMain.IsSavePassBMP)
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.bmp");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.bmp");
                            }
                            else
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.jpg");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.jpg");
                            }
                        }
                        break;

                    case SnapMode.VPP_PRT_PTH:
                        {
                            if (SMMain.IsSavePassBMP)
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.bmp");
                            }
                            else
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.jpg");
                            }
                        }
                        break;

                    case SnapMode.VPP_PRT_FC:
                        {
                            if (SMMain.IsSavePassBMP)
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".bmp");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.bmp");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.bmp");
                            }
                            else
                            {
                                m_VPPRT.bwMain.Save(SMPath.PRT.Image.Bypass1stFolder() + SMPRT.ProductionImageFileName + ".jpg");
                                m_VPPRT.bwMain2nd.Save(SMPath.PRT.Image.Bypass2ndFolder() + SMPRT.ProductionImageFileName + "_Bump.jpg");
                                m_VPPRT.bwMain5S.Save(SMPath.PRT.Image.Bypass3rdFolder() + SMPRT.ProductionImageFileName + "_5S.jpg");
                            }
                        }
                        break;
                }

                // These updates run only if every save above succeeded. An exception jumps past
                // them, so the pass counter and the results keep their previous values, while the
                // finally block still sends the end message.
                SMPRT.PassCounter++;
                SMPRT.PreviousUnitResult = VisionCategory.Pass;
                SMPRT.CurrentDieResult = VisionCategory.Pass;
            }
            catch (Exception exc)
            {
                // The exception is logged and sent as a debug message but not rethrown, so the
                // caller sees a normal return either way.
                ExceptionLog.Append("PRTForm", exc.ToString());
                SMMain.SendDebugMsg("Exception : " + exc.ToString());
            }
            finally
            {
                // The end message is sent before output 8 is restored to 1.
                m_WinsockServer.SendMsg("V03ENDBYPASSRESULT", m_WinsockServer.SocketVision3);
                DPE_IO.SetOutput(8, 1);
            }
        }
        
        /// <summary>
        /// Copies the inspection settings of the active template (index SMPRT.TemplateNo) into
        /// every template from 0 to TemplateCount - 1, the active one included, then saves, clears
        /// and reloads each template's BGA data. It finishes by writing the PRT template recipe
        /// once.
        /// </summary>
        private void CentralizedSettings()
        {
            for (int index = 0; index < SMPRT.TemplateCount; index++)
            {
                // Side Wall
                SMPRT.Template[index].CrackValue = SMPRT.Template[SMPRT.TemplateNo].CrackValue;
                // Sidewall, chip, crack and contamination limits are copied field by field. Any
                // per-template field not listed here keeps its own value in each template.
                SMPRT.Template[index].SideWallCrackValue = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackValue;
                SMPRT.Template[index].SideWallCrackWidthValue = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackWidthValue;
                SMPRT.Template[index].SideWallCrackLengthTopBtmValue = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthTopBtmValue;
                SMPRT.Template[index].SideWallCrackLengthLeftRightValue = SMPRT.Template[SMPRT.TemplateNo].SideWallCrackLengthLeftRightValue;
                SMPRT.Template[index].SideWallChipAccum = SMPRT.Template[SMPRT.TemplateNo].SideWallChipAccum;
                SMPRT.Template[index].SideWallChipArea = SMPRT.Template[SMPRT.TemplateNo].SideWallChipArea;
                SMPRT.Template[index].SideWallChipWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallChipWidth;
                SMPRT.Template[index].SideWallChipLength = SMPRT.Template[SMPRT.TemplateNo].SideWallChipLength;
                SMPRT.Template[index].SideWallAdvanceChipAccum = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipAccum;
                SMPRT.Template[index].SideWallAdvanceChipArea = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipArea;
                SMPRT.Template[index].SideWallAdvanceChipWidth = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipWidth;
                SMPRT.Template[index].SideWallAdvanceChipLength = SMPRT.Template[SMPRT.TemplateNo].SideWallAdvanceChipLength;
                SMPRT.Template[index].ContamValue = SMPRT.Template[SMPRT.TemplateNo].ContamValue;
                SMPRT.Template[index].ContamWidthValue = SMPRT.Template[SMPRT.TemplateNo].ContamWidthValue;
                SMPRT.Template[index].ContamLengthValue = SMPRT.Template[SMPRT.TemplateNo].ContamLengthValue;
                SMPRT.Template[index].CornerChipThreshold = SMPRT.Template[SMPRT.TemplateNo].CornerChipThreshold;
                SMPRT.Template[index].ChipInThreshold = SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold;
                SMPRT.Template[index].SWChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWChipThreshold;
                SMPRT.Template[index].ChipOutThreshold = SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold;
                SMPRT.Template[index].CrackThreshold = SMPRT.Template[SMPRT.TemplateNo].CrackThreshold;
                SMPRT.Template[index].IntensityDifference = SMPRT.Template[SMPRT.TemplateNo].IntensityDifference;
                SMPRT.Template[index].PixelSensitivity = SMPRT.Template[SMPRT.TemplateNo].PixelSensitivity;
                SMPRT.Template[index].MinChipAreaValue = SMPRT.Template[SMPRT.TemplateNo].MinChipAreaValue;
                SMPRT.Template[index].MinChipWidthValue = SMPRT.Template[SMPRT.TemplateNo].MinChipWidthValue;
                SMPRT.Template[index].MinChipLengthValue = SMPRT.Template[SMPRT.TemplateNo].MinChipLengthValue;
                SMPRT.Template[index].MinChipAccumValue = SMPRT.Template[SMPRT.TemplateNo].MinChipAccumValue;
                SMPRT.Template[index].MinChipAccumDepthValue = SMPRT.Template[SMPRT.TemplateNo].MinChipAccumDepthValue;
                SMPRT.Template[index].MinChipAccumCompValue = SMPRT.Template[SMPRT.TemplateNo].MinChipAccumCompValue;
                SMPRT.Template[index].IsBlackChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackChip;
                SMPRT.Template[index].IsBlackSWChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;

                // FC
                SMPRT.Template[index].BGA.TempleteBuilt.PadDiameterMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadDiameterMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PadDiameterMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadDiameterMin;
                SMPRT.Template[index].BGA.TempleteBuilt.PadAreaMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadAreaMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PadAreaMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadAreaMin;
                SMPRT.Template[index].BGA.TempleteBuilt.RelativePosition_Tol = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.RelativePosition_Tol;
                SMPRT.Template[index].BGA.TempleteBuilt.PitchXMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PitchXMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PitchXMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PitchXMin;
                SMPRT.Template[index].BGA.TempleteBuilt.PitchYMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PitchYMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PitchYMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PitchYMin;
                SMPRT.Template[index].BGA.TempleteBuilt.MinRoundness = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.MinRoundness;
                SMPRT.Template[index].BGA.TempleteBuilt.PadWidthMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadWidthMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PadWidthMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadWidthMin;
                SMPRT.Template[index].BGA.TempleteBuilt.PadLengthMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadLengthMax;
                SMPRT.Template[index].BGA.TempleteBuilt.PadLengthMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.PadLengthMin;
                SMPRT.Template[index].BGA.TempleteBuilt.BumpHeightMax = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.BumpHeightMax;
                SMPRT.Template[index].BGA.TempleteBuilt.BumpHeightMin = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.BumpHeightMin;
                SMPRT.Template[index].BGA.TempleteBuilt.CoplanarityScore = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.CoplanarityScore;

                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckDiameter = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckDiameter;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckArea = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckArea;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckOffset = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckOffset;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckPitchX = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckPitchX;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckPitchY = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckPitchY;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckRoundness = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckRoundness;
                // Extra-bump checking is switched off in every template, the active one included,
                // no matter what the active template had. So after this method the active template
                // also has IsCheckExtraBump false.
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckExtraBump = false;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckMissingBump = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckMissingBump;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckBrokenBump = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckBrokenBump;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckWidth = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckWidth;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckLength = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckLength;
                SMPRT.Template[index].BGA.TempleteBuilt.IsCheckCoplanarity = SMPRT.Template[SMPRT.TemplateNo].BGA.TempleteBuilt.IsCheckCoplanarity;

                // This path depends only on the recipe name, not on index, so every pass of the
                // loop writes the same file, and the last template's settings are what remain in
                // it. The next line writes a separate BGA.xml into each template's own folder.
                SMPRT.Template[index].BGA.SaveBGASetting("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\PreTape\\BGASetting.xml");
                SMPRT.Template[index].BGA.Save(SMPath.PRT.Package.MainFolder(index) + "\\BGA.xml");
            }

            // This is a separate loop so that no template is cleared before every template has
            // copied the active template's BGA and been saved. Each is then cleared and reloaded
            // from disk.
            for (int index = 0; index < SMPRT.TemplateCount; index++)
            {
                // LoadBGA is called on the template, reading the per-template BGA.xml written in
                // the first loop.
                SMPRT.Template[index].BGA.Clear();
                SMPRT.Template[index].LoadBGA(SMPath.PRT.Package.MainFolder(index) + "\\BGA.xml");
            }

            // Runs once, after every template has been copied, saved and reloaded.
            RecipeFile.WriteTemplateRecipeXML(VisionCode.PRT);
        }
        
        /// <summary>
        /// Refreshes the form after a recipe change. The zoom, learn process and camera settings
        /// are always reset first. Calibration, setting mode, the resolution change, the
        /// production-mode reset and the component settings each run only when their own condition
        /// holds.
        /// </summary>
        public void UpdateRecipe()
        {
            ResetZoom();
            UpdateLearnProcess();
            ReloadCameraSettings();

            if (SMPRT.IsConnectMotor)
            {
                try
                {
                    // The calibration file path is built from the recipe name. The label shows the
                    // pixel width and height in micrometres on two lines with four decimals, so a
                    // width of 3.5 displays as "3.5000". If loading throws, the error only goes to
                    // the debug message and the label keeps its old text.
                    m_VPPRT.Calibration.LoadCalibration("D:\\Setting\\Recipe\\" + SMMain.r_Recipe + "\\Calibration\\PreTape.clb");
                    CalibrationLbl.Text = "Pixel Width  :  " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\r" + "Pixel Length :  " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                }
                catch (Exception exc)
                {
                    SMMain.SendDebugMsg("Exception : " + exc.ToString());
                }
            }

            // Applied after the camera settings have been reloaded above.
            if (SMPRT.IsSettingMode)
            {
                SetSettingMode();
            }

            // The flag is cleared before the attempt, so a resolution change that throws is not
            // retried on the next call. Grab runs only after Change_Resolution returns. If either
            // throws, IsUpdateUI stays unset and the exception is both sent as a debug message and
            // logged.
            if (SMPRT.isResolutionChange)
            {
                SMPRT.isResolutionChange = false;
            
                try
                {
                    Change_Resolution();
                    Grab();
                    SMPRT.IsUpdateUI = true;
                }
                catch (Exception exc)
                {
                    SMMain.SendDebugMsg("Exception : " + exc.ToString());
                    ExceptionLog.Append("PRTForm", exc.ToString());
                }
            }

            // All three conditions must hold. ResetProductionMode runs only when
            // SetCenterParameter returns 0; any other return value leaves production mode as it
            // is.
            if (SMMain.r_IsWith5SFeature && SMMain.IsProductionMode && SMPRT.Is5sMotorisePrism)
            {
                if (m_MitsLib.SetCenterParameter() == 0)
                {
                    ResetProductionMode();
                }
            }

            // m_sw_component may be null, in which case this step is skipped. When it is present,
            // the template number is set before LoadSetting, so the settings are loaded for the
            // template that is current after the recipe change.
            if (m_sw_component != null)
            {
                m_sw_component.SetTemplateNo(SMPRT.TemplateNo);
                m_sw_component.LoadSetting();
            }
        }
    }
}
