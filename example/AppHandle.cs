// 예제용 대역: 대화 상자를 사용하는 응용 프로그램(호스트)의 Handle을 대신합니다.
namespace IXRANEX.NX.Dialog.Example
{
    /// <summary>
    /// 호스트 응용 프로그램 Handle의 대역
    /// </summary>
    public class AppHandle : IAppHandle
    {
    }
}
