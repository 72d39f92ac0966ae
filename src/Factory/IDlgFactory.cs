using System.Windows.Forms;

namespace IXRANEX.NX.Dialog.Factory
{
    /// <summary>
    /// 대화 상자 Factory 인터페이스
    /// </summary>
    public interface IDlgFactory
    {
        /// <summary>
        /// 대화 상자 객체를 입력 받아 해당 대화 상자를 생성합니다.
        /// </summary>
        /// <param name="strType">프로퍼티 Class</param>
        /// <param name="formOwner">공유 폼</param>
        /// <returns>결과 대화 상자.</returns>
        Form GetObject(string strType, Form formOwner);
    }
}
