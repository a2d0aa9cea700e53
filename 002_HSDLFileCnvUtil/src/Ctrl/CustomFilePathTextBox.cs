/*
 * Provides a file-path text box that accepts every keyed character. On normalization it forces a
 * .CSV extension and shortens the name to fit MaxLength. Normalize measures candidates with the
 * overridden GetTextLength, which counts UTF-16 code units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Util;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    /// <summary>
    /// ファイルパス入力用テキストボックスクラスでです。
    /// </summary>
    public class CustomFilePathTextBox : CustomCharDoubleStringTextBox
    {
        // 必要なデザイナー変数です。
        private IContainer components;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomFilePathTextBox()
        {
            InitializeComponent();
        }

        #endregion

        #region オーバーライド実装

        /// <summary>
        /// キー制御を行います。
        /// </summary>
        /// <param name="charList">チェック対象文字リスト</param>
        /// <returns>実行結果</returns>
        public override AppResult CheckKey(List<char> charList)
        {
            // 入力禁止文字は存在しないので、常に成功を引数する
            return new AppResult();
        }

        /// <summary>
        /// テキスト値の正規化処理
        /// </summary>
        /// <param name="text">テキスト値</param>
        /// <returns>処理後テキスト値</returns>
        public override string Normalize(string text)
        {
            // Text is trimmed first, so blank input returns an empty string. A null text throws
            // here.
            string strText = text.Trim();
            if (!string.IsNullOrEmpty(strText))
            {
                string fileName = CnvUtil.GetRemovedExtentionText(strText);
                string label = string.Empty;

                // Shortens the base name one character at a time, starting from its full length,
                // and returns the first name plus .CSV that fits. For MaxLength 8 and base name
                // ABCDEFG, ABCDEFG.CSV (11) is too long and ABCD.CSV (8) is returned.
                for (int i = fileName.Length; i >= 0; i--)
                {
                    label = fileName.Substring(0, i) + ".CSV";
                    int length = GetTextLength(label);

                    if (length <= MaxLength)
                    {
                        return label;
                    }
                }
            }

            // This is also reached when even .CSV alone exceeds MaxLength; the trimmed text is
            // then returned with its original extension.
            return strText;
        }

        /// <summary>
        /// テキストの表示上の長さを取得します。
        /// </summary>
        /// <param name="text">テキスト情報</param>
        /// <returns>テキスト長</returns>
        public override int GetTextLength(string text)
        {
            // The length is measured with Encoding.Unicode and halved, so each UTF-16 code unit
            // counts once against MaxLength.
            return AppUtil.GetTextLength(text, Encoding.Unicode.CodePage) / 2;
        }

        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's own components field, which is separate from the private one
            // in the base class, before base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomFilePathTextBox));
            this.SuspendLayout();
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
