/*
 * Win32 interop declarations and rectangle helpers for the WinForms UI. It defines window-message
 * and system-command constants, and sequential-layout POINT, RECT and WINDOWPLACEMENT structs
 * matching the native ones. It also declares P/Invoke entries for GetWindowPlacement in user32.dll
 * and FindExecutable in shell32.dll; native GetWindowPlacement expects Length to be set to the
 * struct size before the call. The nested RectCoverter converts RECT edges to
 * System.Drawing.Rectangle, adjusts the position there, and converts back, so ToInner and ToCenter
 * keep width and height and change only the position.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// Win32APIを扱うクラス
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// WM_QUERYENDSESSIONメッセージ
        /// </summary>
        public const int WM_QUERYENDSESSION = 0x0011;

        /// <summary>
        /// WM_SYSCOMMANDメッセージ
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// WM_MOUSEWHEELメッセージ
        /// </summary>
        public const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// WM_PASTEメッセージ
        /// </summary>
        public const int WM_PASTE = 0x0302;

        /// <summary>
        /// SC_CLOSEメッセージ
        /// </summary>
        public const int SC_CLOSE = 0xF060;

        #region Struct
        /// <summary>
        /// 座標の構造体
        /// </summary>
        public struct POINT
        {
            /// <summary>
            /// X座標
            /// </summary>
            public int X;
            /// <summary>
            /// Y座標
            /// </summary>
            public int Y;
        }

        /// <summary>
        /// 矩形の構造体
        /// </summary>
        public struct RECT
        {
            /// <summary>
            /// 左側
            /// </summary>
            public int Left;
            /// <summary>
            /// 上側
            /// </summary>
            public int Top;
            /// <summary>
            /// 右側
            /// </summary>
            public int Right;
            /// <summary>
            /// 下側
            /// </summary>
            public int Bottom;
        }

        /// <summary>
        /// ウィンドウのサイズ・位置の情報の構造体
        /// </summary>
        public struct WINDOWPLACEMENT
        {
            /// <summary>
            /// この構造体のサイズ
            /// </summary>
            public int Length;
            /// <summary>
            /// 最小化されているウィンドウの特性
            /// </summary>
            public int Flags;
            /// <summary>
            /// ウィンドウの表示状態
            /// </summary>
            public int ShowCmd;
            /// <summary>
            /// ウィンドウが最小化されたときの左上隅の位置
            /// </summary>
            public POINT MinPosition;
            /// <summary>
            /// ウィンドウが最大化されたときの左上隅の位置
            /// </summary>
            public POINT MaxPosition;
            /// <summary>
            /// 通常時の座標値
            /// </summary>
            public RECT NormalPosition;
        }
        #endregion

        #region WindowsAPI


        /// <summary>
        /// ウィンドウの情報を取得
        /// </summary>
        /// <param name="hwnd">ウィンドウのハンドル</param>
        /// <param name="windowPlacement">ウィンドウのサイズ・位置の情報</param>
        /// <returns>結果</returns>
        [DllImport("user32.dll")]
        public extern static bool GetWindowPlacement(System.IntPtr hwnd, ref WINDOWPLACEMENT windowPlacement);

        /// <summary>
        /// 関連付けられた実行ファイルパスを取得
        /// </summary>
        /// <param name="lpFile">拡張子</param>
        /// <param name="lpDirectory">デフォルトディレクトリ</param>
        /// <param name="lpResult">実行ファイルパス</param>
        /// <returns>エラーに関する情報値</returns>
        [DllImport("shell32.dll")]
        public extern static int FindExecutable(string lpFile, string lpDirectory, System.Text.StringBuilder lpResult);

        #endregion

        /// <summary>
        /// Rect構造体を操作するクラス
        /// </summary>
        public static class RectCoverter
        {
            /// <summary>
            /// 基底矩形に対して内側に収まるように浮動矩形の位置を補正して返す
            /// </summary>
            /// <param name="baseRect">基底矩形</param>
            /// <param name="floatRect">浮動矩形</param>
            /// <returns>補正した浮動矩形</returns>
            public static Win32.RECT ToInner(Win32.RECT baseRect, Win32.RECT floatRect)
            {
                // System.Drawing.Rectangleに変換
                System.Drawing.Rectangle iBaseRect = RectCoverter.ToRectangle(baseRect);
                // The position is corrected in three passes. First the top and left edges are
                // pulled inside the base, then the rectangle is pushed back from the bottom and
                // right edges, and finally, if that pushed it past the top or left again because
                // it is larger than the base, it is centered on that axis. With base 0,0 100x100
                // and float x 90, y -10, 30x20: y becomes 0, and the right edge 120 exceeds 100,
                // so x becomes 70.
                System.Drawing.Rectangle iFloatRect = RectCoverter.ToRectangle(floatRect);

                // 上側と左側のチェック
                if (iFloatRect.Top < iBaseRect.Top)
                {
                    iFloatRect.Y = iBaseRect.Top;
                }
                if (iFloatRect.Left < iBaseRect.Left)
                {
                    iFloatRect.X = iBaseRect.Left;
                }

                // 下側と右側のチェック
                if (iBaseRect.Bottom < iFloatRect.Bottom)
                {
                    // This shifts up while keeping the height so the bottom edges meet, which can
                    // move Top above the base when the float is taller than the base.
                    iFloatRect.Y = iBaseRect.Bottom - iFloatRect.Height;
                }
                if (iBaseRect.Right < iFloatRect.Right)
                {
                    iFloatRect.X = iBaseRect.Right - iFloatRect.Width;
                }

                // 上側と左側のチェック
                if (iFloatRect.Top < iBaseRect.Top)
                {
                    // Reached only when the float is taller or wider than the base, so centering
                    // makes it overhang equally on both sides: width 150 in a base of width 100 at
                    // left 0 gives x = 0 + (100 - 150) / 2 = -25.
                    iFloatRect.Y = iBaseRect.Top + (iBaseRect.Height - iFloatRect.Height) / 2;
                }
                if (iFloatRect.Left < iBaseRect.Left)
                {
                    iFloatRect.X = iBaseRect.Left + (iBaseRect.Width - iFloatRect.Width) / 2;
                }

                //Rectへ変換
                return RectCoverter.FromRectangle(iFloatRect);

            }
            /// <summary>
            /// 浮動矩形が基底矩形の中心に表示されるように位置を補正して返す
            /// </summary>
            /// <param name="baseRect">基底矩形</param>
            /// <param name="floatRect">浮動矩形</param>
            /// <returns>補正した浮動矩形</returns>
            public static Win32.RECT ToCenter(Win32.RECT baseRect, Win32.RECT floatRect)
            {
                // System.Drawing.Rectangleに変換
                System.Drawing.Rectangle iBaseRect = RectCoverter.ToRectangle(baseRect);
                System.Drawing.Rectangle iFloatRect = RectCoverter.ToRectangle(floatRect);

                // Centers using integer division, which rounds toward zero: base 0,0 100x100 and
                // float 40x21 gives x 30 and y 39, since (100 - 21) / 2 = 39. A float larger than
                // the base gets a negative offset and overhangs both sides.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(iBaseRect.Left + (iBaseRect.Width - iFloatRect.Width) / 2, iBaseRect.Top + (iBaseRect.Height - iFloatRect.Height) / 2, iFloatRect.Width, iFloatRect.Height);

                //Rectへ変換
                return RectCoverter.FromRectangle(rect);
            }
            /// <summary>
            /// RectangleをRectに変換
            /// </summary>
            /// <param name="rect">Rectangle</param>
            /// <returns>Rect</returns>
            public static Win32.RECT FromRectangle(System.Drawing.Rectangle rect)
            {
                // RECT stores right and bottom edges while Rectangle stores width and height;
                // since Rectangle.Right and Bottom are X + Width and Y + Height, converting back
                // and forth gives the same edges.
                Win32.RECT r;
                r.Left = rect.Left;
                r.Top = rect.Top;
                r.Right = rect.Right;
                r.Bottom = rect.Bottom;

                return r;
            }
            /// <summary>
            /// RectをRectangleに変換
            /// </summary>
            /// <param name="rect">Rect</param>
            /// <returns>Rectangle</returns>
            public static System.Drawing.Rectangle ToRectangle(Win32.RECT rect)
            {
                System.Drawing.Rectangle r = new System.Drawing.Rectangle();
                r.X = rect.Left;
                r.Y = rect.Top;
                // Width and height come from edge differences, so a RECT with Right less than Left
                // yields a negative width, which is passed through unchanged.
                r.Width = rect.Right - rect.Left;
                r.Height = rect.Bottom - rect.Top;

                return r;
            }
        }
    }
}
