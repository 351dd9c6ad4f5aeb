using System.Drawing;

namespace CalmeVik.GBMMS.Common
{
    /// <summary>
    /// 系统颜色
    /// </summary>
    public static class GBMMSColor
    {
        /// <summary>
        /// 必填项的背景色
        /// </summary>
        public static readonly Color Info = Color.LightYellow;
    }
}
