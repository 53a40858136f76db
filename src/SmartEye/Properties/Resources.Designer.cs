// Strongly typed access to Properties/Resources.resx (the icons are blank placeholder images).
using System.Drawing;
using System.Resources;

namespace SmartEye.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SmartEye.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap error_32
        {
            get { return (Bitmap)ResourceManager.GetObject("error_32"); }
        }

        internal static Bitmap crop_32
        {
            get { return (Bitmap)ResourceManager.GetObject("crop_32"); }
        }

        internal static Bitmap take_photo_icon_32
        {
            get { return (Bitmap)ResourceManager.GetObject("take_photo_icon_32"); }
        }

        internal static Bitmap cog_24
        {
            get { return (Bitmap)ResourceManager.GetObject("cog_24"); }
        }

        internal static Bitmap save_32
        {
            get { return (Bitmap)ResourceManager.GetObject("save_32"); }
        }

        internal static Bitmap history_32
        {
            get { return (Bitmap)ResourceManager.GetObject("history_32"); }
        }

        internal static Bitmap Help2_30px
        {
            get { return (Bitmap)ResourceManager.GetObject("Help2_30px"); }
        }

        internal static Bitmap search32
        {
            get { return (Bitmap)ResourceManager.GetObject("search32"); }
        }

        internal static Bitmap cloud_gray
        {
            get { return (Bitmap)ResourceManager.GetObject("cloud_gray"); }
        }

        internal static Bitmap cloud_green
        {
            get { return (Bitmap)ResourceManager.GetObject("cloud_green"); }
        }

        internal static Bitmap cloud_red
        {
            get { return (Bitmap)ResourceManager.GetObject("cloud_red"); }
        }
    }
}
