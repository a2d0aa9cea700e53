/*
 * Converts logging trigger conditions, date and time ranges, and filter details between objects
 * and fixed byte layouts, using explicit offsets. The trigger and filter writers first fill every
 * section with the values of a freshly constructed object, then overwrite only the section chosen
 * by the object's type fields, so the unused sections hold defaults rather than leftover bytes.
 * The trigger reader reads every section whatever the type, so the object it returns carries all
 * stored values. Condition and compare sub-records are written and read by the Set/Get helpers at
 * fixed strides.
 */
using H = GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using U_S = GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using U_L = GalleRex.QD81DL96.HSDLUtil.Data.Common;
using U_L_ = GalleRex.QD81DL96.HSDLUtil.Data.Detail;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

unsafe partial class Module1
{
    internal static U_S._LOGGINGTRIGGERDATASTRUCT* WriteLoggingTriggerData(U_S._LOGGINGTRIGGERDATASTRUCT *t, H.LoggingTriggerData src)
    {
      // Trigger layout: complex flag at 0, complex type at 1, simple compare record at 2,
      // combination at 71, count type at 72, count condition at 73, count int at 74, order type at
      // 78, timeout flag at 79. Then eight 69-byte compare records from 80, three 31-byte
      // conditions from 632, and four 36-byte order entries from 725.
      H.LoggingTriggerData _data = new H.LoggingTriggerData();
      byte *p = (byte *)t;
      *(sbyte *)p = (sbyte)(_data.BComplex ? 1 : 0);
      *(sbyte *)(p + 1) = (sbyte)_data.ComplexType;
      *(sbyte *)(p + 2) = 0;
      *(sbyte *)(p + 71) = (sbyte)_data.CombinationType;
      *(sbyte *)(p + 72) = (sbyte)_data.CountType;
      *(sbyte *)(p + 73) = (sbyte)_data.CountConditionType;
      *(int *)(p + 74) = _data.ICount;
      *(sbyte *)(p + 78) = (sbyte)_data.OrderType;
      *(sbyte *)(p + 79) = (sbyte)(_data.BTimeout ? 1 : 0);

      // The default pass writes every array section, so a trigger that uses one complex type still
      // has defined bytes in the others.
      for (int i = 0; i < 8; i++) {
        SetTriggerConditionCompareStruct((U_S._TRIGGERCONDITIONCOMPAREDATASTRUCT *)(p + 80 + i * 69), _data.ConditionCompareDataArray[i]);
      }

      for (int i = 0; i < 3; i++) {
        SetConditionStruct((U_S._CONDITIONDATASTRUCT *)(p + 632 + i * 31), _data.ConditionCountDataArray[i]);
      }

      for (int i = 0; i < 4; i++) {
        SetConditionOrderStruct((U_S._CONDITIONORDERDATASTRUCT *)(p + 725 + i * 36), _data.ConditionOrderDataArray[i]);
      }

      *(sbyte *)p = (sbyte)(src.BComplex ? 1 : 0);

      // Simple triggers write only the compare record at offset 2; the complex type byte keeps its
      // default.
      if (src.BComplex == false) {
        SetTriggerConditionCompareStruct((U_S._TRIGGERCONDITIONCOMPAREDATASTRUCT *)(p + 2), src.SimpleConditionData);
      } else {
        *(sbyte *)(p + 1) = (sbyte)src.ComplexType;

        // Only the section matching the complex type is overwritten; any other type leaves every
        // section at its default.
        if (src.ComplexType == U_L.ComplexType.Compare) {
          *(sbyte *)(p + 71) = (sbyte)src.CombinationType;

          for (int i = 0; i < 8; i++) {
            SetTriggerConditionCompareStruct((U_S._TRIGGERCONDITIONCOMPAREDATASTRUCT *)(p + 80 + i * 69), src.ConditionCompareDataArray[i]);
          }
        } else if (src.ComplexType == U_L.ComplexType.Count) {
          *(sbyte *)(p + 72) = (sbyte)src.CountType;
          *(sbyte *)(p + 73) = (sbyte)src.CountConditionType;
          *(int *)(p + 74) = src.ICount;

          for (int i = 0; i < 3; i++) {
            SetConditionStruct((U_S._CONDITIONDATASTRUCT *)(p + 632 + i * 31), src.ConditionCountDataArray[i]);
          }
        } else if (src.ComplexType == U_L.ComplexType.Order) {
          *(sbyte *)(p + 78) = (sbyte)src.OrderType;
          *(sbyte *)(p + 79) = (sbyte)(src.BTimeout ? 1 : 0);

          for (int i = 0; i < 4; i++) {
            H.ConditionOrderData _data_ = src.ConditionOrderDataArray[i];
            byte *_item = p + 725 + i * 36;

            // Order entry layout: presence flag at +0, 31-byte condition at +1, timeout int at
            // +32. A null entry gets flag 0, and its other bytes keep their defaults.
            if (_data_ != null) {
              *(sbyte *)_item = 1;
              SetConditionStruct((U_S._CONDITIONDATASTRUCT *)(_item + 1), _data_.ConditionData);

              // An entry with no condition gets the default timeout instead of its own.
              if (_data_.ConditionData == null) {
                H.ConditionOrderData _default = new H.ConditionOrderData();
                *(int *)(_item + 32) = _default.ITimeout;
              } else {
                *(int *)(_item + 32) = _data_.ITimeout;
              }
            } else {
              *(sbyte *)_item = 0;
            }
          }

          H.ConditionOrderData _defaultOrder = new H.ConditionOrderData();
          if (src.ConditionOrderDataArray[0] != null) {
            *(int *)(p + 757) = _defaultOrder.ITimeout;
          }
        }
      }

      return t;
    }

