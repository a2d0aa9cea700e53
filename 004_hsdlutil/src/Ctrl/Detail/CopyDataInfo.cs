/*
 * Plain mutable record of one copy: source screen and grid names, the copied data, and the copied
 * row numbers.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// 設定コピー情報(コピー元の画面・グリッドとコピーしたデータ)
    /// </summary>
    public class CopyDataInfo
    {
        private string className;
        private string gridName;
        /// <summary>
        /// Typed as object, so a reader must cast it back to the type that was stored.
        /// </summary>
        private object copyData;
        /// <summary>
        /// Stays null until assigned, and the setter keeps the given list instance rather than
        /// copying it.
        /// </summary>
        private List<int> rowList;

        /// <summary>コピー元画面名</summary>
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        /// <summary>コピー元グリッド名</summary>
        public string GridName
        {
            get { return gridName; }
            set { gridName = value; }
        }

        /// <summary>コピーしたデータ</summary>
        public object CopyData
        {
            get { return copyData; }
            set { copyData = value; }
        }

        /// <summary>コピーした行</summary>
        public List<int> RowList
        {
            get { return rowList; }
            set { rowList = value; }
        }
    }
}
