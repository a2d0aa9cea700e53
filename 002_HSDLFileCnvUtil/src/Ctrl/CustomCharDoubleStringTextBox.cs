/*
 * Restricts which characters the text box accepts. CheckKey first runs the inherited check, then
 * encodes each character with the tool's configured code page. It rejects single-byte characters
 * outside the allowed ranges or used as delimiters, and lets multi-byte characters pass. The
 * result is an AppResult, with an AppError marking rejection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Util;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    public class CustomCharDoubleStringTextBox : CustomTextBox
    {

        // インスタンス変数を宣言します
        private IContainer components; // 必要なデザイナー変数です。

       

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose; when disposing is false, only
            // the base class cleans up.
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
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
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

        // コンストラクタ： CustomCharDoubleStringTextBox がインスタンス化される時に呼ばれるメソッドです。
        // このクラスをインスタンス化する時に必要な初期化処理やコンポーネントの配置を行います。
        public CustomCharDoubleStringTextBox()
        {
            InitializeComponent();
        }

        // コンストラクタ（引数付）
        public CustomCharDoubleStringTextBox(IContainer container)
        {
            // Windows.Forms クラス合成デザイナ サポートに必要です
            container.Add(this);

            // The control is added to the container before initialization, so the container
            // disposes it along with its other components.
            InitializeComponent();
        }

        #region オーバーライド実装

        /// <summary>
        /// キー制御を行います。
        /// </summary>
        /// <param name="charList">チェック対象文字リスト</param>
        /// <returns>実行結果</returns>
        public override AppResult CheckKey(List<char> charList)
        {
            // Inherited rules come first, and their error is returned unchanged before any
            // code-page check.
            AppResult currentResult = base.CheckKey(charList);
            if (currentResult.IsError)
            {
                return currentResult;
            }

            foreach (char c in charList)
            {
                byte[] codeByte = null;
                // An error from GetTextBytes stops the check at the first failing character.
                currentResult = AppUtil.GetTextBytes(c.ToString(), AppManager.Instance.ToolInfo.CodePage, out codeByte);
                if (currentResult.IsError)
                {
                    // 文字チェックエラー
                    return currentResult;
                }
                else
                {
                    // コード値が 0x20～0x7E 以外、 0xA1～0xDF 以外はCSV禁止文字とする
                    if (codeByte.Length == 1) // 全角は除く
                    {
                        // Example: a line feed encodes to 0x0A, which is below 0x20 and below
                        // 0xA1, so both range tests fail and the input is rejected. 0x41 passes
                        // the first range.
                        if (((codeByte[0] < 0x20) || (codeByte[0] > 0x7E))
                            && ((codeByte[0] < 0xA1) || (codeByte[0] > 0xDF)))
                        {
                            return new AppResult(new AppError());
                        }
                        // These printable single-byte characters pass the range test but are still
                        // rejected.
                        switch (c)
                        {
                            case '"':
                            case ',':
                            case ';':
                                return new AppResult(new AppError());
                        }
                    }
                }
            }

            return new AppResult();
        }

        #endregion
    }
}
