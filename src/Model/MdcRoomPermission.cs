namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 药房权限
    /// </summary>
    public class MdcRoomPermission
    {
        /// <summary>
        /// 是否可查看进价
        /// </summary>
        public bool ViewInPrice { get; set; }

        /// <summary>
        /// 是否可查看售价
        /// </summary>
        public bool ViewOutPrice { get; set; }
    }
}
