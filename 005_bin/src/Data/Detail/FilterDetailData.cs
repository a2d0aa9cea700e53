/*
 * Holds one event-filter detail. It stores a filter type selecting device, date, time or week
 * filtering, two date ranges and two time ranges, a nested ConditionData, and flags for each
 * weekday and each week of the month. The constructor fills every array slot and the nested
 * condition, so a new filter has no null parts. Clone rebuilds the arrays and clones each non-null
 * element and the condition. StrFilterType maps the type to resource display text.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Class for storage of event filter detail data corresponding to device data.
    /// </summary>
    [Serializable]
    public class FilterDetailData : ICloneable
    {
        /// <summary>
        /// Class identification code.
        /// </summary>
        private const ushort CLASS_CODE = 4414;

        #region Settings Items
        /// <summary>
        /// The constructor sizes this array to AppConst.DATE_RANGE_DATA_MAX (2), but the setter
        /// accepts an array of any length. Clone follows the actual length.
        /// </summary>
        private DateRangeData[] _dateRangeDataArray;    //!< Date decision.
        private TimeRangeData[] _timeRangeDataArray;    //!< Time decision.

        /// <summary>
        /// Defaults to Device in the constructor.
        /// </summary>
        private FilterType _filterType;

        private ConditionData _conditionData;

        /// <summary>
        /// All seven weekday flags start true, so a new filter leaves every day selected.
        /// </summary>
        private bool _bMonday;      //!< Day-of-week designation:Monday.
        private bool _bTuesday;     //!< Day-of-week designation:Tuesday.
        private bool _bWednesday;   //!< Day-of-week designation:Wednesday.
        private bool _bThursday;    //!< Day-of-week designation:Thursday.
        private bool _bFriday;      //!< Day-of-week designation:Friday.
        private bool _bSaturday;    //!< Day-of-week designation:Saturday.
        private bool _bSunday;      //!< Day-of-week designation:Sunday.

        /// <summary>
        /// This flag starts false while the five per-week flags start true. The class only stores
        /// these values and applies no rule between them.
        /// </summary>
        private bool _bWeek;        //!< Weeks designation.
        private bool _bWeek1;       //!< Weeks designation:First week.
        private bool _bWeek2;       //!< Weeks designation:Second week.
        private bool _bWeek3;       //!< Weeks designation:Third week.
        private bool _bWeek4;       //!< Weeks designation:Fourth week.
        private bool _bWeek5;       //!< Weeks designation:Fifth week.
        #endregion

        #region Attributes
        /// <summary>
        /// The setter keeps the caller's array by reference and does not copy it, so later edits to
        /// that array show up here.
        /// </summary>
        public DateRangeData[] DateRangeDataArray
        {
            get { return _dateRangeDataArray; }
            set { _dateRangeDataArray = value; }
        }
        public TimeRangeData[] TimeRangeDataArray
        {
            get { return _timeRangeDataArray; }
            set { _timeRangeDataArray = value; }
        }

        public FilterType FilterType
        {
            get { return _filterType; }
            set { _filterType = value; }
        }

        public ConditionData ConditionData
        {
            get { return _conditionData; }
            set { _conditionData = value; }
        }

        public bool BMonday
        {
            get { return _bMonday; }
            set { _bMonday = value; }
        }
        public bool BTuesday
        {
            get { return _bTuesday; }
            set { _bTuesday = value; }
        }
        public bool BWednesday
        {
            get { return _bWednesday; }
            set { _bWednesday = value; }
        }
        public bool BThursday
        {
            get { return _bThursday; }
            set { _bThursday = value; }
        }
        public bool BFriday
        {
            get { return _bFriday; }
            set { _bFriday = value; }
        }
        public bool BSaturday
        {
            get { return _bSaturday; }
            set { _bSaturday = value; }
        }
        public bool BSunday
        {
            get { return _bSunday; }
            set { _bSunday = value; }
        }

        public bool BWeek
        {
            get { return _bWeek; }
            set { _bWeek = value; }
        }
        public bool BWeek1
        {
            get { return _bWeek1; }
            set { _bWeek1 = value; }
        }
        public bool BWeek2
        {
            get { return _bWeek2; }
            set { _bWeek2 = value; }
        }
        public bool BWeek3
        {
            get { return _bWeek3; }
            set { _bWeek3 = value; }
        }
        public bool BWeek4
        {
            get { return _bWeek4; }
            set { _bWeek4 = value; }
        }
        public bool BWeek5
        {
            get { return _bWeek5; }
            set { _bWeek5 = value; }
        }

        public string StrFilterType
        {
            get
            {
                // Only Device, Date, Time and Week map to resource text. Any other value returns
                // null, which callers that display this text must handle.
                switch (_filterType)
                {
                    case FilterType.Device:
                        return Resources.FilterTypeDeviceText;
                    case FilterType.Date:
                        return Resources.FilterTypeDateText;
                    case FilterType.Time:
                        return Resources.FilterTypeTimeText;
                    case FilterType.Week:
                        return Resources.FilterTypeWeekText;
                    default:
                        return null;
                }
            }
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public FilterDetailData()
        {
            // Allocates 2 date slots and fills each one with a new DateRangeData. The time array
            // below is built the same way with TIME_RANGE_DATA_MAX (2).
            _dateRangeDataArray = new DateRangeData[AppConst.DATE_RANGE_DATA_MAX];
            for (int i = 0; i < _dateRangeDataArray.Length; i++)
            {
                _dateRangeDataArray[i] = new DateRangeData();
            }
            _timeRangeDataArray = new TimeRangeData[AppConst.TIME_RANGE_DATA_MAX];
            for (int i = 0; i < _timeRangeDataArray.Length; i++)
            {
                _timeRangeDataArray[i] = new TimeRangeData();
            }

            _filterType = FilterType.Device;

            // A fresh ConditionData is created, so a new filter never has a null condition until a
            // caller sets one.
            _conditionData = new ConditionData();

            _bMonday = true;
            _bTuesday = true;
            _bWednesday = true;
            _bThursday = true;
            _bFriday = true;
            _bSaturday = true;
            _bSunday = true;

            // Weekday and per-week flags default to true, but this flag defaults to false.
            _bWeek = false;
            _bWeek1 = true;
            _bWeek2 = true;
            _bWeek3 = true;
            _bWeek4 = true;
            _bWeek5 = true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns>Copy source instance.</returns>
        public object Clone()
        {
            FilterDetailData _cloneData = new FilterDetailData();

            // The copy's array is sized to the source's current length, not to the constant. For
            // example, if a caller set a 3-element array, the clone gets 3 slots rather than 2.
            _cloneData.DateRangeDataArray = new DateRangeData[_dateRangeDataArray.Length];
            for (int i = 0; i < _dateRangeDataArray.Length; i++)
            {
                // Non-null elements are cloned one by one. A null slot stays null, so gaps in the
                // source array are kept.
                if (_dateRangeDataArray[i] != null)
                {
                    _cloneData.DateRangeDataArray[i] = (DateRangeData)_dateRangeDataArray[i].Clone();
                }
                else
                {
                    _cloneData.DateRangeDataArray[i] = null;
                }
            }

            // Time ranges use the same length rule and the same per-element null handling as the
            // date ranges.
            _cloneData.TimeRangeDataArray = new TimeRangeData[_timeRangeDataArray.Length];
            for (int i = 0; i < _timeRangeDataArray.Length; i++)
            {
                if (_timeRangeDataArray[i] != null)
                {
                    _cloneData.TimeRangeDataArray[i] = (TimeRangeData)_timeRangeDataArray[i].Clone();
                }
                else
                {
                    _cloneData.TimeRangeDataArray[i] = null;
                }
            }

            _cloneData.FilterType = _filterType;

            // The condition is cloned when present. When the source holds null, null replaces the
            // constructor's fresh ConditionData, so the copy matches the source.
            if (_conditionData != null)
            {
                _cloneData.ConditionData = (ConditionData)_conditionData.Clone();
            }
            else
            {
                _cloneData.ConditionData = null;
            }

            // The boolean flags are value types, so plain assignment fully separates the copy.
            _cloneData.BMonday = _bMonday;
            _cloneData.BTuesday = _bTuesday;
            _cloneData.BWednesday = _bWednesday;
            _cloneData.BThursday = _bThursday;
            _cloneData.BFriday = _bFriday;
            _cloneData.BSaturday = _bSaturday;
            _cloneData.BSunday = _bSunday;

            _cloneData.BWeek = _bWeek;
            _cloneData.BWeek1 = _bWeek1;
            _cloneData.BWeek2 = _bWeek2;
            _cloneData.BWeek3 = _bWeek3;
            _cloneData.BWeek4 = _bWeek4;
            _cloneData.BWeek5 = _bWeek5;

            // Returns the new instance, not the source.
            return _cloneData;
        }
        #endregion

    }
}
