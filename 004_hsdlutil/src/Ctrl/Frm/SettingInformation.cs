/*
 * Describes one settings node by type, zero-based index, name and node state. ToString builds its
 * display text: numbered types show as a two-digit, one-based number and the name, NONE shows a
 * resource text, and all other types show the name as is. Clone copies all four values.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>設定情報</summary>
    public class SettingInformation
    {
        /// <summary>設定ノード タイプ</summary>
        private SettingNodeType settingNodeType = new SettingNodeType();
        /// <summary>インデックス</summary>
        private int index = 0;
        /// <summary>名称</summary>
        private string name = null;
        /// <summary>ノード  状態</summary>
        private NodeState nodState;
        /// <summary>設定ノード タイプ</summary>
        public SettingNodeType SettingNodeType
        {
            get { return settingNodeType; }
            set { settingNodeType = value; }
        }
        /// <summary>インデックス</summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>名称</summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>ノード  状態</summary>
        public NodeState NodState
        {
            get { return nodState; }
            set { nodState = value; }
        }
        /// <summary>コンストラクタ</summary>
        /// <param name="_settingNodeType">設定ノード タイプ</param>
        /// <param name="_index">インデックス</param>
        /// <param name="_name">設定値</param>
        public SettingInformation(SettingNodeType _settingNodeType, int _index, string _name)
        {
            settingNodeType = _settingNodeType;
            index = _index;
            name = _name;
        }
        /// <summary>ToString</summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            string text = "";

            switch (settingNodeType)
            {
                case SettingNodeType.LOGGING:   /* ロギング */
                case SettingNodeType.EVENT:     /* イベント */
                case SettingNodeType.REPORT:    /* レポート */
                case SettingNodeType.ACCESSCPU: /* CPUへのアクセス */
                case SettingNodeType.MAILADDRESS:/* メールの宛先 */
                case SettingNodeType.ACCOUNT:   /* テキストログロギング:アカウント */
                    /* [n:名称] */
                    text = string.Format("{0:d2}:{1}", (index + 1), name);
                    break;

                case SettingNodeType.NONE:
                    text = string.Format("{0}", Properties.Resources.ImportNoSettingText);
                    break;

                default:
                    // If the name is null, ToString returns null for these types.
                    text = name;
                    break;
            }

            return text;
        }

        /// <summary>SettingInformationを複製する</summary>
        public SettingInformation Clone()
        {
            // NodState is set through the initializer because the constructor does not take it.
            return new SettingInformation(settingNodeType, index, name) { NodState = NodState };
        }
    }
}
