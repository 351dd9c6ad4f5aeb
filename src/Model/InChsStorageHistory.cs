using System;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药入库历史
    /// </summary>
    public class InChsStorageHistory
    {
        /// <summary>
        /// 入库单号
        /// </summary>
        public string InStorageID { get; set; }

        /// <summary>
        /// 中药ID
        /// </summary>
        public string ChsMdcID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string ChsCode { get; set; }

        /// <summary>
        /// 入库数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 进价
        /// </summary>
        public float Price { get; set; }

        /// <summary>
        /// 入库日
        /// </summary>
        public DateTime InDate { get; set; }

        /// <summary>
        /// 批次入库时间
        /// </summary>
        public DateTime InStorageDate { get; set; }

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
        /// 供应厂商代码
        /// </summary>
        public string SupplyFactoryCode { get; set; }

        /// <summary>
        /// 经手人
        /// </summary>
        public string Worker { get; set; }
    }
}
