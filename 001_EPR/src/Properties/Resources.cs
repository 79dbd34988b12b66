/*
 * Supplies the GUI's images as static properties. Each read creates a new square Bitmap through
 * blank, with a side length set per property: 16 pixels for most, 32 for information2_32x32, and
 * 48 for create_delta_report1, create_report_definition1 and packepr. Nothing is cached, so two
 * reads of the same property give two distinct objects.
 */
namespace EPR.Properties {
    using System.Drawing;

    /// <summary>
    /// The images of the GUI as blank placeholders (the original image files are not part of the code).
    /// </summary>
    internal class Resources {

        /// <summary>
        /// The one size is used as both width and height, so every image is square; blank(48) gives
        /// a 48×48 bitmap. The caller owns the returned Bitmap and its GDI+ handle.
        /// </summary>
        private static Bitmap blank(int size) {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Each access builds a new bitmap, so assigning ClearFilter to two controls gives them
        /// separate objects rather than one shared image.
        /// </summary>
        internal static Bitmap ClearFilter { get { return blank(16); } }

        internal static Bitmap SysManagericon { get { return blank(16); } }

        internal static Bitmap TechManager { get { return blank(16); } }

        internal static Bitmap Yes { get { return blank(16); } }

        internal static Bitmap bullet_square_glass_green { get { return blank(16); } }

        internal static Bitmap bullet_square_glass_grey { get { return blank(16); } }

        internal static Bitmap bullet_square_glass_yellow { get { return blank(16); } }

        internal static Bitmap calendar { get { return blank(16); } }

        internal static Bitmap cancel { get { return blank(16); } }

        internal static Bitmap create_delta_report1 { get { return blank(48); } }

        internal static Bitmap create_report_definition1 { get { return blank(48); } }

        internal static Bitmap delta_report { get { return blank(16); } }

        internal static Bitmap find { get { return blank(16); } }

        internal static Bitmap floppy_disk { get { return blank(16); } }

        internal static Bitmap fnManager { get { return blank(16); } }

        internal static Bitmap folder_delete { get { return blank(16); } }

        internal static Bitmap folder_new { get { return blank(16); } }

        internal static Bitmap folder_preferences { get { return blank(16); } }

        internal static Bitmap gear_forbidden_16x16 { get { return blank(16); } }

        internal static Bitmap gear_pause_16x16 { get { return blank(16); } }

        internal static Bitmap gear_refresh_16x16 { get { return blank(16); } }

        internal static Bitmap gear_run_16x16 { get { return blank(16); } }

        internal static Bitmap gear_stop_16x16 { get { return blank(16); } }

        internal static Bitmap information2_16x16 { get { return blank(16); } }

        /// <summary>
        /// This is the only 32-pixel image; information2_16x16 above is the 16-pixel one.
        /// </summary>
        internal static Bitmap information2_32x32 { get { return blank(32); } }

        internal static Bitmap mail { get { return blank(16); } }

        internal static Bitmap packepr { get { return blank(48); } }

        internal static Bitmap report { get { return blank(16); } }

        internal static Bitmap report_day { get { return blank(16); } }

        internal static Bitmap settings2 { get { return blank(16); } }

        /// <summary>
        /// Like every property here, this allocates on each read, so a caller that reads it in a
        /// loop creates one bitmap per pass.
        /// </summary>
        internal static Bitmap store_system { get { return blank(16); } }

    }
}
