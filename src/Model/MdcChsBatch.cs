using System;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药批次
    /// </summary>
    public class MdcChsBatch
    {
        /// <summary>
        /// 中药ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 入库数量
        /// </summary>
        public int InCount { get; set; }

        /// <summary>
        /// 进价
        /// </summary>
        public float InPrice { get; set; }

        /// <summary>
        /// 售价
        /// </summary>
        public float OutPrice { get; set; }

        /// <summary>
        /// 供应厂商代码
        /// </summary>
        public string SupplyFactoryCode { get; set; }

        /// <summary>
        /// 价格代码
        /// </summary>
        public string PriceCode { get; set; }
    }
}
