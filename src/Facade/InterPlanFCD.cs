using System;
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 采购计划
    /// </summary>
    public class InterPlanFCD
    {
        /// <summary>
        /// 药品供应厂商及最近进价，where 由调用者给出
        /// </summary>
        public DataTable GetSupplyMdc(string where)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 中药供应厂商及最近进价，where 由调用者给出
        /// </summary>
        public DataTable GetSupplyMdcChs(string where)
        {
            throw new NotImplementedException();
        }
    }
}
