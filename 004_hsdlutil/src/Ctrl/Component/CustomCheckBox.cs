/*
 * Check box that exposes its Checked state as BoolValue, hidden from the designer so it is not
 * serialized.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// チェックボックス(値は BoolValue)
    /// </summary>
    public class CustomCheckBox : CheckBox
    {
        public CustomCheckBox()
        {
        }

        public CustomCheckBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>チェック状態</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolValue
        {
            // BoolValue passes straight through to Checked, so setting it raises the same change
            // event as Checked when the value changes.
            get { return Checked; }
            set { Checked = value; }
        }
    }
}
