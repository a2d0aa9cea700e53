/*
 * Shows the differences found when comparing PC and unit settings as text lines in a list box.
 */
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
    public partial class OnlineCompareResultForm : DialogForm
    {
        public OnlineCompareResultForm()
        {
            InitializeComponent();
        }

        /// <summary>照合で見つかった相違</summary>
        public List<CompareErrorItem> CompareErrorList
        {
            set
            {
                // Clearing first makes each assignment replace the shown lines; only each item's
                // Message is kept, so the list box holds strings, not the items themselves.
                this.lstResult.Items.Clear();
                foreach (CompareErrorItem item in value)
                {
                    this.lstResult.Items.Add(item.Message);
                }
            }
        }
    }
}
