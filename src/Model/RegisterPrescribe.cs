using System;

namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 处方登记
    /// </summary>
    public class RegisterPrescribe
    {
        /// <summary>
        /// 消费单号
        /// </summary>
        public string ConsumptionID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 性别，女为true
        /// </summary>
        public bool Sex { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public int Age { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// 住址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 登记地址
        /// </summary>
        public string RegAddress { get; set; }

        /// <summary>
        /// 处方日期
        /// </summary>
        public DateTime RegDate { get; set; }

        /// <summary>
        /// 登记类型
        /// </summary>
        public string RegPartType { get; set; }

        /// <summary>
        /// 病症
        /// </summary>
        public string Illness { get; set; }

        /// <summary>
        /// 医生
        /// </summary>
        public string Doctor { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        public string Checker { get; set; }

        /// <summary>
        /// 调配人
        /// </summary>
        public string Taker { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
    }
}
