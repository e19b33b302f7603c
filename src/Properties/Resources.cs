/*
 * Gives typed access to bitmaps embedded in the assembly. Each property asks one shared
 * ResourceManager for the object stored under its own name and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Mayoreo.Properties
{
    /// <summary>
    /// The program's images, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The manager is created on first use and kept in the static field. The base name must
            // match the embedded resource name, or each lookup throws
            // MissingManifestResourceException.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Mayoreo.Properties.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>
        /// If the name is missing from the resources, GetObject gives null and so does the
        /// property. An object of another type makes the cast throw.
        /// </summary>
        internal static Bitmap accept { get { return (Bitmap)ResourceManager.GetObject("accept"); } }

        internal static Bitmap cancel { get { return (Bitmap)ResourceManager.GetObject("cancel"); } }

        internal static Bitmap key { get { return (Bitmap)ResourceManager.GetObject("key"); } }

        internal static Bitmap loading_gif_animation1 { get { return (Bitmap)ResourceManager.GetObject("loading_gif_animation1"); } }

        internal static Bitmap page_white { get { return (Bitmap)ResourceManager.GetObject("page_white"); } }

        internal static Bitmap user_edit1 { get { return (Bitmap)ResourceManager.GetObject("user_edit1"); } }

        internal static Bitmap _1 { get { return (Bitmap)ResourceManager.GetObject("_1"); } }

        internal static Bitmap Document_Blank_icon__2_ { get { return (Bitmap)ResourceManager.GetObject("Document_Blank_icon__2_"); } }

        internal static Bitmap My_Documents_icon { get { return (Bitmap)ResourceManager.GetObject("My_Documents_icon"); } }

        internal static Bitmap user_add1 { get { return (Bitmap)ResourceManager.GetObject("user_add1"); } }
    }
}
