namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// NX Form 초기화 인터페이스
    /// </summary>
    public interface INXFormInit
    {
        /// <summary>
        /// Handle 초기화
        /// </summary>
        /// <param name="handle">NX Handle</param>
        void Initialize(IAppHandle handle);
    }
}
