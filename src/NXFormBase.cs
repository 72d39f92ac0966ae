using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// NXForm 기본클래스
    /// </summary>
    public class NXFormBase : Form, IStdDialog
    {
        /// <summary>
        /// APP HANDLE
        /// </summary>
        private static IAppHandle m_app = null;

        /// <summary>
        /// Replaced by a new empty document in every constructor, so each dialog instance starts
        /// with its own empty Result.
        /// </summary>
        private XmlDocument m_domResult = null;
        /// <summary>
        /// Apply 버튼 상태
        /// </summary>
        private static int m_nOnapply;


        /// <summary>
        /// Button 상태
        /// </summary>
        private bool m_bButtonEnabled;
        private bool m_bUseApplyBtn;

        /// <summary>
        /// 피킹 상태
        /// </summary>
        private static bool m_bPicking;

        /// <summary>
        /// Apply 버튼 상태 
        /// 1 : Apply 클릭
        /// -1 : Cancel 클릭
        /// 0 : OK 클릭
        /// </summary>
        public static int ApplyState
        {
            // Static, so all NXFormBase dialogs share one value and the last button pressed on any
            // of them wins.
            get { return NXFormBase.m_nOnapply; }
            set { NXFormBase.m_nOnapply = value; }
        }
      
        #region "IStdDialog Members"

        /// <summary>
        /// 대화 상자의 결과 정보
        /// </summary>
        public XmlDocument Result
        {
            get { return m_domResult; }
            set { m_domResult = value; }
        }
        #endregion
        #region "Buttons"
        /// <summary>
        /// NX Handle
        /// </summary>
        public static IAppHandle AppHandle
        {
            get { return m_app; }
            set { m_app = value; }
        }


        /// <summary>
        /// Geometry 속성에 대한 XML Map (Element Name, 속성 Node)
        /// </summary>
        public static Dictionary<string, XmlNode> GeometryParams
        {
            // Static and shared by all dialogs; null until some caller assigns a map.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// NX Handle 초기화
        /// </summary>
        /// <param name="handleApp">NX Handle</param>
        public static void InitNXForm(IAppHandle handleApp)
        {
            // One handle serves every form; a later call replaces it for all existing and future
            // dialogs.
            NXFormBase.m_app = handleApp;
        }


        /// <summary>
        /// 생성자
        /// </summary>
        public NXFormBase()
        {
            //
            // Windows Form Designer supports the designer.
            //
            InitializeComponent();


            this.m_domResult = new XmlDocument();
            // Starts from the designer's enabled state of OK, then tracks the last value passed to
            // EnableButton.
            this.m_bButtonEnabled = this.btOK.Enabled;

            System.Diagnostics.Trace.WriteLine("NXFormBase() finished.");
            // The Apply button is in use by default; SetUseApplyBtn(false) turns it off.
            this.m_bUseApplyBtn = true;
        }

        #region "Event on buttons"
        /// <summary>
        /// OK 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender">버튼 객체</param>
        /// <param name="e">이벤트 인수</param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // ApplyState is set before OnApply runs, so an override can tell OK (0) from Apply
            // (1).
            NXFormBase.m_nOnapply = 0;

            // Close is called only when OnApply reports success, so a failed apply keeps the
            // dialog and its input open, also when shown modally: the button sets no DialogResult.
            if (this.OnApply())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Apply 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender">버튼 객체</param>
        /// <param name="e">이벤트 인수</param>
        private void btApply_Click(object sender, EventArgs e)
        {
            // Apply never calls Close and ignores the OnApply result, so the dialog stays open
            // either way.
            NXFormBase.m_nOnapply = 1;
            this.OnApply();
        }

        /// <summary>
        /// Cancel 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender">버튼 객체</param>
        /// <param name="e">이벤트 인수</param>
        private void btCancle_Click(object sender, EventArgs e)
        {
            NXFormBase.m_nOnapply = -1;
            // Close is called only when CancelAll returns true.
            if (this.CancelAll())
            {
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// 사용자가 OK 버튼 이나 Apply 버튼을 누를 때 작동하는 루틴.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected virtual bool OnApply()
        {
            // The default reports failure, so OK calls Close only in a subclass that overrides
            // this and returns true.
            return false;
        }

        /// <summary>
        /// 사용자가 Cancel 버튼을 누를 때 작동하는 루틴.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected virtual bool CancelAll()
        {
            // The default reports failure, so Cancel calls Close only when a subclass overrides
            // this.
            return false;
        }


        #region "IStdDialog Members"
        /// <summary>
        /// 초기화.
        /// </summary>
        /// <param name="strInitInfo">초기화에 필요한 정보</param>
        /// <returns>성공 여부</returns>
        public virtual bool Initialize(string strInitInfo)
        {
            // PropertyDlgFactory returns null for a dialog whose Initialize returns false, so a
            // subclass must override this and return true to be produced.
            return false;
        }
        #endregion

        #region "Buttons method"
        /// <summary>
        /// UI의 속성을 수정할 수 없도록 한다.
        /// </summary>
        /// <param name="bReadOnly">읽기 전용 여부</param>
        /// <returns>성공 여부</returns>
        public virtual bool SetReadOnly(bool bReadOnly)
        {
            // Cancel stays enabled so a read-only dialog can still be dismissed.
            this.btOK.Enabled = !bReadOnly;
            this.btApply.Enabled = !bReadOnly;

            return true;
        }

        /// <summary>
        /// 각 Button의 위치 조절
        /// </summary>
        /// <param name="form">자신의 Form</param>
        /// <param name="TC">Tab Control</param>
        /// <param name="btnOK">OK Button</param>
        /// <param name="btnApp">Apply Button</param>
        /// <param name="btnCancel">Cancel Button</param>
        public void BaseButtonLocation(Form form, TabControl TC, Button btnOK, Button btnApp, Button btnCancel)
        {
            // Button centres sit at 1/6, 1/2 and 5/6 of the form width, shifted by +20, +10 and 0.
            // With a width of 600 and 80-wide buttons, x is 80, 270 and 460, and y is 70 above the
            // outer height.
            btnOK.Location = new Point(form.Size.Width / 6 - btnOK.Size.Width / 2
                                      + 20, form.Size.Height - 70);
            btnApp.Location = new Point(form.Size.Width / 2 - btnApp.Size.Width / 2
                                      + 20 - 10, form.Size.Height - 70);
            btnCancel.Location = new Point(form.Size.Width * 5 / 6 - btnCancel.Size.Width / 2
                                      + 20 - 20, form.Size.Height - 70);
        }

        /// <summary>
        /// 기본 Button의 위치 조절(Tab Control이 없는 경우)
        /// </summary>
        /// <param name="form">자신의 Form</param>
        /// <param name="btnOK">OK Button</param>
        /// <param name="btnApp">Apply Button</param>
        /// <param name="btnCancel">Cancel Button</param>
        public void BaseButtonLocationNoTab(Form form, Button btnOK, Button btnApp, Button btnCancel)
        {
            // Same thirds with no shift and 57 from the bottom. With a width of 600 and 80-wide
            // buttons, x is 60, 260 and 460.
            btnOK.Location = new Point(form.Size.Width / 6 - btnOK.Size.Width / 2, form.Size.Height - 57);
            btnApp.Location = new Point(form.Size.Width * 3 / 6 - btnApp.Size.Width / 2, form.Size.Height - 57);
            btnCancel.Location = new Point(form.Size.Width * 5 / 6 - btnCancel.Size.Width / 2, form.Size.Height - 57);
        }

        /// <summary>
        /// Button들을 잠근다.
        /// </summary>
        /// <param name="bLock">Button들을 잠글지 여부</param>
        public virtual void LockButtons(bool bLock)
        {
            // Unlike SetReadOnly and EnableButton, this also disables Cancel, so the user has no
            // button left to leave the dialog.
            this.btOK.Enabled = this.btApply.Enabled = this.btCancel.Enabled = !bLock;
        }
        #endregion 

        /// <summary>
        /// Document Interface
        /// </summary>
        public object Document { get; set; }

        /// <summary>
        /// 피킹 중인지 상태 표시
        /// </summary>
        public static bool IsPicking
        {
            // Static, so picking started from one dialog is visible to every dialog.
            get { return NXFormBase.m_bPicking; }
            set { NXFormBase.m_bPicking = value; }
        }

        /// <summary>
        /// Button 활성, 비활성 제어
        /// </summary>
        /// <param name="bEnabled"></param>
        public void EnableButton( bool bEnabled )
        {
            // Cancel is never touched here.
            this.btOK.Enabled = bEnabled;
            // While Apply is turned off, it stays disabled even when OK is enabled.
            if( this.m_bUseApplyBtn )
            {
                btApply.Enabled = bEnabled;
            }
            else
            {
                btApply.Enabled = false;
            }
            this.m_bButtonEnabled = bEnabled;
        }

        /// <summary>
        /// Apply Button 사용 여부를 설정
        /// </summary>
        /// <param name="bUse"></param>
        public void SetUseApplyBtn(bool bUse)
        {
            // Takes effect only at the next EnableButton call; btApply.Enabled is not changed
            // here.
            this.m_bUseApplyBtn = bUse;
        }

        /// <summary>
        /// Apply를 클릭한 것 과 같은 효과 (OK를 클릭하면 창이 닫히기때문에)
        /// </summary>
        public void RasieApplyButtonClick()
        {
            // Apply 버튼을 클릭한 것 과 같은 효과를 법니다.
            btApply_Click(null, null);
        }

       

        /// <summary>
        /// 사용된 모든 자원을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 자원을 삭제해야 하면 true이고 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NXFormBase));
            this.btOK = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btApply
            // 
            resources.ApplyResources(this.btApply, "btApply");
            this.btApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btApply.Name = "btApply";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancle_Click);
            // 
            // NXFormBase
            // 
            this.AcceptButton = this.btOK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ControlBox = false;
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NXFormBase";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion 

        /// <summary>
        /// Public so that subclasses and callers of BaseButtonLocation can move or toggle them.
        /// </summary>
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btApply;
        public System.Windows.Forms.Button btCancel;
       
    }
}
