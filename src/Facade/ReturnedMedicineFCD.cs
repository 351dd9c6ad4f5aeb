using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 退药
    /// </summary>
    public class ReturnedMedicineFCD
    {
        /// <summary>
        /// 消费单的销售清单
        /// </summary>
        public DataTable GetReturnMedicine(string consumptionID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 按欲退数量计算该行的金额、成本和积分
        /// </summary>
        public void ComputeRow(DataGridViewRow row)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 消费单的会员消费，不是会员消费时 Consumption 为0
        /// </summary>
        public MemberConsumption GetMemberConsumption(string consumptionID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 按身份证号取得会员卡
        /// </summary>
        public DataTable GetMemberCardByIdentity(string identity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 保存退药记录
        /// </summary>
        public void SaveReturnedMedicine(DataGridViewRow row, string reason)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 退药入库
        /// </summary>
        public void ReturnMdcRoom(string barCode, int count)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 更新销售清单的剩余数量
        /// </summary>
        public void UpdateRetail(string barCode, string consumptionID, int count)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 消费记录扣除退药
        /// </summary>
        public void ReturnConsumption(Consumption consumption)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 结算扣除退款
        /// </summary>
        public void ReturnPay(string consumptionID, float realPay)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 更新会员卡的现金和积分
        /// </summary>
        public void UpdateMemberCard(string id, string identityCard, float cash, float fraction)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 会员消费扣除退药的积分和金额
        /// </summary>
        public void ReturnMemberConsumption(string consumptionID, float fraction, float pay)
        {
            throw new NotImplementedException();
        }
    }
}
