namespace IXRANEX.NX.Dialog.Factory
{
    /// <summary>
    /// NXPMultiDialog에 넣을 대화 상자 정보
    /// </summary>
    public class MultiDialogInfo
    {
        /// <summary>
        /// 프로퍼티 Class 이름
        /// </summary>
        public string TypeFullName { get; set; }
    }
}
