/*
 * Wraps a single CustomScaleTransformGridTextBox. It passes the expression text, enabled state,
 * read-only state, item name and validation straight through to that box. The box's TextChanged is
 * raised again as ControlChanged with this control as sender. ScaleTransformName is only stored
 * here and is never given to the text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl
{
    /// <summary>
    /// スケール変換式の入力欄
    /// </summary>
    public partial class ScaleTransformControl : UserControl
    {
        private string scaleTransformName;

        /// <summary>入力内容が変わった</summary>
        public event EventHandler ControlChanged;

        public ScaleTransformControl()
        {
            InitializeComponent();
        }

        private void txtScaleTransform_TextChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so it is raised only when someone is
            // listening. Listeners receive the wrapper, not the inner box, as sender.
            if (ControlChanged != null)
            {
                ControlChanged(this, e);
            }
        }

        /// <summary>スケール変換式</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StrScaleTransform
        {
            // Hidden from the designer and not serialized, so the expression is set only at run
            // time.
            get { return txtScaleTransform.StringValue; }
            set { txtScaleTransform.StringValue = value; }
        }

        /// <summary>スケール変換名</summary>
        public string ScaleTransformName
        {
            // Plain storage; nothing in this control reads it.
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
            // Returns the inner box's validation result unchanged.
            return txtScaleTransform.TextBoxValidating();
        }
    }
}
