/*
 * Holds user-scoped settings through ApplicationSettingsBase in one shared synchronized instance;
 * RegisteredExit reads False until a value is stored and saved.
 */
using System.Configuration;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Properties
{
    /// <summary>
    /// 用户设置，保存在用户配置文件中
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so property reads and writes from different threads are
        /// serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// 默认设置
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 处方登记保存后是否关闭
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RegisteredExit
        {
            // The indexer key must equal the property name, and the stored object is unboxed to
            // bool.
            get { return (bool)this["RegisteredExit"]; }
            set { this["RegisteredExit"] = value; }
        }
    }
}
