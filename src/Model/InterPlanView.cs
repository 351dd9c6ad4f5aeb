namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 药品采购计划
    /// </summary>
    public class InterPlanView : MdcRoomView
    {
    }
}