    /// <summary>
    /// Reads every field and section regardless of the complex flag and type, mirroring the
    /// writer's offsets.
    /// </summary>
    internal static U_L_.LoggingTriggerData ReadLoggingTriggerData(U_S._LOGGINGTRIGGERDATASTRUCT *t)
    {
      H.LoggingTriggerData _data = new H.LoggingTriggerData();
      byte *p = (byte *)t;
      bool _value = (*(sbyte *)p != 0);
      _data.BComplex = _value;
      _data.ComplexType = (U_L.ComplexType)(*(sbyte *)(p + 1));
      _data.SimpleConditionData = GetTriggerConditionCompareData((U_S._TRIGGERCONDITIONCOMPAREDATASTRUCT *)(p + 2));
      _data.CombinationType = (U_L.CombinationType)(*(sbyte *)(p + 71));
      _data.CountType = (U_L.CountType)(*(sbyte *)(p + 72));
      _data.CountConditionType = (U_L.CompareConditionType)(*(sbyte *)(p + 73));
      _data.ICount = *(int *)(p + 74);
      _data.OrderType = (U_L.OrderType)(*(sbyte *)(p + 78));
      _data.BTimeout = (*(sbyte *)(p + 79) != 0);

      for (int i = 0; i < 8; i++) {
        _data.ConditionCompareDataArray[i] = GetTriggerConditionCompareData((U_S._TRIGGERCONDITIONCOMPAREDATASTRUCT *)(p + 80 + i * 69));
      }

      for (int i = 0; i < 3; i++) {
        _data.ConditionCountDataArray[i] = GetConditionData((U_S._CONDITIONDATASTRUCT *)(p + 632 + i * 31));
      }

      for (int i = 0; i < 4; i++) {
        byte *_data_source = p + 725 + i * 36;
        // An order entry with flag 0 becomes null, and only a nonzero flag causes its condition
        // and timeout to be read.
        H.ConditionOrderData _data_ = (*(sbyte *)_data_source == 0) ? null : new H.ConditionOrderData();

        if (*(sbyte *)_data_source != 0) {
          _data_.ConditionData = GetConditionData((U_S._CONDITIONDATASTRUCT *)(_data_source + 1));
          _data_.ITimeout = *(int *)(_data_source + 32);
        }

        _data.ConditionOrderDataArray[i] = _data_;
      }

      return _data;
    }
    /// <summary>
    /// A date range is two signed bytes, month then day; no range check is applied.
    /// </summary>
    internal static U_S._DATERANGEDATASTRUCT* WriteDateRangeData(U_S._DATERANGEDATASTRUCT *t, H.DateRangeData src)
    {
      *(sbyte *)t = (sbyte)src.MonthType;
      *((sbyte *)t + 1) = (sbyte)src.DayType;
      return t;
    }

    internal static U_L_.DateRangeData ReadDateRangeData(U_S._DATERANGEDATASTRUCT *t)
    {
      H.DateRangeData _data = new H.DateRangeData();
      _data.MonthType = (U_L.MonthType)(*(sbyte *)t);
      _data.DayType = (U_L.DayType)(*((sbyte *)t + 1));
      return _data;
    }
    /// <summary>
    /// A time range is three signed bytes: hour, minute, second.
    /// </summary>
    internal static U_S._TIMERANGEDATASTRUCT* WriteTimeRangeData(U_S._TIMERANGEDATASTRUCT *t, H.TimeRangeData src)
    {
      *(sbyte *)t = (sbyte)src.HourType;
      *((sbyte *)t + 1) = (sbyte)src.MinuteType;
      *((sbyte *)t + 2) = (sbyte)src.SecondType;
      return t;
    }

