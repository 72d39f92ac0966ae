namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// NX Form 초기화 클래스
    /// </summary>
    public class NXFormInitializer : INXFormInit
    {
        #region "INXFormInit Members"
        /// <summary>
        /// Handle 초기화
        /// </summary>
        /// <param name="handle">NX Handle</param>
        public void Initialize(IAppHandle handle)
        {
            // Stores the handle in the static NXFormBase field, so all forms share it.
            NXFormBase.InitNXForm(handle);
        }
        #endregion
    }
}
