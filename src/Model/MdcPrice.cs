namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 药品价格
    /// </summary>
    public class MdcPrice
    {
        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 价格代码
        /// </summary>
        public string PriceCode { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public float PriceValue { get; set; }
    }
}
