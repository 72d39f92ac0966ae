namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// 대화 상자를 사용하는 응용 프로그램의 Handle. 응용 프로그램이 구현하여 넘겨줍니다.
    /// </summary>
    public interface IAppHandle
    {
    }
}