    internal static U_L_.TimeRangeData ReadTimeRangeData(U_S._TIMERANGEDATASTRUCT *t)
    {
      H.TimeRangeData _data = new H.TimeRangeData();
      _data.HourType = (U_L.HourType)(*(sbyte *)t);
      _data.MinuteType = (U_L.MinuteType)(*((sbyte *)t + 1));
      _data.SecondType = (U_L.SecondType)(*((sbyte *)t + 2));
      return _data;
    }
    /// <summary>
    /// Filter layout: presence flag at 0, filter type at 1, condition at 2, weekday flags at 33–39,
    /// week-of-month switch at 40, week flags at 41–45, two date ranges at 46 and 48, two time
    /// ranges at 50 and 53.
    /// </summary>
    internal static U_S._FILTERDETAILDATASTRUCT* WriteFilterDetailData(U_S._FILTERDETAILDATASTRUCT *t, H.FilterDetailData src)
    {
      byte *p = (byte *)t;

      // A null filter writes only flag 0; the rest of the struct is left as it was.
      if (src == null) {
        *(sbyte *)p = 0;
        return t;
      }

      *(sbyte *)p = 1;
      // Default filter values are written first, so the sections not chosen by FilterType hold
      // defaults.
      H.FilterDetailData _data = new H.FilterDetailData();
      *(sbyte *)(p + 1) = (sbyte)_data.FilterType;
      SetConditionStruct((U_S._CONDITIONDATASTRUCT *)(p + 2), _data.ConditionData);
      *(sbyte *)(p + 33) = (sbyte)(_data.BMonday ? 1 : 0);
      *(sbyte *)(p + 34) = (sbyte)(_data.BTuesday ? 1 : 0);
      *(sbyte *)(p + 35) = (sbyte)(_data.BWednesday ? 1 : 0);
      *(sbyte *)(p + 36) = (sbyte)(_data.BThursday ? 1 : 0);
      *(sbyte *)(p + 37) = (sbyte)(_data.BFriday ? 1 : 0);
      *(sbyte *)(p + 38) = (sbyte)(_data.BSaturday ? 1 : 0);
      *(sbyte *)(p + 39) = (sbyte)(_data.BSunday ? 1 : 0);
      *(sbyte *)(p + 40) = (sbyte)(_data.BWeek ? 1 : 0);
      *(sbyte *)(p + 41) = (sbyte)(_data.BWeek1 ? 1 : 0);
      *(sbyte *)(p + 42) = (sbyte)(_data.BWeek2 ? 1 : 0);
      *(sbyte *)(p + 43) = (sbyte)(_data.BWeek3 ? 1 : 0);
      *(sbyte *)(p + 44) = (sbyte)(_data.BWeek4 ? 1 : 0);
      *(sbyte *)(p + 45) = (sbyte)(_data.BWeek5 ? 1 : 0);

      WriteDateRangeData((U_S._DATERANGEDATASTRUCT *)(p + 46), _data.DateRangeDataArray[0]);
      WriteDateRangeData((U_S._DATERANGEDATASTRUCT *)(p + 48), _data.DateRangeDataArray[1]);
      WriteTimeRangeData((U_S._TIMERANGEDATASTRUCT *)(p + 50), _data.TimeRangeDataArray[0]);
      WriteTimeRangeData((U_S._TIMERANGEDATASTRUCT *)(p + 53), _data.TimeRangeDataArray[1]);

      *(sbyte *)(p + 1) = (sbyte)src.FilterType;

      // Each filter type overwrites only its own section; a type with no case keeps all defaults.
      switch (src.FilterType) {
        case U_L.FilterType.Device:
          SetConditionStruct((U_S._CONDITIONDATASTRUCT *)(p + 2), src.ConditionData);
          break;

        case U_L.FilterType.Date:
          WriteDateRangeData((U_S._DATERANGEDATASTRUCT *)(p + 46), src.DateRangeDataArray[0]);
          WriteDateRangeData((U_S._DATERANGEDATASTRUCT *)(p + 48), src.DateRangeDataArray[1]);
          break;

        case U_L.FilterType.Time:
          WriteTimeRangeData((U_S._TIMERANGEDATASTRUCT *)(p + 50), src.TimeRangeDataArray[0]);
          WriteTimeRangeData((U_S._TIMERANGEDATASTRUCT *)(p + 53), src.TimeRangeDataArray[1]);
          break;

        case U_L.FilterType.Week:
          *(sbyte *)(p + 33) = (sbyte)(src.BMonday ? 1 : 0);
          *(sbyte *)(p + 34) = (sbyte)(src.BTuesday ? 1 : 0);
          *(sbyte *)(p + 35) = (sbyte)(src.BWednesday ? 1 : 0);
          *(sbyte *)(p + 36) = (sbyte)(src.BThursday ? 1 : 0);
          *(sbyte *)(p + 37) = (sbyte)(src.BFriday ? 1 : 0);
          *(sbyte *)(p + 38) = (sbyte)(src.BSaturday ? 1 : 0);
          *(sbyte *)(p + 39) = (sbyte)(src.BSunday ? 1 : 0);
          *(sbyte *)(p + 40) = (sbyte)(src.BWeek ? 1 : 0);

          // Week-of-month flags are written only when BWeek is set; otherwise they keep the
          // defaults written above.
          if (src.BWeek) {
            *(sbyte *)(p + 41) = (sbyte)(src.BWeek1 ? 1 : 0);
            *(sbyte *)(p + 42) = (sbyte)(src.BWeek2 ? 1 : 0);
            *(sbyte *)(p + 43) = (sbyte)(src.BWeek3 ? 1 : 0);
            *(sbyte *)(p + 44) = (sbyte)(src.BWeek4 ? 1 : 0);
            *(sbyte *)(p + 45) = (sbyte)(src.BWeek5 ? 1 : 0);
          }

          break;
      }

      return t;
    }
}
}
