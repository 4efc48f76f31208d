// The module's resource class, which the designer parts use (Properties.Resources.back, Zoom_In_3_32,
// Template_not_selected). The art was not in the first commit: each image is a blank placeholder.
using System.Drawing;

namespace BRITETO.Properties
{
    internal static class Resources
    {
        internal static Bitmap back { get { return new Bitmap(16, 16); } }

        internal static Bitmap Zoom_In_3_32 { get { return new Bitmap(32, 32); } }

        internal static Bitmap Template_not_selected { get { return new Bitmap(117, 92); } }
    }
}
