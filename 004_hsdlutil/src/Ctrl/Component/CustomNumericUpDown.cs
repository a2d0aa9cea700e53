/*
 * NumericUpDown that adds an ItemName string property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// 数値入力(上下ボタン付き)
    /// </summary>
    public class CustomNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// It starts empty rather than null, so ItemName reads as an empty string until it is set.
        /// </summary>
        private string itemName = "";

        public CustomNumericUpDown()
        {
        }

        public CustomNumericUpDown(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>項目名</summary>
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }
    }
}
