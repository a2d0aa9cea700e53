using System;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// 波形収集デバイス番号情報
    /// </summary>
    internal class DeviceNumberInfo : IComparable<DeviceNumberInfo>
    {
        /// <summary>
        /// 条件付きかどうか
        /// </summary>
        internal bool IsCondition
        {
            get { return _isCondition; }
            set { _isCondition = value; }
        }
        private bool _isCondition;

        /// <summary>
        /// 番号
        /// </summary>
        internal int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _number;

        /// <summary>
        /// ソート順指定用
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>IsCondition が true の場合、1が返る。
        /// IsCondition が false で、 target が IsCondition が true の場合、-1が返る。
        /// 上記以外の場合は、Number を比較した結果を返す。</returns>
        public int CompareTo(DeviceNumberInfo target)
        {
            // Entries without a condition sort before conditional ones, and each group is
            // ascending by Number. Example: {c5, 3, c1, 7} sorts as 3, 7, c1, c5. A null target
            // throws.
            if (IsCondition && !(target.IsCondition))
            {
                return 1;
            }
            else if (!(IsCondition) && target.IsCondition)
            {
                return -1;
            }
            else
            {
                return Number.CompareTo(target.Number);
            }
        }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>原則一致していればtrue</returns>
        public override bool Equals(object target)
        {
            if (target is DeviceNumberInfo)
            {
                // Two entries are equal when both IsCondition and Number match, which agrees with
                // CompareTo.
                return (this.CompareTo(target as DeviceNumberInfo) == 0);
            }
            else
            {
                return base.Equals(target);
            }
        }

        /// <summary>
        /// オブジェクトのハッシュコード取得
        /// </summary>
        /// <returns>デバイス番号情報のハッシュコード</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
