using System.Windows.Forms;

namespace IXRANEX.NX.Dialog.Tests
{
    /// <summary>
    /// 문자열 생성자만 있는, NXFormBase가 아닌 시험용 폼
    /// </summary>
    public class PlainForm : Form
    {
        public PlainForm(string strInitInfo)
        {
            Text = strInitInfo;
        }
    }
}
