namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 会员消费
    /// </summary>
    public class MemberConsumption
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdentityCard { get; set; }

        /// <summary>
        /// 消费金额，大于0为会员消费
        /// </summary>
        public float Consumption { get; set; }
    }
}
