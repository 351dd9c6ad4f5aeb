namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药信息
    /// </summary>
    public class MdcChsRoomView
    {
        /// <summary>
        /// 中药ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        public string ProductionArea { get; set; }
    }
}
