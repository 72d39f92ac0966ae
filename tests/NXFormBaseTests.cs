/*
 * These tests pin the button behavior and layout that NXFormBase gives every dialog. OK and Cancel
 * must each write the static NXFormBase.ApplyState, and must close the form only when the
 * subclass's OnApply or CancelAll returns true. Apply must never close the form, shown either
 * modelessly or modally. Further tests cover how Enable, read-only and lock settings combine on
 * the buttons, and the button positions for both layout helpers.
 */
using System.Drawing;
using System.Windows.Forms;

using Xunit;

namespace IXRANEX.NX.Dialog.Tests
{
    public class NXFormBaseTests
    {
        /// <summary>
        /// 호스트처럼 모델리스로 띄운 시험용 대화 상자
        /// </summary>
        private static TestDialog ShowDialog(bool bApplyResult, bool bCancelResult)
        {
            TestDialog dialog = new TestDialog { m_bApplyResult = bApplyResult, m_bCancelResult = bCancelResult };
            // The dialog is shown modelessly, as a host does. A modeless form is disposed when it
            // closes, so the tests read IsDisposed as "closed".
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void OkClosesOnlyWhenOnApplySucceeds()
        {
            using (TestDialog dialog = ShowDialog(false, true))
            {
                // ApplyState starts at 1 so that the later check for 0 proves the OK click wrote
                // it even though OnApply failed.
                NXFormBase.ApplyState = 1;
                dialog.btOK.PerformClick();
                Assert.Equal(0, NXFormBase.ApplyState);
                Assert.Equal(1, dialog.m_nApplyCount);
                // OnApply returned false, so OK leaves the form open. The next click succeeds and
                // closes it.
                Assert.False(dialog.IsDisposed);

                dialog.m_bApplyResult = true;
                dialog.btOK.PerformClick();
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void ApplyCallsOnApplyAndStaysOpen()
        {
            using (TestDialog dialog = ShowDialog(true, true))
            {
                dialog.btApply.PerformClick();
                Assert.Equal(1, NXFormBase.ApplyState);
                // The reset to 0 shows that RasieApplyButtonClick sets the state on its own, not
                // only through the button.
                NXFormBase.ApplyState = 0;
                dialog.RasieApplyButtonClick();
                Assert.Equal(1, NXFormBase.ApplyState);
                // Both the button click and the direct raise go through OnApply, one call each.
                Assert.Equal(2, dialog.m_nApplyCount);
                Assert.False(dialog.IsDisposed);
            }
        }

        [Fact]
        public void CancelClosesOnlyWhenCancelAllSucceeds()
        {
            using (TestDialog dialog = ShowDialog(true, false))
            {
                dialog.btCancel.PerformClick();
                Assert.Equal(-1, NXFormBase.ApplyState);
                Assert.Equal(1, dialog.m_nCancelCount);
                Assert.Equal(0, dialog.m_nApplyCount);
                Assert.False(dialog.IsDisposed);

                dialog.m_bCancelResult = true;
                dialog.btCancel.PerformClick();
                Assert.True(dialog.IsDisposed);
            }
        }

        /// <summary>
        /// 모달로 띄워 버튼을 누르고, 그래도 열려 있으면 Abort로 닫아 ShowDialog의 결과를 돌려줍니다.
        /// </summary>
        private static DialogResult ShowModalAndClick(TestDialog dialog, Button button)
        {
            // The WinForms Timer ticks on the UI thread inside the modal loop. At 100 ms it clicks
            // the button; at about 200 ms it forces Abort if the click did not already end
            // ShowDialog.
            using (Timer timer = new Timer { Interval = 100 })
            {
                int nTick = 0;
                timer.Tick += delegate
                {
                    // Only the first tick sees 0, because of the post-increment. Every later tick
                    // takes the Abort branch.
                    if (nTick++ == 0)
                    {
                        button.PerformClick();
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Abort;
                    }
                };
                timer.Start();
                // A form shown with ShowDialog is hidden, not disposed, when it closes. That lets
                // the next test reopen the same dialog three times.
                return dialog.ShowDialog();
            }
        }

        [Fact]
        public void ShownModallyApplyAndFailedOkLeaveItOpen()
        {
            using (TestDialog dialog = new TestDialog())
            {
                Assert.Equal(DialogResult.Abort, ShowModalAndClick(dialog, dialog.btApply));
                Assert.Equal(DialogResult.Abort, ShowModalAndClick(dialog, dialog.btOK));
                dialog.m_bApplyResult = true;
                Assert.Equal(DialogResult.OK, ShowModalAndClick(dialog, dialog.btOK));
                // Three calls: Apply once, the failed OK once and the successful OK once, each
                // going through OnApply.
                Assert.Equal(3, dialog.m_nApplyCount);
            }
        }

        [Fact]
        public void ButtonStateFollowsApplyUseReadOnlyAndLock()
        {
            using (NXFormBase dialog = new NXFormBase())
            {
                dialog.EnableButton(false);
                dialog.SetUseApplyBtn(false);
                // After Apply is turned off, enabling the buttons turns on OK but leaves Apply
                // disabled.
                dialog.EnableButton(true);
                Assert.True(dialog.btOK.Enabled);
                Assert.False(dialog.btApply.Enabled);

                dialog.SetUseApplyBtn(true);
                dialog.EnableButton(true);
                // Read-only disables OK and Apply but keeps Cancel usable. Only LockButtons also
                // disables Cancel.
                Assert.True(dialog.SetReadOnly(true));
                Assert.False(dialog.btOK.Enabled || dialog.btApply.Enabled);
                Assert.True(dialog.btCancel.Enabled);

                dialog.LockButtons(true);
                Assert.False(dialog.btCancel.Enabled);
            }
        }

        [Fact]
        public void BaseButtonLocationsSplitTheWidthInThirds()
        {
            using (NXFormBase dialog = new NXFormBase { Size = new Size(600, 300) })
            {
                foreach (Button button in new[] { dialog.btOK, dialog.btApply, dialog.btCancel })
                {
                    button.Width = 80;
                }
                // On a 600 by 300 form with 80-wide buttons, the tab layout puts the buttons 190
                // apart (x 80, 270, 460) at y 230. The no-tab layout spaces them 200 apart, a
                // third of the width (x 60, 260, 460), 13 pixels lower at y 243.
                dialog.BaseButtonLocation(dialog, null, dialog.btOK, dialog.btApply, dialog.btCancel);
                Assert.Equal(new Point(80, 230), dialog.btOK.Location);
                Assert.Equal(new Point(270, 230), dialog.btApply.Location);
                Assert.Equal(new Point(460, 230), dialog.btCancel.Location);

                dialog.BaseButtonLocationNoTab(dialog, dialog.btOK, dialog.btApply, dialog.btCancel);
                Assert.Equal(new Point(60, 243), dialog.btOK.Location);
                Assert.Equal(new Point(260, 243), dialog.btApply.Location);
                Assert.Equal(new Point(460, 243), dialog.btCancel.Location);
            }
        }

        [Fact]
        public void OpensWithThreeLabelledButtonsApart()
        {
            using (NXFormBase dialog = new NXFormBase())
            {
                dialog.Show();
                Assert.Equal(new[] { "OK", "Apply", "Cancel" }, new[] { dialog.btOK.Text, dialog.btApply.Text, dialog.btCancel.Text });
                Assert.True(dialog.btOK.Visible && dialog.btApply.Visible && dialog.btCancel.Visible);
                // The message shows both rectangles if Cancel falls outside the client area.
                Assert.True(dialog.ClientRectangle.Contains(dialog.btCancel.Bounds), dialog.ClientRectangle + " " + dialog.btCancel.Bounds);
                Assert.False(dialog.btOK.Bounds.IntersectsWith(dialog.btApply.Bounds));
                Assert.False(dialog.btApply.Bounds.IntersectsWith(dialog.btCancel.Bounds));
            }
        }
    }
}
