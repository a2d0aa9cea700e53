/*
 * Describes one monitored device entry. It holds three nested setting objects (label relation,
 * scale transform and output type), the device-data kind, the data type, a name, a start device, a
 * monitoring-target index and a size. StrScaleTransform reads and writes the scale transform as
 * text through DataManager. Clone returns a copy in which each nested object is cloned rather than
 * shared.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Device monitoring class.
    /// </summary>
    [Serializable]
    public class DeviceData : ICloneable
    {
        /// <summary>
        /// Class identification code.
        /// </summary>
        private const ushort CLASS_CODE = 4377;

        #region Settings Items
        /// <summary>
        /// The constructor creates all three nested objects, but their setters accept null. Clone
        /// checks each one and keeps null in the copy when the source holds null.
        /// </summary>
        private LabelRelationData _labelRelationData;
        private ScaleTransform _scaleTransform;
        private OutputTypeData _outputTypeData;

        private DeviceDataType _deviceDataType;

        private string _strDataName;                    //!< Data name.
        private string _strDeviceStart;                 //!< Device to start

        /// <summary>
        /// Starts at 0, the same value as AppConst.ACCESS_CPU_CONTOROL_INDEX.
        /// </summary>
        private int _iAccessCpuIndex;                   //!< Monitoring target Index.

        private DataType _dataType;

        /// <summary>
        /// The size defaults to 1, not 0.
        /// </summary>
        private int _iSize;
        #endregion

        #region Attributes
        public LabelRelationData LabelRelationData
        {
            get { return _labelRelationData; }
            set { _labelRelationData = value; }
        }

        public ScaleTransform ScaleTransform
        {
            get { return _scaleTransform; }
            set { _scaleTransform = value; }
        }

        public OutputTypeData OutputTypeData
        {
            get { return _outputTypeData; }
            set { _outputTypeData = value; }
        }

        public DeviceDataType DeviceDataType
        {
            get { return _deviceDataType; }
            set { _deviceDataType = value; }
        }

        public string StrDataName
        {
            get { return _strDataName; }
            set { _strDataName = value; }
        }
        public string StrDeviceStart
        {
            get { return _strDeviceStart; }
            set { _strDeviceStart = value; }
        }

        public int IAccessCpuIndex
        {
            get { return _iAccessCpuIndex; }
            set { _iAccessCpuIndex = value; }
        }

        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public int ISize
        {
            get { return _iSize; }
            set { _iSize = value; }
        }

        //汎用ソフトから操作する用
        public string StrScaleTransform
        {
            get
            {
                // Formatting is left entirely to DataManager.GetScaleTransform; this property
                // stores no text of its own.
                return DataManager.GetScaleTransform(_scaleTransform);
            }
            set
            {
                ScaleTransform _transform;
                // CheckScaleTransform both validates the text and produces the parsed
                // ScaleTransform through the out parameter. It returns a check result instead of
                // throwing.
                DataManagerCheckResult _appErrorCode = DataManager.CheckScaleTransform(value, out _transform);

                // The field is replaced only when the check reports no error. On an error the old
                // transform stays unchanged and the setter gives the caller no sign of the
                // failure.
                if (!_appErrorCode.IsError)
                {
                    _scaleTransform = _transform;
                }
            }
        }
        #endregion //属性


        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public DeviceData()
        {
            _labelRelationData = new LabelRelationData();
            _scaleTransform = new ScaleTransform();
            _outputTypeData = new OutputTypeData();

            _deviceDataType = DeviceDataType.None;

            _strDataName = "";
            _strDeviceStart = "";

            _iAccessCpuIndex = 0;

            _dataType = DataType.None;

            // Unlike the other numeric defaults, the size starts at 1.
            _iSize = 1;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns>Copy source instance.</returns>
        public object Clone()
        {
            // The new instance already holds fresh nested objects from its constructor. Each one
            // is then replaced below, either with a clone of the source's object or with null.
            DeviceData _cloneData = new DeviceData();

            if (_labelRelationData != null)
            {
                _cloneData.LabelRelationData = (LabelRelationData)_labelRelationData.Clone();
            }
            else
            {
                // Null is assigned on purpose, so the copy does not keep the constructor's default
                // object where the source has none.
                _cloneData.LabelRelationData = null;
            }

            if (_scaleTransform != null)
            {
                _cloneData.ScaleTransform = (ScaleTransform)_scaleTransform.Clone();
            }
            else
            {
                _cloneData.ScaleTransform = null;
            }

            if (_outputTypeData != null)
            {
                _cloneData.OutputTypeData = (OutputTypeData)_outputTypeData.Clone();
            }
            else
            {
                _cloneData.OutputTypeData = null;
            }

            // Enum, string and int fields are copied directly. Strings are immutable, so sharing
            // their references does not link the copy to the source.
            _cloneData.DeviceDataType = _deviceDataType;

            _cloneData.StrDataName = _strDataName;
            _cloneData.StrDeviceStart = _strDeviceStart;

            _cloneData.IAccessCpuIndex = _iAccessCpuIndex;

            _cloneData.DataType = _dataType;

            _cloneData.ISize = _iSize;

            return _cloneData;
        }
        #endregion //公開メソッド
    }
}
