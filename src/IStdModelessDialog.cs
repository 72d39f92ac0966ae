namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// 모델리스 대화 상자 인터페이스
    /// </summary>
    public interface IStdModelessDialog
    {
        /// <summary>
        /// 대화 상자 식별자
        /// </summary>
        int ID { get; set; }
    }
}
