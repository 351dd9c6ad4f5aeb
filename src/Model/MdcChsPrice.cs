namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药价格
    /// </summary>
    public class MdcChsPrice
    {
        /// <summary>
        /// 中药ID
        /// </summary>
        public string ChsMdcID { get; set; }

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
