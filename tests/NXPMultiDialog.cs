namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// 시험용 다중 페이지 대화 상자 (호출자가 제공하는 NXPMultiDialog)
    /// </summary>
    public class NXPMultiDialog : Tests.TestDialog
    {
    }
}
