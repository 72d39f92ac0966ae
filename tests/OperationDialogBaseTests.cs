/*
 * These tests check that OperationDialogBase serves both dialog interfaces. A call to Initialize
 * through IStdDialog must reach a subclass's protected override. ID and Document must keep what
 * was set. The form must open at a fixed client size. NXFormInitializer must store the host handle
 * in the static NXFormBase.AppHandle.
 */
using Xunit;

namespace IXRANEX.NX.Dialog.Tests
{
    public class OperationDialogBaseTests
    {
        [Fact]
        public void InitializeThroughIStdDialogReachesTheOverride()
        {
            using (OperationDialogBase dialog = new OperationDialogBase())
            using (RefusingOperationDialog refusing = new RefusingOperationDialog())
            {
                Assert.True(((IStdDialog)dialog).Initialize("<PageInfo />"));
                Assert.False(((IStdDialog)refusing).Initialize("<PageInfo />"));
                Assert.Equal("<PageInfo />", refusing.m_strInitInfo);
                // No Result exists until something creates one.
                Assert.Null(((IStdDialog)dialog).Result);
            }
        }

        [Fact]
        public void HoldsIDAndDocumentThroughItsInterfaces()
        {
            using (OperationDialogBase dialog = new OperationDialogBase())
            {
                object document = new object();
                ((IStdModelessDialog)dialog).ID = 7;
                ((IStdDialog)dialog).Document = document;
                Assert.Equal(7, ((IStdModelessDialog)dialog).ID);
                Assert.Same(document, ((IStdDialog)dialog).Document);
            }
        }

        [Fact]
        public void OpensOnScreen()
        {
            using (OperationDialogBase dialog = new OperationDialogBase())
            {
                dialog.Show();
                Assert.True(dialog.Visible);
                // The designer layout gives a 284 by 261 client area.
                Assert.Equal(new System.Drawing.Size(284, 261), dialog.ClientSize);
            }
        }

        [Fact]
        public void NXFormInitializerHandsTheHandleToEveryNXForm()
        {
            IAppHandle handle = new TestAppHandle();
            INXFormInit init = new NXFormInitializer();
            init.Initialize(handle);
            // The same handle object must be stored, not a copy. Because it is static, every
            // NXFormBase sees it.
            Assert.Same(handle, NXFormBase.AppHandle);
        }

        private class TestAppHandle : IAppHandle { }
    }
}
