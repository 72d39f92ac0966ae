using System.Windows.Forms;

namespace IXRANEX.NX.Dialog.Tests
{
    /// <summary>
    /// 문자열 생성자로 만들어지는 NXFormBase가 아닌 시험용 폼
    /// </summary>
    public class PlainForm : Form
    {
        public PlainForm() { }

        public PlainForm(string strInitInfo)
        {
            Text = strInitInfo;
        }
    }
}
