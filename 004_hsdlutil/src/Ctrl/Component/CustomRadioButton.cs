/*
 * Radio button that remembers its checked state while disabled. Disabling saves Checked into
 * backupData and clears it, re-enabling restores it, and while disabled BoolValue reads and writes
 * the saved value instead of Checked. The ReadOnly setter disables the button without clearing
 * Checked, because the EnabledChanged handler returns early while _readOnly is true; the order of
 * assignments in that setter depends on this.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// カスタムラジオボタンクラスの定義
    /// </summary>
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// disposeが必要なオブジェクトを統合するための入れ物
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 内部用リードオンリープロパティ
        /// </summary>
        protected bool _readOnly;

        /// <summary>
        /// チェック状態退避データ
        /// </summary>
        protected bool backupData;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ラジオボタンの配置とプロパティ
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRadioButton));
            this.SuspendLayout();

            resources.ApplyResources(this, "$this");

            this.EnabledChanged += new EventHandler(CustomRadioButton_EnabledChanged);
            this.ResumeLayout(false);
          

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomRadioButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// カスタムラジオボタンのコンストラクタ
        /// </summary>
        /// <param name="container">container</param>
        public CustomRadioButton(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// ラジオボタンのEnabledChangedイベント処理関数
        /// ラジオボタンは自身のEnabledプロパティをfalseに設定しても、押下するとCheckedプロパティがtrueになる。
        /// CheckedプロパティをBoolValueとして押下できなくする。
        /// </summary>
        private void CustomRadioButton_EnabledChanged(object sender, EventArgs e)
        {
            // リードオンリーなら何もしない
            if (this._readOnly == true)
            {
                return;
            }

            if (this.Enabled == true)
            {
                this.Checked = this.backupData;
            }
            else
            {
                // Example: checked, then disabled gives backupData true and Checked false;
                // re-enabled gives Checked true again.
                this.backupData = this.Checked;
                this.Checked = false;
            }

        }

        #region プロパティ
        /// <summary>
        /// リードオンリーのプロパティ(書込み用)
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                if (true == value)
                {
                    // The flag is set before disabling, so the handler skips the save-and-clear
                    // and the checked mark stays visible.
                    this._readOnly = value;
                    this.Enabled = false;
                }
                else
                {
                    // Enabled is restored while _readOnly is still true, so the handler does not
                    // overwrite Checked with a stale backupData; only then is the flag cleared.
                    this.Enabled = true;
                    this._readOnly = value;
                }
            }
        }

        /// <summary>
        /// 選択、非選択を返す。
        /// ※一見Checkedと同じですが、EnableプロパティがFalseの場合(リードオンリー時を除く)はバックアップデータが返ります。
        /// </summary>
        public Boolean BoolValue
        {
            get
            {
                // A read-only button is disabled but its Checked was never cleared, so Checked
                // holds the real value; only a plain disable moves the value into backupData.
                if (this.Enabled == true || this._readOnly == true)
                {
                    return this.Checked;
                }
                else
                {
                    return this.backupData;
                }
            }
            set
            {
                if (this.Enabled == true || this._readOnly == true)
                {
                    this.Checked = value;
                }
                else
                {
                    // Writing while disabled updates only the saved value, which becomes Checked
                    // when the button is re-enabled.
                    this.backupData = value;
                }
            }
        }
        #endregion
    }
}
