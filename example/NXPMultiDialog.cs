using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// 여러 프로퍼티 대화 상자의 페이지를 탭으로 보여 주는 대화 상자
    /// </summary>
    public class NXPMultiDialog : NXFormBase
    {
        private TabControl m_tcPages = new TabControl();

        #region "IStdDialog Members"
        /// <summary>
        /// 페이지 정보의 Page마다 탭을 하나씩 만듭니다.
        /// </summary>
        /// <param name="strInitInfo">대화 상자마다 PageInfo로 묶인 페이지 정보</param>
        /// <returns>성공 여부</returns>
        public override bool Initialize(string strInitInfo)
        {
            XmlDocument domInit = new XmlDocument();
            domInit.LoadXml(strInitInfo);
            foreach (XmlNode xnPage in domInit.SelectNodes("//Page/@name"))
            {
                m_tcPages.TabPages.Add(xnPage.Value);
            }
            this.Size = new System.Drawing.Size(400, 250);
            m_tcPages.SetBounds(10, 10, 365, 140);
            this.Controls.Add(m_tcPages);
            BaseButtonLocation(this, m_tcPages, btOK, btApply, btCancel);
            return true;
        }
        #endregion

        /// <summary>
        /// 적용합니다.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected override bool OnApply()
        {
            return true;
        }

        /// <summary>
        /// 취소합니다.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected override bool CancelAll()
        {
            return true;
        }
    }
}
