using System;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 基础信息维护
    /// </summary>
    public partial class BaseInfoFrm : Form
    {
        /// <param name="isMdc">true 西药，false 中药</param>
        /// <param name="kind">基础信息类别，如"单位"</param>
        public BaseInfoFrm(bool isMdc, string kind)
        {
            throw new NotImplementedException();
        }
    }
}
