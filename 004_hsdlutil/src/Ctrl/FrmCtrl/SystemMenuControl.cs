/*
 * Uses the extended system menu screen unchanged, except that the operation mode picture, button
 * and label are hidden at construction.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// 「システム」メニュー画面(拡張イベントが使えない時: 動作モードの項目を出さない)
    /// </summary>
    public class SystemMenuControl : ExSystemMenuControl
    {
        public SystemMenuControl()
        {
            // Controls.Find with true searches all nested children, so every match is hidden
            // wherever it sits. A name with no match gives an empty array and is skipped.
            foreach (string name in new string[] { "picOperationMode", "btnOperationMode", "lblOperationMode" })
            {
                foreach (Control ctrl in this.Controls.Find(name, true))
                {
                    ctrl.Visible = false;
                }
            }
        }
    }
}
