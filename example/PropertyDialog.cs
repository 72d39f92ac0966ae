using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog.Example
{
    /// <summary>
    /// 페이지 정보에 나열된 페이지를 보여 주는 프로퍼티 대화 상자
    /// </summary>
    public class PropertyDialog : NXFormBase
    {
        private TextBox m_txtPages = new TextBox();

        #region "IStdDialog Members"
        /// <summary>
        /// 페이지 정보의 Page 이름을 한 줄씩 보여 줍니다.
        /// </summary>
        /// <param name="strInitInfo">페이지 정보</param>
        /// <returns>성공 여부</returns>
        public override bool Initialize(string strInitInfo)
        {
            XmlDocument domInit = new XmlDocument();
            domInit.LoadXml(strInitInfo);
            foreach (XmlNode xnPage in domInit.SelectNodes("//Page/@name"))
            {
                m_txtPages.AppendText(xnPage.Value + "\r\n");
            }
            this.Size = new System.Drawing.Size(300, 200);
            m_txtPages.Multiline = true;
            m_txtPages.SetBounds(10, 10, 265, 90);
            this.Controls.Add(m_txtPages);
            BaseButtonLocationNoTab(this, btOK, btApply, btCancel);
            return true;
        }
        #endregion

        /// <summary>
        /// 보여 주는 내용을 Result에 넣습니다.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected override bool OnApply()
        {
            Result.LoadXml("<Result />");
            Result.DocumentElement.InnerText = m_txtPages.Text;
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
