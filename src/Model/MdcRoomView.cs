namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 药品信息
    /// </summary>
    public class MdcRoomView
    {
        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 通用名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 批准文号
        /// </summary>
        public string LicenseTitle { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards { get; set; }

        /// <summary>
        /// 生产厂商
        /// </summary>
        public string ProductionFactory { get; set; }
    }
}
