/*
 * Lazily creates one ResourceManager over the assembly's embedded Properties.Resources set and
 * exposes two button bitmaps through it, each looked up under the current UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Properties
{
    /// <summary>
    /// 图片资源
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// 资源管理器
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    // The base name must match the embedded resource name exactly; otherwise
                    // GetObject throws MissingManifestResourceException.
                    resourceManager = new ResourceManager("CalmeVik.GBMMS.Windows.BaseCommon.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// 退出按钮图片
        /// </summary>
        internal static Bitmap back
        {
            // GetObject returns null for a missing name, and the cast then yields a null Bitmap
            // rather than throwing.
            get { return (Bitmap)ResourceManager.GetObject("back", CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// 退药按钮图片
        /// </summary>
        internal static Bitmap returnMdc
        {
            get { return (Bitmap)ResourceManager.GetObject("returnMdc", CultureInfo.CurrentUICulture); }
        }
    }
}
