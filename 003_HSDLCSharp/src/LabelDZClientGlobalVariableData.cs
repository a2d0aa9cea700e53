/*
 * Pairs a variable name with an ArrayList meant to hold LabelDZClientGlobalVariableElementData
 * items, though the element type is not enforced. The constructor stores the list reference as
 * given, and the getter returns that same object, so a change made through either holder is seen
 * by the other. CHSDLDZClientManager builds each instance with a one-element list.
 */
using System.Collections;

namespace GalleRex.QD81DL96.HSDLLabel
{
    /// <summary>
    /// グローバル変数
    /// </summary>
    public class LabelDZClientGlobalVariableData
    {
        private string _strName;
        private ArrayList _labelDZClientGlobalVariableElementDataList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strName">変数名</param>
        /// <param name="labelDZClientGlobalVariableElementDataList">メンバ変数情報リスト</param>
        public LabelDZClientGlobalVariableData(string strName, ArrayList labelDZClientGlobalVariableElementDataList)
        {
            _strName = strName;
            _labelDZClientGlobalVariableElementDataList = labelDZClientGlobalVariableElementDataList;
        }

        /// <summary>
        /// 変数名
        /// </summary>
        /// <returns></returns>
        public string GetStrName()
        {
            return _strName;
        }

        /// <summary>
        /// メンバ変数情報リスト
        /// </summary>
        /// <returns></returns>
        public ArrayList GetLabelDZClientGlobalVariableElementDataList()
        {
            return _labelDZClientGlobalVariableElementDataList;
        }
    }
}
