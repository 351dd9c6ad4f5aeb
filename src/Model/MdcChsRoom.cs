namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药
    /// </summary>
    public class MdcChsRoom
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
        /// 拼音码
        /// </summary>
        public string ChsCode { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards { get; set; }

        /// <summary>
        /// 分类代码
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// 单位代码
        /// </summary>
        public string UnitCode { get; set; }

        /// <summary>
        /// 产地代码
        /// </summary>
        public string ProductionAreaCode { get; set; }

        /// <summary>
        /// 是否积分
        /// </summary>
        public bool IsFraction { get; set; }

        /// <summary>
        /// 是否打折
        /// </summary>
        public bool IsDiscount { get; set; }

        /// <summary>
        /// 是否停售
        /// </summary>
        public bool IsUnSell { get; set; }

        /// <summary>
        /// 积分基数
        /// </summary>
        public float FractionBase { get; set; }

        /// <summary>
        /// 打折
        /// </summary>
        public int Discount { get; set; }
    }
}
