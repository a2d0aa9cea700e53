/*
 * Holds five settings for a logging line and returns a field-by-field copy from Clone. The
 * settings are a flag, a data save buffer size, and three parameter values: before trigger, after
 * trigger and after cancel.
 */
using System;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギング（ライン）情報を表すクラスです。
    /// </summary>
    [Serializable]
    public class LoggingLineData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4383;

        #region メンバ変数の宣言

        /// <summary>
        /// [定周期データ]設定有無チェック有無
        /// </summary>
        private bool _bAfterCancel;

        /// <summary>
        /// [定周期データ]データ保存サイズ
        /// </summary>
        private int _iBufferSize;

        /// <summary>
        /// [パラメータ値]トリガー前
        /// </summary>
        private int _iBeforeTrigger;

        /// <summary>
        /// [パラメータ値]トリガー後
        /// </summary>
        private int _iAfterTirgger;

        /// <summary>
        /// [パラメータ値]解除後
        /// </summary>
        private int _iAfterCancel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Defaults are the flag off, buffer size 2 and each of the three parameter values 1.
        /// Neither here nor in the setters is any range checked, so any int can be stored.
        /// </summary>
        public LoggingLineData()
        {
            _bAfterCancel = false;
            _iBufferSize = 2;
            _iBeforeTrigger = 1;
            _iAfterTirgger = 1;
            _iAfterCancel = 1;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [定周期データ]設定有無チェック有無
        /// </summary>
        public bool BAfterCancel
        {
            get
            {
                return _bAfterCancel;
            }
            set
            {
                _bAfterCancel = value;
            }
        }

        /// <summary>
        /// [定周期データ]データ保存サイズ
        /// </summary>
        public int IBufferSize
        {
            get
            {
                return _iBufferSize;
            }
            set
            {
                _iBufferSize = value;
            }
        }

        /// <summary>
        /// [パラメータ値]トリガー前
        /// </summary>
        public int IBeforeTrigger
        {
            get
            {
                return _iBeforeTrigger;
            }
            set
            {
                _iBeforeTrigger = value;
            }
        }

        /// <summary>
        /// [パラメータ値]トリガー後
        /// </summary>
        public int IAfterTirgger
        {
            get
            {
                return _iAfterTirgger;
            }
            set
            {
                _iAfterTirgger = value;
            }
        }

        /// <summary>
        /// [パラメータ値]解除後
        /// </summary>
        public int IAfterCancel
        {
            get
            {
                return _iAfterCancel;
            }
            set
            {
                _iAfterCancel = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Creating the copy runs the constructor, then the object initializer overwrites its
        /// defaults with this instance's five values. All five are value types, so the copy is
        /// fully independent.
        /// </summary>
        public object Clone()
        {
            return new LoggingLineData()
            {
                BAfterCancel = this._bAfterCancel,
                IBufferSize = this._iBufferSize,
                IBeforeTrigger = this._iBeforeTrigger,
                IAfterTirgger = this._iAfterTirgger,
                IAfterCancel = this._iAfterCancel
            };
        }

        #endregion
    }
}
