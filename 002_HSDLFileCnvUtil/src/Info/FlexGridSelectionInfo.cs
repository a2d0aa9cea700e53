/*
 * Holds four separate integer lists for a FlexGrid: selected rows, selected columns, paste rows
 * and paste columns. Callers fill and read these lists in place through read-only properties.
 * Clone gives a copy with new lists holding the same values, so later edits to one object's lists
 * leave the other's unchanged.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// FlexGridのセル選択情報を保持するクラス
    /// </summary>
    public class FlexGridSelectionInfo:ICloneable
    {
        /// <summary>
        /// Each list is created in the constructor and never reassigned, so the properties never
        /// return null.
        /// </summary>
        private List<int> _selRowList;
        private List<int> _selColList;
        private List<int> _pasteRowList;
        private List<int> _pasteColList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FlexGridSelectionInfo()
        {
            _selRowList = new List<int>();
            _selColList = new List<int>();
            _pasteRowList = new List<int>();
            _pasteColList = new List<int>();
        }

        /// <summary>
        /// 選択行リストプロパティ
        /// </summary>
        public List<int> SelRowList { get { return _selRowList; } }

        /// <summary>
        /// 選択列リストプロパティ
        /// </summary>
        public List<int> SelColList { get { return _selColList; } }

        /// <summary>
        /// 貼付行リストプロパティ
        /// </summary>
        public List<int> PasteRowList { get { return _pasteRowList; } }

        /// <summary>
        /// 貼付列リストプロパティ
        /// </summary>
        public List<int> PasteColList { get { return _pasteColList; } }

        /// <summary>
        /// オブジェクトのクローンを生成する
        /// </summary>
        /// <returns>オブジェクトのクローン</returns>
        public object Clone()
        {
            var clone = new FlexGridSelectionInfo();
            // The new instance's lists are already empty, and AddRange copies the int values, so a
            // source SelRowList of {2,5} becomes a separate {2,5} in the clone.
            clone.SelRowList.Clear();
            clone.SelRowList.AddRange(_selRowList);
            clone.SelColList.Clear();
            clone.SelColList.AddRange(_selColList);
            clone.PasteRowList.Clear();
            clone.PasteRowList.AddRange(_pasteRowList);
            clone.PasteColList.Clear();
            clone.PasteColList.AddRange(_pasteColList);
            return clone;
        }
    }
}
