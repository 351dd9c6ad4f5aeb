using System;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 消费记录
    /// </summary>
    public class Consumption
    {
        /// <summary>
        /// 消费单号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 成本
        /// </summary>
        public float Cost { get; set; }

        /// <summary>
        /// 实付金额
        /// </summary>
        public float RealPay { get; set; }

        /// <summary>
        /// 结算时间
        /// </summary>
        public DateTime PayDate { get; set; }

        /// <summary>
        /// 清单条数
        /// </summary>
        public int Amount { get; set; }
    }
}
