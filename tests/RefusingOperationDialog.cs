/*
 * A test subclass of OperationDialogBase whose Initialize records the info string it receives and
 * always refuses it.
 */
namespace IXRANEX.NX.Dialog.Tests
{
    /// <summary>
    /// 초기화를 거절하는 시험용 OperationDialogBase
    /// </summary>
    public class RefusingOperationDialog : OperationDialogBase
    {
        public string m_strInitInfo;

        protected override bool Initialize(string strInitInfo)
        {
            m_strInitInfo = strInitInfo;
            return false;
        }
    }
}
