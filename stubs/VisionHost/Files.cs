// Stand-in for the vision program's recipe and registry files (RecipeFile, RegistryFile, CameraResolution) and its
// JPEG helper (LoadJPG). Recipes and the registry are plain ini files under SMPath.Root: the recipe holds the
// simple settings of SMPRT and of each template, the registry the values the module writes under a section.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace VisionCommon
{
    /// <summary>An ini file read whole and written whole: [section] then key=value lines.</summary>
    internal class IniFile
    {
        private readonly string m_path;
        private readonly Dictionary<string, Dictionary<string, string>> m_sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        internal IniFile(string path)
        {
            path = Local(path);
            m_path = path;
            if (!File.Exists(path)) return;
            Dictionary<string, string> section = Section("");
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = Section(line.Substring(1, line.Length - 2));
                else if (line.IndexOf('=') > 0) section[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
        }

        /// <summary>The module names fixed Windows paths (D:\Setting\...): here they lie under the data folder.</summary>
        internal static string Local(string path)
        {
            return path.Length > 2 && path[1] == ':' ? Path.Combine(SMPath.Root, path.Substring(3).Replace('\\', Path.DirectorySeparatorChar)) : path;
        }

        internal Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> section;
            if (!m_sections.TryGetValue(name, out section)) m_sections[name] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return section;
        }

        internal string Get(string section, string key)
        {
            string value;
            return Section(section).TryGetValue(key, out value) ? value : null;
        }

        internal void Save()
        {
            var text = new StringBuilder();
            foreach (var section in m_sections)
            {
                if (section.Value.Count == 0) continue;
                text.Append('[').Append(section.Key).AppendLine("]");
                foreach (var pair in section.Value) text.Append(pair.Key).Append('=').AppendLine(pair.Value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_path));
            File.WriteAllText(m_path, text.ToString());
        }

        /// <summary>Writes the simple (number, text, flag, enum) fields of a type, or of one object, into a section;
        /// the fields <paramref name="skip"/> picks are left out.</summary>
        internal void WriteFields(string section, Type type, object target, Func<FieldInfo, bool> skip = null)
        {
            var values = Section(section);
            foreach (FieldInfo field in Simple(type, target, skip))
                values[field.Name] = Convert.ToString(field.GetValue(target), CultureInfo.InvariantCulture);
        }

        /// <summary>Reads back what <see cref="WriteFields"/> wrote; keys that are missing keep their value.</summary>
        internal void ReadFields(string section, Type type, object target, Func<FieldInfo, bool> skip = null)
        {
            var values = Section(section);
            foreach (FieldInfo field in Simple(type, target, skip))
            {
                string text;
                if (!values.TryGetValue(field.Name, out text)) continue;
                object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text)
                    : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture);
                field.SetValue(target, value);
            }
        }

        private static IEnumerable<FieldInfo> Simple(Type type, object target, Func<FieldInfo, bool> skip)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            foreach (FieldInfo field in type.GetFields(flags))
                if (!field.IsInitOnly && (field.FieldType.IsPrimitive || field.FieldType.IsEnum || field.FieldType == typeof(string))
                    && field.FieldType != typeof(IntPtr) && (skip == null || !skip(field)))
                    yield return field;
        }
    }

    /// <summary>
    /// The recipe files of the recipe in use (SMMain.r_Recipe). The vision code names the calling vision; this host
    /// runs one, so all codes share the recipe's files.
    /// </summary>
    public static class RecipeFile
    {
        private static IniFile Open(string name) { return new IniFile(SMPath.Recipe() + name + ".ini"); }

        // SMPRT's run state, which a recipe neither keeps nor restores: the modes, the devices' state, the requests
        // and handshakes of the program, the handler and the module, the last unit's results, the display scale and
        // the yield counters (…Counter).
        private static readonly HashSet<string> s_runState = new HashSet<string>
        {
            "IsCalibrationMode", "IsCameraMode", "IsOfflineMode", "IsSettingMode", "IsSetupMode",
            "IsCameraConnected", "IsConnectMotor", "IsConnectFocusMotor", "IsConnectZoomMotor", "IsHomeX", "IsHomeY",
            "IsHomingDone", "IsRestartMotorDisconnect", "IsStartHoming", "isResolutionChange",
            "IsUpdateAllVisionHandler", "IsUpdateDebug", "IsUpdateRecipe", "IsUpdateTemplate", "IsUpdateUI", "IsConfigDone",
            "IsLoadImagePreviewImage", "IsLoadSubROIs", "IsInitiateSaveFolder", "IsSetLive", "IsResetLive", "IsCancelLearn",
            "IsDrawCollet", "IsDrawFocusROI", "IsDrawPUHOffset", "IsDrawZoomROI",
            "m_bEntryMethod", "m_bIOProduction", "m_bIsManualPASS", "m_IORetry", "bIsProvideResult", "bIsNewLot",
            "bIsClearAllPRTImageandResult", "IsBypassResult", "IsCheck5SCondition", "IsCheckColletTeachPoint",
            "IsCheckColletTeachPointDone", "IsCheckUnitTeachPoint", "IsCheckUnitTeachPointDone", "IsCheckPUHColletSize",
            "IsTrigger5SInspection", "IsTriggerSurfaceInspection", "IsSurfaceInspectionDone", "IsProcessResultDone",
            "IsCompleteInspectionDualMove", "IsRunningSideInspection", "IsRunningSurfaceInspection", "Is5SPositionReady",
            "Is5SPusherDown", "IsWaiting5SPosition", "IsGoingTRSnap", "IsStartMoveBL", "IsStopAutorun", "IsReceiveACSASON",
            "HasReceiveCenterResult",
            "CurrentDieResult", "PreviousUnitResult", "ProductionImageFileName", "fCurrentDieAngle", "fCurrentDieLength",
            "fCurrentDieOffsetX", "fCurrentDieOffsetY", "fCurrentDieWidth", "fColletMeasuredHeight", "fColletMeasuredWidth",
            "IsCurrentDieOffsetNDimensionOK", "IsPassColletCheck", "IsPassUnitCheck",
            "DisplayZoomScaleX", "DisplayZoomScaleY", "nResultCount",
        };

        private static bool IsRunState(FieldInfo field) { return s_runState.Contains(field.Name) || field.Name.EndsWith("Counter"); }

        /// <summary>Writes SMPRT's settings and the search ROIs into the vision recipe.</summary>
        public static void WriteVisionRecipeXML()
        {
            IniFile ini = Open("Vision");
            ini.WriteFields("SMPRT", typeof(SMPRT), null, IsRunState);
            WriteSearchROI(ini);
            ini.Save();
        }

        /// <summary>Loads the vision recipe into SMPRT, as the program does when it opens a recipe. A search ROI the
        /// recipe lacks gets the default placement: the unit's over a quarter of the image, the side views' 200 px squares.</summary>
        public static void ReadVisionRecipeXML()
        {
            IniFile ini = Open("Vision");
            ini.ReadFields("SMPRT", typeof(SMPRT), null, IsRunState);
            for (int i = 0; i < SMPRT.r_SearchROIPadArray.GetLength(0); i++)
            {
                int at = 50 * (i + 1);
                string roi = ini.Get("SearchROI", i.ToString())
                    ?? (i == 0 ? string.Join(",", 50, 50, SMPRT.CameraResolutionWidth / 2, SMPRT.CameraResolutionHeight / 2) : string.Join(",", at, at, 200, 200));
                SetSearchROI(i, roi);
            }
        }

        public static void WriteSearchROIToVisionRecipeXML()
        {
            IniFile ini = Open("Vision");
            WriteSearchROI(ini);
            ini.Save();
        }

        private static void WriteSearchROI(IniFile ini)
        {
            var section = ini.Section("SearchROI");
            for (int i = 0; i < SMPRT.r_SearchROIPadArray.GetLength(0); i++)
                if (SMPRT.r_SearchROIPadArray[i, 0] != null)
                    section[i.ToString()] = string.Join(",", SMPRT.r_SearchROIPadArray[i, 0], SMPRT.r_SearchROIPadArray[i, 1],
                        SMPRT.r_SearchROIPadArray[i, 2], SMPRT.r_SearchROIPadArray[i, 3]);
        }

        internal static void SetSearchROI(int index, string roi)
        {
            string[] parts = roi.Split(',');
            if (parts.Length != 4) return;
            for (int j = 0; j < 4; j++) SMPRT.r_SearchROIPadArray[index, j] = parts[j];
        }

        public static void WriteTemplateRecipeXML(VisionCode code)
        {
            IniFile ini = Open("Template");
            for (int i = 0; i < SMPRT.Template.Length; i++)
                ini.WriteFields("Template" + (i + 1), typeof(TemplateInfo), SMPRT.Template[i]);
            ini.Save();
        }

        public static void ReadTemplateRecipeXML(VisionCode code)
        {
            IniFile ini = Open("Template");
            for (int i = 0; i < SMPRT.Template.Length; i++)
                ini.ReadFields("Template" + (i + 1), typeof(TemplateInfo), SMPRT.Template[i]);
        }

        public static void WriteInnerAverage(VisionCode code, ref TemplateInfo[] templates)
        {
            WriteAverages("InnerAverage", templates, t => t.InnerAverage);
        }

        // No second-snap average is learnt in this host: nothing to keep.
        public static void WriteInnerAverage2nd(VisionCode code, ref TemplateInfo[] templates) { }

        public static void ReadInnerAverage(VisionCode code, ref TemplateInfo[] templates)
        {
            ReadAverages("InnerAverage", templates, (t, v) => t.InnerAverage = v);
        }

        // No second-snap average is learnt in this host: nothing to keep.
        public static void ReadInnerAverage2nd(VisionCode code, ref TemplateInfo[] templates) { }

        private static void WriteAverages(string name, TemplateInfo[] templates, Func<TemplateInfo, float> average)
        {
            IniFile ini = Open(name);
            for (int i = 0; i < templates.Length; i++)
                ini.Section("Template" + (i + 1))["Average"] = average(templates[i]).ToString(CultureInfo.InvariantCulture);
            ini.Save();
        }

        private static void ReadAverages(string name, TemplateInfo[] templates, Action<TemplateInfo, float> set)
        {
            IniFile ini = Open(name);
            for (int i = 0; i < templates.Length; i++)
            {
                string value = ini.Get("Template" + (i + 1), "Average");
                if (value != null) set(templates[i], float.Parse(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>The status variables the program reports to the factory host: the yield counters.</summary>
        public static void WriteSVIDXML()
        {
            IniFile ini = new IniFile(SMPath.Folder("SVID") + "PRT.ini");
            var section = ini.Section("SVID");
            foreach (FieldInfo field in typeof(SMPRT).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.FieldType == typeof(int) && field.Name.EndsWith("Counter"))
                    section[field.Name] = field.GetValue(null).ToString();
            ini.Save();
        }

        /// <summary>Copies the recipe to the recipe server's folder (a folder under the data folder here).</summary>
        public static void WriteToServer()
        {
            string source = SMPath.Recipe();
            string target = SMPath.Folder("Server", "Recipe", SMMain.r_Recipe);
            if (!Directory.Exists(source)) return;
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = target + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
        }
    }

    /// <summary>The program's registry: Registry.ini under the data folder, one section per vision.</summary>
    public static class RegistryFile
    {
        private static readonly object s_lock = new object();
        private static readonly string[] s_searchROIs = { "SearchROIMiddle", "SearchROILeft", "SearchROIUp", "SearchROIRight", "SearchROIDown" };

        private static string FilePath { get { return Path.Combine(SMPath.Root, "Registry.ini"); } }

        public static void WriteRegistryString(string section, string key, string value)
        {
            lock (s_lock)
            {
                var ini = new IniFile(FilePath);
                ini.Section(section)[key] = value;
                ini.Save();
            }
        }

        public static void WriteRegistryInt(string section, string key, int value)
        {
            WriteRegistryString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Loads what the PRT vision keeps in the registry into SMPRT and the vision process.</summary>
        public static void ReadPRTRegistry(ref VisionProcess process)
        {
            IniFile ini;
            lock (s_lock) ini = new IniFile(FilePath);
            Func<string, string> get = key => ini.Get("PRT", key);
            int number;
            if (int.TryParse(get("CrosshairX"), out number)) process.CrosshairPoint.X = number;
            if (int.TryParse(get("CrosshairY"), out number)) process.CrosshairPoint.Y = number;
            if (int.TryParse(get("ResultCounter"), out number)) SMPRT.nResultCount = number;
            if (int.TryParse(get("NewSeqImageCounter"), out number)) SMPRT.r_NewSeqImageCounter = number;
            if (int.TryParse(get("IsPassColletCheck"), out number)) SMPRT.IsPassColletCheck = number != 0;
            if (int.TryParse(get("IsPassUnitCheck"), out number)) SMPRT.IsPassUnitCheck = number != 0;
            string text = get("ImageCounter");
            SMPRT.r_ImageCounter = string.IsNullOrEmpty(text) ? new string[0] : text.Split(',');
            VisionCategory result;
            if (Enum.TryParse(get("PreviousUnitResult"), out result)) SMPRT.PreviousUnitResult = result;
            for (int i = 0; i < s_searchROIs.Length; i++)
                if (get(s_searchROIs[i]) != null) RecipeFile.SetSearchROI(i, get(s_searchROIs[i]));
            // "file,pixel width,pixel height" as the calibration dialog stores it.
            string[] calibration = (get("Calibration") ?? "").Split(',');
            float width, height;
            if (calibration.Length == 3 && float.TryParse(calibration[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width)
                && float.TryParse(calibration[2], NumberStyles.Float, CultureInfo.InvariantCulture, out height))
            {
                process.Calibration.PixelWidth_um = width;
                process.Calibration.PixelHeight_um = height;
            }
        }
    }

    public static class CameraResolution
    {
        /// <summary>Stores the camera resolution the module works at, for the program's next start.</summary>
        public static void WriteResolutionXML()
        {
            var ini = new IniFile(Path.Combine(SMPath.Root, "CameraResolution.ini"));
            var section = ini.Section("PRT");
            section["Width"] = SMPRT.CameraResolutionWidth.ToString(CultureInfo.InvariantCulture);
            section["Height"] = SMPRT.CameraResolutionHeight.ToString(CultureInfo.InvariantCulture);
            ini.Save();
        }

        /// <summary>Restores what <see cref="WriteResolutionXML"/> stored, as the program does at start.</summary>
        public static void ReadResolutionXML()
        {
            var ini = new IniFile(Path.Combine(SMPath.Root, "CameraResolution.ini"));
            int value;
            if (int.TryParse(ini.Get("PRT", "Width"), out value)) SMPRT.CameraResolutionWidth = value;
            if (int.TryParse(ini.Get("PRT", "Height"), out value)) SMPRT.CameraResolutionHeight = value;
        }
    }

    /// <summary>Turns a JPEG into a temporary bitmap file the image library can load.</summary>
    public class LoadJPG
    {
        private string m_bitmapPath;

        public string ConvertJPGtoBitmap(string jpgPath)
        {
            DeleteBMPImage();
            m_bitmapPath = Path.Combine(Path.GetTempPath(), "LoadJPG_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (var image = Image.FromFile(jpgPath))
                image.Save(m_bitmapPath, ImageFormat.Bmp);
            return m_bitmapPath;
        }

        public void DeleteBMPImage()
        {
            if (m_bitmapPath != null && File.Exists(m_bitmapPath)) File.Delete(m_bitmapPath);
            m_bitmapPath = null;
        }
    }
}
