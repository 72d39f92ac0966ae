/*
 * These tests check the property dialog factory against the dialog info files in a DialogInfo
 * folder under the test binaries. They cover which classes are mapped, and how the info string
 * reaches NXFormBase dialogs (through Initialize) and other forms (through a string constructor).
 * They also check when null comes back, and how the multi-dialog wraps each child's page info.
 * Parallel test runs are off for the whole assembly, because tests in several classes read and
 * write static NXFormBase state.
 */
using System;
using System.IO;
using System.Windows.Forms;

using IXRANEX.NX.Dialog.Factory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXRANEX.NX.Dialog.Tests
{
    public class FactoryTests
    {
        /// <summary>
        /// 대화 상자 정보는 프로세스에서 한 번만 읽으므로 모든 시험이 같은 폴더를 씁니다.
        /// </summary>
        private static PropertyDlgFactory NewFactory()
        {
            string strDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DialogInfo");
            return new PropertyDlgFactory(strDirectory, strDirectory);
        }

        [Fact]
        public void ReadsEveryDialogInfoFileOfTheFolder()
        {
            PropertyDlgFactory factory = NewFactory();
            Assert.True(factory.IsUseDialog("Test.Line"));
            Assert.True(factory.IsUseDialog("Test.Text"));
            // A class that no info file names is reported as unused, not as an error.
            Assert.False(factory.IsUseDialog("Test.Unknown"));
        }

        [Fact]
        public void GetObjectInitializesNXFormBaseWithItsElementFromTheFirstFile()
        {
            IDlgFactory factory = NewFactory();
            using (TestDialog dialog = (TestDialog)factory.GetObject("Test.Line", null))
            {
                // Test.Line's element is a PageInfo with pages A and B, and TestDialog records
                // exactly the string it was initialized with. So this compares the serialized XML
                // text, including the self-closing Page form.
                Assert.Equal("<PageInfo><Page name=\"A\" /><Page name=\"B\" /></PageInfo>", dialog.m_strInitInfo);
            }
        }

        [Fact]
        public void GetObjectBuildsOtherFormThroughItsStringConstructor()
        {
            using (Form form = NewFactory().GetObject("Test.Text", null))
            {
                // PlainForm does not derive from NXFormBase, so the info string goes through its
                // string constructor and ends up in Text.
                Assert.IsType<PlainForm>(form);
                Assert.Equal("<PageInfo><Page name=\"C\" /></PageInfo>", form.Text);
            }
        }

        [Fact]
        public void GetObjectGivesNullForUnmappedClassOrRefusedInitialize()
        {
            PropertyDlgFactory factory = NewFactory();
            Assert.Null(factory.GetObject("Test.Unknown", null));
            // Null also comes back for a mapped class whose dialog refuses Initialize, so callers
            // get no half-initialized form.
            Assert.Null(factory.GetObject("Test.Refused", null));
        }

        [Fact]
        public void GetObjectWithMultiDialogWrapsEachChildsPages()
        {
            MultiDialogInfo[] arInfo = {
                new MultiDialogInfo { TypeFullName = "Test.Line" },
                new MultiDialogInfo { TypeFullName = "Test.Text" } };
            using (NXPMultiDialog dialog = (NXPMultiDialog)NewFactory().GetObjectWithMultiDialog(arInfo, null))
            {
                // Worked case: the array order Line then Text gives an outer PageInfo holding
                // Line's PageInfo (A, B) followed by Text's PageInfo (C). The test NXPMultiDialog
                // derives from TestDialog, so it records this wrapped string.
                Assert.Equal("<PageInfo><PageInfo><Page name=\"A\" /><Page name=\"B\" /></PageInfo>"
                    + "<PageInfo><Page name=\"C\" /></PageInfo></PageInfo>", dialog.m_strInitInfo);
            }
        }

        [Fact]
        public void GetObjectWithMultiDialogGivesNullForUnmappedClass()
        {
            MultiDialogInfo[] arInfo = { new MultiDialogInfo { TypeFullName = "Test.Unknown" } };
            // A single unmapped entry is enough to make the whole multi-dialog request return
            // null.
            Assert.Null(NewFactory().GetObjectWithMultiDialog(arInfo, null));
        }
    }
}
