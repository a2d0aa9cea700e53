/*
 * Tree node for a WinForms TreeView that carries a FormTypeData value and a setting index
 * alongside its text and its normal and selected image indexes. Both values are fixed when the
 * node is built and are exposed only through read-only properties, so code handling a node can
 * read them back without keeping a separate lookup. The four-argument constructor chains to the
 * five-argument one with a setting index of 0.
 */
using System;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// カスタムツリーノードクラスの定義
    /// </summary>
    internal class CustomTreeNode : TreeNode
    {
        /// <summary>
        /// CLASS画面番号
        /// </summary>
        private const UInt16 CLASS_CODE = 0x0100;

        /// <summary>
        /// 画面種別データ
        /// </summary>
        protected FormTypeData _formTypeData;

        /// <summary>
        /// 設定インデックス
        /// </summary>
        protected int _settingindex = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="imageIndex">イメージインデックス</param>
        /// <param name="selectedImageIndex">選択時イメージインデックス</param>
        /// <param name="formType">画面種別データ</param>
        public CustomTreeNode(String text
                            , int imageIndex
                            , int selectedImageIndex
                            , FormTypeData formType
                            )
                 : this(text, imageIndex, selectedImageIndex, formType, 0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="imageIndex">イメージインデックス</param>
        /// <param name="selectedImageIndex">選択時イメージインデックス</param>
        /// <param name="formType">画面種別データ</param>
        /// <param name="settingindex">設定インデックス</param>
        public CustomTreeNode(String text
                            , int imageIndex
                            , int selectedImageIndex
                            , FormTypeData formType
                            , int settingindex
                            )
                 : base(text, imageIndex, selectedImageIndex)
        {
            this._formTypeData = formType;
            // Both constructors reach this line, so the field's initial -1 is always overwritten;
            // nodes built without an index get 0, not -1.
            this._settingindex = settingindex;
        }

        /// <summary>
        /// 画面種別データプロパティ
        /// </summary>
        public FormTypeData FormTypeData
        {
            get
            {
                return this._formTypeData;
            }
        }

        /// <summary>
        /// 設定インデックスプロパティ
        /// </summary>
        public int SettingIndex
        {
            get
            {
                // There is no setter; only subclasses, through the protected field, can change the
                // value after construction.
                return this._settingindex;
            }
        }
    }
}
