namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 中药采购计划
    /// </summary>
    public class InterChsPlanView : MdcChsRoomView
    {
        /// <summary>
        /// 中药ID，与 ID 是同一个中药
        /// </summary>
        public string ChsMdcID
        {
            get { return ID; }
            set { ID = value; }
        }
    }
}
