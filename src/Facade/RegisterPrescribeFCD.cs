using System;
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 处方登记
    /// </summary>
    public class RegisterPrescribeFCD
    {
        /// <summary>
        /// 消费单是否已有处方登记
        /// </summary>
        public bool IsExistRegisterPrescribe(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 取得处方登记，没有时返回 null
        /// </summary>
        public RegisterPrescribe GetRegisterPrescribe(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增处方登记
        /// </summary>
        public void Insert(RegisterPrescribe registerPrescribe)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 修改处方登记
        /// </summary>
        public void Update(RegisterPrescribe registerPrescribe)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 删除处方登记
        /// </summary>
        public void Delete(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 消费单的西药清单
        /// </summary>
        public DataTable GetRetailBatch(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 消费单的中药清单
        /// </summary>
        public DataTable GetRetailChsBatch(string id)
        {
            throw new NotImplementedException();
        }
    }
}
