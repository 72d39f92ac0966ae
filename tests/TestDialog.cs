/*
 * A test double of NXFormBase. Initialize stores the info string and accepts it, while OnApply and
 * CancelAll count their calls and return the results a test has set. Those results default to
 * false.
 */
namespace IXRANEX.NX.Dialog.Tests
{
    /// <summary>
    /// 받은 초기화 정보와 버튼 처리 호출을 기록하는 시험용 대화 상자
    /// </summary>
    public class TestDialog : NXFormBase
    {
        public string m_strInitInfo;
        public bool m_bApplyResult;
        public bool m_bCancelResult;
        public int m_nApplyCount;
        public int m_nCancelCount;

        public override bool Initialize(string strInitInfo)
        {
            m_strInitInfo = strInitInfo;
            return true;
        }

        protected override bool OnApply()
        {
            m_nApplyCount++;
            return m_bApplyResult;
        }

        protected override bool CancelAll()
        {
            m_nCancelCount++;
            return m_bCancelResult;
        }
    }
}
