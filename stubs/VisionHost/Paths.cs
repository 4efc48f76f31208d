// Stand-in for the vision program's folder layout (SMPath) and its logs (ActivitiesLog, TimerLog, ExceptionLog, the
// debug and status messages): every path lies under one data folder, SMPath.Root, that the hosting program names.
using System;
using System.IO;

namespace VisionCommon
{
    public static class SMPath
    {
        /// <summary>The data folder for recipes, registry, templates, images and logs; the host sets it at start.</summary>
        public static string Root = Path.Combine(Path.GetTempPath(), "VisionHost");

        internal static string Folder(params string[] parts)
        {
            return Path.Combine(Root, Path.Combine(parts)) + Path.DirectorySeparatorChar;
        }

        /// <summary>The folder of the recipe in use.</summary>
        internal static string Recipe()
        {
            return Folder("Recipe", SMMain.r_Recipe);
        }

        public static class PRT
        {
            /// <summary>Production images: one folder a day, a sub-folder per result and snap.</summary>
            public static class Image
            {
                public static string MainFolder() { return Folder("Image", "PRT", DateTime.Now.ToString("yyyyMMdd")); }
                public static string Sampling5SFolder() { return Sub("Sampling5S"); }
                private static string Sub(string name) { return MainFolder() + name + Path.DirectorySeparatorChar; }
                private static string Snap(string name, string snap) { return MainFolder() + Path.Combine(name, snap) + Path.DirectorySeparatorChar; }
                public static string Pass1stFolder() { return Snap("Pass", "1st"); }
                public static string Pass2ndFolder() { return Snap("Pass", "2nd"); }
                public static string Pass3rdFolder() { return Snap("Pass", "3rd"); }
                public static string Fail1stFolder() { return Snap("Fail", "1st"); }
                public static string Fail2ndFolder() { return Snap("Fail", "2nd"); }
                public static string Fail3rdFolder() { return Snap("Fail", "3rd"); }
                public static string Empty1stFolder() { return Snap("Empty", "1st"); }
                public static string Empty2ndFolder() { return Snap("Empty", "2nd"); }
                public static string Empty3rdFolder() { return Snap("Empty", "3rd"); }
                public static string Score1stFolder() { return Snap("Score", "1st"); }
                public static string Score2ndFolder() { return Snap("Score", "2nd"); }
                public static string Score3rdFolder() { return Snap("Score", "3rd"); }
                public static string Angle1stFolder() { return Snap("Angle", "1st"); }
                public static string Angle2ndFolder() { return Snap("Angle", "2nd"); }
                public static string Angle3rdFolder() { return Snap("Angle", "3rd"); }
                public static string BlueZoneChip1stFolder() { return Snap("BlueZoneChip", "1st"); }
                public static string BlueZoneChip2ndFolder() { return Snap("BlueZoneChip", "2nd"); }
                public static string BlueZoneChip3rdFolder() { return Snap("BlueZoneChip", "3rd"); }
                public static string RedZoneChip1stFolder() { return Snap("RedZoneChip", "1st"); }
                public static string RedZoneChip2ndFolder() { return Snap("RedZoneChip", "2nd"); }
                public static string RedZoneChip3rdFolder() { return Snap("RedZoneChip", "3rd"); }
                public static string YellowZoneChip1stFolder() { return Snap("YellowZoneChip", "1st"); }
                public static string YellowZoneChip2ndFolder() { return Snap("YellowZoneChip", "2nd"); }
                public static string YellowZoneChip3rdFolder() { return Snap("YellowZoneChip", "3rd"); }
                public static string Contam1stFolder() { return Snap("Contam", "1st"); }
                public static string Contam2ndFolder() { return Snap("Contam", "2nd"); }
                public static string Contam3rdFolder() { return Snap("Contam", "3rd"); }
                public static string Crack1stFolder() { return Snap("Crack", "1st"); }
                public static string Crack2ndFolder() { return Snap("Crack", "2nd"); }
                public static string Crack3rdFolder() { return Snap("Crack", "3rd"); }
                public static string DieSize1stFolder() { return Snap("DieSize", "1st"); }
                public static string DieSize2ndFolder() { return Snap("DieSize", "2nd"); }
                public static string DieSize3rdFolder() { return Snap("DieSize", "3rd"); }
                public static string DoubleUnit1stFolder() { return Snap("DoubleUnit", "1st"); }
                public static string DoubleUnit2ndFolder() { return Snap("DoubleUnit", "2nd"); }
                public static string DoubleUnit3rdFolder() { return Snap("DoubleUnit", "3rd"); }
                public static string EdgeFail1stFolder() { return Snap("EdgeFail", "1st"); }
                public static string EdgeFail2ndFolder() { return Snap("EdgeFail", "2nd"); }
                public static string EdgeFail3rdFolder() { return Snap("EdgeFail", "3rd"); }
                public static string Offset1stFolder() { return Snap("Offset", "1st"); }
                public static string Offset2ndFolder() { return Snap("Offset", "2nd"); }
                public static string Offset3rdFolder() { return Snap("Offset", "3rd"); }
                public static string SubROI1stFolder() { return Snap("SubROI", "1st"); }
                public static string SubROI2ndFolder() { return Snap("SubROI", "2nd"); }
                public static string SubROI3rdFolder() { return Snap("SubROI", "3rd"); }
                public static string Bump1stFolder() { return Snap("Bump", "1st"); }
                public static string Bump2ndFolder() { return Snap("Bump", "2nd"); }
                public static string Bump3rdFolder() { return Snap("Bump", "3rd"); }
                public static string Bypass1stFolder() { return Snap("Bypass", "1st"); }
                public static string Bypass2ndFolder() { return Snap("Bypass", "2nd"); }
                public static string Bypass3rdFolder() { return Snap("Bypass", "3rd"); }
            }

