/*
 * Acts as a host application for the dialog library. It hands an application handle to the NX form
 * base first, then builds a factory over the program's own folder and prints whether two property
 * classes map to dialogs. It then shows a single dialog and a tab dialog built from two classes,
 * one after the other.
 */
using System;
using System.Windows.Forms;

using IXRANEX.NX.Dialog.Factory;

namespace IXRANEX.NX.Dialog.Example
{
    /// <summary>
    /// 호스트 응용 프로그램처럼 대화 상자 Factory를 사용하는 예제
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new NXFormInitializer().Initialize(new AppHandle());

            string strDirectory = AppDomain.CurrentDomain.BaseDirectory;
            PropertyDlgFactory factory = new PropertyDlgFactory(strDirectory, strDirectory);
            Console.WriteLine("IsUseDialog(Example.Line): " + factory.IsUseDialog("Example.Line"));
            Console.WriteLine("IsUseDialog(Example.Point): " + factory.IsUseDialog("Example.Point"));

            Run(factory.GetObject("Example.Line", null));
            Run(factory.GetObjectWithMultiDialog(new MultiDialogInfo[] {
                new MultiDialogInfo { TypeFullName = "Example.Line" },
                new MultiDialogInfo { TypeFullName = "Example.Circle" } }, null));
        }

        /// <summary>
        /// 대화 상자를 모델리스로 띄우고, 닫히면 ApplyState와 Result를 출력합니다.
        /// </summary>
        /// <param name="dialog">대화 상자</param>
        private static void Run(Form dialog)
        {
            // Application.Run blocks until this dialog closes, so the next line prints the static
            // apply state and the result that the dialog's buttons left behind.
            Application.Run(dialog);
            Console.WriteLine("ApplyState: " + NXFormBase.ApplyState + ", Result: " + ((IStdDialog)dialog).Result.OuterXml);
        }
    }
}
