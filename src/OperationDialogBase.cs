using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog
{
    /// <summary>
    /// The IStdDialog members are implemented explicitly and are reachable only through the
    /// interface.
    /// </summary>
    public class OperationDialogBase : System.Windows.Forms.Form, IStdModelessDialog, IStdDialog
    {

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it.
        /// </summary>
        public System.EventHandler<CancelEventArgs> OnApply;

        #region IStdModelessDialog Members
        /// <summary>
        /// 프린터블 필드 생성 성공시, 레퍼런스 셋 식별자
        /// </summary>
        int IStdModelessDialog.ID { get; set; }
        #endregion
       
        #region IStdDialog Members
        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="strInitInfo"></param>
        /// <returns>초기화성공여부</returns>
        bool IStdDialog.Initialize( string strInitInfo )
        {
            // Forwards to the protected virtual method so subclasses override only that one.
            return Initialize( strInitInfo );
        }

        /// <summary>
        /// 결과값 (본 모듈에서는 미사용)
        /// </summary>
        XmlDocument IStdDialog.Result
        {
            // Always null, so callers get no result document from this base.
            get { return null; }
        }

        /// <summary>
        /// Document Interface
        /// </summary>
        object IStdDialog.Document { get; set; }
        #endregion

        #region protected methods
        protected virtual bool Initialize(string strInitInfo)
        {
            // The default reports success, unlike NXFormBase, whose default reports failure.
            return true;
        }
        #endregion
        /// <summary>
        /// 생성자
        /// </summary>
        public OperationDialogBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 사용된 모든 자원을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 자원을 삭제해야 하면 true이고 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OperationDialogBase ) );
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OperationDialogBase";
            this.ResumeLayout( false );

        }
    }
}
