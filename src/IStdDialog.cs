using System.Xml;

namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// 표준 대화 상자 인터페이스
    /// </summary>
    public interface IStdDialog
    {
        /// <summary>
        /// 초기화.
        /// </summary>
        /// <param name="strInitInfo">초기화에 필요한 정보</param>
        /// <returns>성공 여부</returns>
        bool Initialize(string strInitInfo);

        /// <summary>
        /// 대화 상자의 결과 정보
        /// </summary>
        XmlDocument Result { get; }

        /// <summary>
        /// Document Interface
        /// </summary>
        object Document { get; set; }
    }
}
