namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 药品
    /// </summary>
    public class MdcRoom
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
        /// 拼音码
        /// </summary>
        public string ChsCode { get; set; }

        /// <summary>
        /// 批准文号
        /// </summary>
        public string LicenseTitle { get; set; }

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
        /// 剂型代码
        /// </summary>
        public string DrugFormCode { get; set; }

        /// <summary>
        /// 生产厂商代码
        /// </summary>
        public string ProductionFactoryCode { get; set; }

        /// <summary>
        /// 最小库存
        /// </summary>
        public int MinStorage { get; set; }

        /// <summary>
        /// 最大库存
        /// </summary>
        public int MaxStorage { get; set; }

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
