/*
 * Holds four integer lists for a FlexGrid: the rows and packets of the current selection, and the
 * rows and packets selected after a paste. The class has no logic of its own. Each getter hands
 * back the stored list, so every caller that edits it shares the same state. Each setter swaps in
 * a new list without copying it.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    ///--------------------------------------------------------------
    /// <summary>
    /// FlexGrid選択範囲のRow/Packet情報
    /// </summary>
    /// <remarks>
    /// FlexGrid選択範囲のRow/PacketのListを保持
    /// </remarks>
    ///--------------------------------------------------------------
    public class FlexGridSelectedInfo
    {
        /// <summary> 
        /// クラスコード(自動採番)
        /// </summary>
        private const ushort CLASS_CODE = 0x110F;

        /// <summary> 
        /// 選択範囲Rowリスト
        /// </summary>
        private List<int> _selRowList;

        /// <summary> 
        /// 選択範囲Packetリスト
        /// </summary>
        private List<int> _selColList;

        /// <summary> 
        /// ペースト実施後の選択範囲Rowリスト
        /// </summary>
        private List<int> _PasteRowList;

        /// <summary> 
        /// ペースト実施後の選択範囲Packetリスト
        /// </summary>
        private List<int> _PasteColList;

        ///--------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///--------------------------------------------------------------
        public FlexGridSelectedInfo()
        {
            // All four lists start empty rather than null, so callers can read Count or call Add
            // straight after construction without a null check.
            _selRowList = new List<int>();
            _selColList = new List<int>();
            _PasteRowList = new List<int>();
            _PasteColList = new List<int>();
        }

        ///--------------------------------------------------------------
        /// <summary>
        /// 選択範囲Rowリスト
        /// </summary>
        ///--------------------------------------------------------------
        public List<int> SelRowList
        {
            // Returns the stored list itself, so items a caller adds or removes are seen by every
            // other holder of this object.
            get { return _selRowList; }
            // Replaces the reference with the caller's list as given; no copy is taken, and null
            // is stored unchanged.
            set { _selRowList = value; }
        }

        ///--------------------------------------------------------------
        /// <summary>
        /// 選択範囲Packetリスト
        /// </summary>
        ///--------------------------------------------------------------
        public List<int> SelColList
        {
            get { return _selColList; }
            set { _selColList = value; }
        }

        ///--------------------------------------------------------------
        /// <summary>
        /// ペースト実施後の選択範囲Rowリスト
        /// </summary>
        ///--------------------------------------------------------------
        public List<int> PasteRowList
        {
            // The paste lists are separate fields, so a caller can record the selection after a
            // paste without overwriting the selection lists.
            get { return _PasteRowList; }
            set { _PasteRowList = value; }
        }

        ///--------------------------------------------------------------
        /// <summary>
        /// ペースト実施後の選択範囲Packetリスト
        /// </summary>
        ///--------------------------------------------------------------
        public List<int> PasteColList
        {
            get { return _PasteColList; }
            set { _PasteColList = value; }
        }
    }
}