            /// <summary>The learnt package (template) files of the recipe in use, one folder per template.</summary>
            public static class Package
            {
                /// <summary>The template's folder, without a trailing separator (callers add the file name).</summary>
                public static string MainFolder(int template) { return Path.Combine(Recipe(), "PRT", "Template" + (template + 1)); }
                /// <summary>Prefix of the 5S learn files: the view name and extension follow.</summary>
                public static string Learn5S(int template) { return Path.Combine(MainFolder(template), "5S", "Learn"); }
                /// <summary>Prefix of the 5S rectangle gauge files: the view name and extension follow.</summary>
                public static string RectGauge5SEGC(int template) { return Path.Combine(MainFolder(template), "5S", "RectGauge"); }
                public static string LearnFND(int template) { return Path.Combine(MainFolder(template), "Learn.FND"); }
                public static string SubROIFolder(int template) { return Path.Combine(MainFolder(template), "SubROI") + Path.DirectorySeparatorChar; }
            }

            public static class Collet
            {
                public static string ColletBMP() { return Path.Combine(Recipe(), "PRT", "Collet.bmp"); }
            }

            public static class EmptyPocket
            {
                public static string EmptyBMP() { return Path.Combine(Recipe(), "PRT", "Empty.bmp"); }
            }
        }
    }

    /// <summary>Appends timestamped lines to a log file under the data folder.</summary>
    internal static class HostLog
    {
        private static readonly object s_lock = new object();

        internal static void Append(string log, string line)
        {
            try
            {
                lock (s_lock)
                {
                    string folder = SMPath.Folder("Log");
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(folder + log + ".log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + line + Environment.NewLine);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>Who changed which setting, for the audit trail.</summary>
    public static class ActivitiesLog
    {
        public static void AppendLog(string user, string module, string activity)
        {
            HostLog.Append("Activities", user + "\t" + module + "\t" + activity);
        }
    }

    public static class TimerLog
    {
        public static void Append(string name, double duration_ms)
        {
            HostLog.Append("Timer", name + "\t" + duration_ms.ToString("0.000"));
        }
    }

    public static class ExceptionLog
    {
        public static void Append(string source, string exception)
        {
            HostLog.Append("Exception", source + "\t" + exception);
        }
    }
}
