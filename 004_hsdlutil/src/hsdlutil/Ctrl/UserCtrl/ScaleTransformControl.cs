using System;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl
{
    /// <summary>
    /// スケール変換式の入力欄
    /// </summary>
    public class ScaleTransformControl : UserControl
    {
        private CustomScaleTransformGridTextBox txtScaleTransform;
        private string scaleTransformName;

        /// <summary>入力内容が変わった</summary>
        public event EventHandler ControlChanged;

        public ScaleTransformControl()
        {
            this.txtScaleTransform = new CustomScaleTransformGridTextBox();
            this.txtScaleTransform.Dock = DockStyle.Fill;
            this.txtScaleTransform.MaxLength = 64;
            this.txtScaleTransform.TextChanged += delegate(object sender, EventArgs e)
            {
                if (ControlChanged != null)
                {
                    ControlChanged(this, e);
                }
            };
            this.Controls.Add(this.txtScaleTransform);
            this.Height = this.txtScaleTransform.Height;
        }

        /// <summary>スケール変換式</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StrScaleTransform
        {
            get { return txtScaleTransform.StringValue; }
            set { txtScaleTransform.StringValue = value; }
        }

        /// <summary>スケール変換名</summary>
        public string ScaleTransformName
        {
            get { return scaleTransformName; }
            set { scaleTransformName = value; }
        }

        /// <summary>入力可否</summary>
        public bool ControlEnabled
        {
            get { return txtScaleTransform.Enabled; }
            set { txtScaleTransform.Enabled = value; }
        }

        /// <summary>読み取り専用</summary>
        public bool ReadOnly
        {
            get { return txtScaleTransform.ReadOnly; }
            set { txtScaleTransform.ReadOnly = value; }
        }

        /// <summary>項目名</summary>
        public string ItemName
        {
            get { return txtScaleTransform.ItemName; }
            set { txtScaleTransform.ItemName = value; }
        }

        /// <summary>
        /// 入力中の式をチェックする
        /// </summary>
        public bool TextBoxValidating()
        {
            return txtScaleTransform.TextBoxValidating();
        }
    }
}
