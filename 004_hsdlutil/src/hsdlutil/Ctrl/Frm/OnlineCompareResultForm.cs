using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Compare;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 照合結果画面(PCとユニットの設定の相違一覧)
    /// </summary>
    public class OnlineCompareResultForm : DialogForm
    {
        private ListBox lstResult;

        public OnlineCompareResultForm()
        {
            this.lstResult = new ListBox();
            this.lstResult.HorizontalScrollbar = true;
            this.lstResult.SetBounds(12, 12, 576, 340);
            this.lstResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button btnClose = new Button();
            btnClose.Text = "OK";
            btnClose.DialogResult = DialogResult.OK;
            btnClose.SetBounds(508, 364, 80, 26);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Controls.AddRange(new Control[] { this.lstResult, btnClose });
            this.DialogAcceptButton = btnClose;
            this.DialogCancelButton = btnClose;
            this.ClientSize = new Size(600, 400);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.Resources.MessageBoxCaption;
        }

        /// <summary>照合で見つかった相違</summary>
        public List<CompareErrorItem> CompareErrorList
        {
            set
            {
                this.lstResult.Items.Clear();
                foreach (CompareErrorItem item in value)
                {
                    this.lstResult.Items.Add(item.Message);
                }
            }
        }
    }
}
