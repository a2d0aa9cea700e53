/*
 * Builds the display and save texts that describe one trigger condition comparison, as static
 * members of the DataManager partial class. The two save methods decide the outcome first. When
 * the complex flag is set, they ignore the comparison data and return a fixed resource text for
 * the type, or the text for the combination type for the summary. Otherwise they return an empty
 * string for null data and hand off to GetConditionCompareType or GetConditionCompareSummary. The
 * type method builds a label from the condition type and, for device conditions, the compare type.
 * The summary method switches on the condition type and formats resource strings, per-call lookup
 * tables for the time fields, or titles fetched by setting index from other DataManager helpers;
 * no state is kept between calls.
 */
#region

using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    ///   設定値管理クラスです
    /// </summary>
    public partial class DataManager
    {
        #region method

        /// <summary>
        ///   電源設定値から保存用トリガ条件比較を取得します。
        /// </summary>
        /// <param name="compareData">比較データ。</param>
        /// <param name="bComplex">複合条件の使用可否。</param>
        /// <returns>保存用トリガ条件比較。</returns>
        public static string GetSaveConditionCompareType(TriggerConditionCompareData compareData, bool bComplex)
        {
            // With the complex flag set, compareData is never read, so it may be null on that
            // path, and the returned text is identical for every complex condition regardless of
            // what the data holds.
            if (!bComplex)
            {
                // The null check guards only this non-complex path. GetConditionCompareType itself
                // reads compareData members without any check, so code that calls it directly must
                // pass non-null data or get a NullReferenceException.
                return compareData == null ? string.Empty : GetConditionCompareType(compareData);
            }
            // Reached only when bComplex is true; the single resource text stands in for the type
            // of a whole combined condition.
            return Resources.ConditionComplexText;
        }

        /// <summary>
        ///   電源設定値から保存用トリガ条件比較スマを取得します。
        /// </summary>
        /// <param name="compareData">比較データ。</param>
        /// <param name="settingType">設定項目種別。</param>
        /// <param name="settingIndex">設定項目設定配列Index。</param>
        /// <param name="bComplex">複合条件の使用可否。</param>
        /// <param name="combinationType">条件結合種別。</param>
        /// <returns>保存用トリガ条件比較。</returns>
        public static string GetSaveConditionCompareSummary(TriggerConditionCompareData compareData, SettingType settingType, int settingIndex, bool bComplex,
                                                            CombinationType combinationType)
        {
            // As in GetSaveConditionCompareType, the complex flag chooses between describing the
            // single comparison and describing how several comparisons are joined. settingType and
            // settingIndex matter only on the non-complex path, and combinationType only on the
            // complex one.
            if (!bComplex)
            {
                // A null compareData yields an empty string here instead of reaching
                // GetConditionCompareSummary, whose switch would dereference it immediately.
                return compareData == null ? string.Empty : GetConditionCompareSummary(compareData, settingType, settingIndex);
            }

            // The map is rebuilt on every call and has exactly three keys, None, Or and And, each
            // mapped to its own resource text.
            var dicCombinationTypeText = new Dictionary<CombinationType, string>
                                             {
                                                 {CombinationType.None, Resources.CombinationTypeNoneText},
                                                 {CombinationType.Or, Resources.CombinationTypeOrText},
                                                 {CombinationType.And, Resources.CombinationTypeAndText}
                                             };

            // The Dictionary indexer throws KeyNotFoundException for any CombinationType value
            // outside those three keys, so adding a combination type means adding an entry to the
            // map above as well.
            return dicCombinationTypeText[combinationType];
        }

        /// <summary>
        ///   トリガー条件比較種別文字列を取得します。
        /// </summary>
        /// <param name="compareData">比較データです。</param>
        /// <returns>ツリー部用種別文字です。</returns>
        public static string GetConditionCompareType(TriggerConditionCompareData compareData)
        {
            // Only device conditions get a composed label. Every other condition type, and any
            // device condition whose compare type is neither Compare nor ValueChanged, falls
            // through to the StrConditionType text stored on the data itself.
            if (compareData.TriggerConditionType == TriggerConditionType.Device)
            {
                // ConditionData is read only when the condition type is Device, so it has to be
                // non-null for device conditions but is never touched for the others.
                if (compareData.ConditionData.CompareType == CompareType.Compare)
                {
                    // Puts the device label first and the compare label in parentheses after it;
                    // with device text D and compare text C the result is "D(C)", with no space
                    // before the parenthesis.
                    string strRet = string.Format("{0}({1})", Resources.TriggerConditionTypeDeviceText, Resources.CompareTypeCompareText);

                    return strRet;
                }
                else if (compareData.ConditionData.CompareType == CompareType.ValueChanged)
                {
                    // Same composition as the Compare branch, with the value-changed label inside
                    // the parentheses instead, e.g. device text D and value-changed text V give
                    // "D(V)".
                    string strRet = string.Format("{0}({1})", Resources.TriggerConditionTypeDeviceText, Resources.CompareTypeValueChangedText);

                    return strRet;
                }
            }

            // Fallback for all remaining cases: the method adds nothing to StrConditionType and
            // returns it as stored, including null if the property holds null.
            return compareData.StrConditionType;
        }

        /// <summary>
        ///   トリガー条件比較概要文字列を取得します。
        /// </summary>
        /// <param name="compareData">比較データです。</param>
        /// <param name="settingType">設定項目種別 です。</param>
        /// <param name="settingIndex">設定項目設定位置 です。</param>
        /// <returns>トリガー比較概要文字列です。</returns>
        public static string GetConditionCompareSummary(TriggerConditionCompareData compareData, SettingType settingType, int settingIndex)
        {
            // At most one switch case appends to the builder, so it ends up with a single
            // fragment, or with nothing when the condition type matches no case.
            var strBuilder = new StringBuilder();

            // The switch has no default section. A TriggerConditionType value not listed below
            // produces an empty summary string instead of an exception, so a new condition type
            // needs its own case here to show any text.
            switch (compareData.TriggerConditionType)
            {
                case TriggerConditionType.Device:
                    // Device summaries are handed off entirely to GetConditionCountOrderSummary,
                    // using the nested ConditionData and passing the setting type and index
                    // through unchanged; this is the only case that uses those two parameters.
                    strBuilder.Append(GetConditionCountOrderSummary(compareData.ConditionData, settingType, settingIndex));
                    break;

                case TriggerConditionType.Cycle:
                    // IConstantInterval is inserted as format argument 0 of the cycle format
                    // resource, so the resource string alone decides where the number appears and
                    // with what surrounding text.
                    strBuilder.Append(string.Format(Resources.TriggerConditionTypeCycleFormat, compareData.IConstantInterval));
                    break;

                // The braces around this case give the five text variables and five tables their
                // own scope. Without them they would share the switch-wide declaration space with
                // the locals declared in the Event case.
                case TriggerConditionType.Time:
                {
                    // These empty defaults are always overwritten by the lookups further down
                    // before they are used. A failed lookup throws instead of leaving an empty
                    // string behind.
                    string strMonthType = string.Empty;
                    string strDayType = string.Empty;
                    string strHourType = string.Empty;
                    string strMinuteType = string.Empty;
                    string strSecondType = string.Empty;

                    // Each time field maps its enum value, cast to sbyte, to a display text.
                    // SortedList.Add throws ArgumentException on a duplicate key, so the members
                    // listed in each table must have distinct values that fit in sbyte. A value
                    // outside that range would wrap under an unchecked cast and could collide with
                    // another key.
                    var dicMonthType = new SortedList<sbyte, string>
                                           {
                                               {(sbyte) MonthType.None, Resources.MonthTypeNoneText},
                                               {(sbyte) MonthType.January, Resources.MonthTypeJanuaryText},
                                               {(sbyte) MonthType.February, Resources.MonthTypeFebruaryText},
                                               {(sbyte) MonthType.March, Resources.MonthTypeMarchText},
                                               {(sbyte) MonthType.April, Resources.MonthTypeAprilText},
                                               {(sbyte) MonthType.May, Resources.MonthTypeMayText},
                                               {(sbyte) MonthType.June, Resources.MonthTypeJuneText},
                                               {(sbyte) MonthType.July, Resources.MonthTypeJulyText},
                                               {(sbyte) MonthType.August, Resources.MonthTypeAugustText},
                                               {(sbyte) MonthType.September, Resources.MonthTypeSeptemberText},
                                               {(sbyte) MonthType.October, Resources.MonthTypeOctoberText},
                                               {(sbyte) MonthType.November, Resources.MonthTypeNovemberText},
                                               {(sbyte) MonthType.December, Resources.MonthTypeDecemberText},
                                               {(sbyte) MonthType.Any, Resources.MonthTypeAnyText}
                                           };

                    // The day table holds None, Day01 to Day31, and the Last and Any members, 34
                    // entries in all, each paired with its own resource text.
                    var dicDayType = new SortedList<sbyte, string>
                                         {
                                             {(sbyte) DayType.None, Resources.DayTypeNoneText},
                                             {(sbyte) DayType.Day01, Resources.DayTypeDay01Text},
                                             {(sbyte) DayType.Day02, Resources.DayTypeDay02Text},
                                             {(sbyte) DayType.Day03, Resources.DayTypeDay03Text},
                                             {(sbyte) DayType.Day04, Resources.DayTypeDay04Text},
                                             {(sbyte) DayType.Day05, Resources.DayTypeDay05Text},
                                             {(sbyte) DayType.Day06, Resources.DayTypeDay06Text},
                                             {(sbyte) DayType.Day07, Resources.DayTypeDay07Text},
                                             {(sbyte) DayType.Day08, Resources.DayTypeDay08Text},
                                             {(sbyte) DayType.Day09, Resources.DayTypeDay09Text},
                                             {(sbyte) DayType.Day10, Resources.DayTypeDay10Text},
                                             {(sbyte) DayType.Day11, Resources.DayTypeDay11Text},
                                             {(sbyte) DayType.Day12, Resources.DayTypeDay12Text},
                                             {(sbyte) DayType.Day13, Resources.DayTypeDay13Text},
                                             {(sbyte) DayType.Day14, Resources.DayTypeDay14Text},
                                             {(sbyte) DayType.Day15, Resources.DayTypeDay15Text},
                                             {(sbyte) DayType.Day16, Resources.DayTypeDay16Text},
                                             {(sbyte) DayType.Day17, Resources.DayTypeDay17Text},
                                             {(sbyte) DayType.Day18, Resources.DayTypeDay18Text},
                                             {(sbyte) DayType.Day19, Resources.DayTypeDay19Text},
                                             {(sbyte) DayType.Day20, Resources.DayTypeDay20Text},
                                             {(sbyte) DayType.Day21, Resources.DayTypeDay21Text},
                                             {(sbyte) DayType.Day22, Resources.DayTypeDay22Text},
                                             {(sbyte) DayType.Day23, Resources.DayTypeDay23Text},
                                             {(sbyte) DayType.Day24, Resources.DayTypeDay24Text},
                                             {(sbyte) DayType.Day25, Resources.DayTypeDay25Text},
                                             {(sbyte) DayType.Day26, Resources.DayTypeDay26Text},
                                             {(sbyte) DayType.Day27, Resources.DayTypeDay27Text},
                                             {(sbyte) DayType.Day28, Resources.DayTypeDay28Text},
                                             {(sbyte) DayType.Day29, Resources.DayTypeDay29Text},
                                             {(sbyte) DayType.Day30, Resources.DayTypeDay30Text},
                                             {(sbyte) DayType.Day31, Resources.DayTypeDay31Text},
                                             {(sbyte) DayType.Last, Resources.DayTypeLastText},
                                             {(sbyte) DayType.Any, Resources.DayTypeAnyText}
                                         };

                    // The hour table holds None, Hour00 to Hour23 and Any, 26 entries; the stored
                    // HourType must be one of these for the lookup below to succeed.
                    var dicHourType = new SortedList<sbyte, string>
                                          {
                                              {(sbyte) HourType.None, Resources.HourTypeNoneText},
                                              {(sbyte) HourType.Hour00, Resources.HourTypeHour00Text},
                                              {(sbyte) HourType.Hour01, Resources.HourTypeHour01Text},
                                              {(sbyte) HourType.Hour02, Resources.HourTypeHour02Text},
                                              {(sbyte) HourType.Hour03, Resources.HourTypeHour03Text},
                                              {(sbyte) HourType.Hour04, Resources.HourTypeHour04Text},
                                              {(sbyte) HourType.Hour05, Resources.HourTypeHour05Text},
                                              {(sbyte) HourType.Hour06, Resources.HourTypeHour06Text},
                                              {(sbyte) HourType.Hour07, Resources.HourTypeHour07Text},
                                              {(sbyte) HourType.Hour08, Resources.HourTypeHour08Text},
                                              {(sbyte) HourType.Hour09, Resources.HourTypeHour09Text},
                                              {(sbyte) HourType.Hour10, Resources.HourTypeHour10Text},
                                              {(sbyte) HourType.Hour11, Resources.HourTypeHour11Text},
                                              {(sbyte) HourType.Hour12, Resources.HourTypeHour12Text},
                                              {(sbyte) HourType.Hour13, Resources.HourTypeHour13Text},
                                              {(sbyte) HourType.Hour14, Resources.HourTypeHour14Text},
                                              {(sbyte) HourType.Hour15, Resources.HourTypeHour15Text},
                                              {(sbyte) HourType.Hour16, Resources.HourTypeHour16Text},
                                              {(sbyte) HourType.Hour17, Resources.HourTypeHour17Text},
                                              {(sbyte) HourType.Hour18, Resources.HourTypeHour18Text},
                                              {(sbyte) HourType.Hour19, Resources.HourTypeHour19Text},
                                              {(sbyte) HourType.Hour20, Resources.HourTypeHour20Text},
                                              {(sbyte) HourType.Hour21, Resources.HourTypeHour21Text},
                                              {(sbyte) HourType.Hour22, Resources.HourTypeHour22Text},
                                              {(sbyte) HourType.Hour23, Resources.HourTypeHour23Text},
                                              {(sbyte) HourType.Any, Resources.HourTypeAnyText}
                                          };

                    // The minute table holds None, Minute00 to Minute59 and Any, 62 entries, built
                    // in full on each call even though only one entry is read.
                    var dicMinuteType = new SortedList<sbyte, string>
                                            {
                                                {(sbyte) MinuteType.None, Resources.MinuteTypeNoneText},
                                                {(sbyte) MinuteType.Minute00, Resources.MinuteTypeMinute00Text},
                                                {(sbyte) MinuteType.Minute01, Resources.MinuteTypeMinute01Text},
                                                {(sbyte) MinuteType.Minute02, Resources.MinuteTypeMinute02Text},
                                                {(sbyte) MinuteType.Minute03, Resources.MinuteTypeMinute03Text},
                                                {(sbyte) MinuteType.Minute04, Resources.MinuteTypeMinute04Text},
                                                {(sbyte) MinuteType.Minute05, Resources.MinuteTypeMinute05Text},
                                                {(sbyte) MinuteType.Minute06, Resources.MinuteTypeMinute06Text},
                                                {(sbyte) MinuteType.Minute07, Resources.MinuteTypeMinute07Text},
                                                {(sbyte) MinuteType.Minute08, Resources.MinuteTypeMinute08Text},
                                                {(sbyte) MinuteType.Minute09, Resources.MinuteTypeMinute09Text},
                                                {(sbyte) MinuteType.Minute10, Resources.MinuteTypeMinute10Text},
                                                {(sbyte) MinuteType.Minute11, Resources.MinuteTypeMinute11Text},
                                                {(sbyte) MinuteType.Minute12, Resources.MinuteTypeMinute12Text},
                                                {(sbyte) MinuteType.Minute13, Resources.MinuteTypeMinute13Text},
                                                {(sbyte) MinuteType.Minute14, Resources.MinuteTypeMinute14Text},
                                                {(sbyte) MinuteType.Minute15, Resources.MinuteTypeMinute15Text},
                                                {(sbyte) MinuteType.Minute16, Resources.MinuteTypeMinute16Text},
                                                {(sbyte) MinuteType.Minute17, Resources.MinuteTypeMinute17Text},
                                                {(sbyte) MinuteType.Minute18, Resources.MinuteTypeMinute18Text},
                                                {(sbyte) MinuteType.Minute19, Resources.MinuteTypeMinute19Text},
                                                {(sbyte) MinuteType.Minute20, Resources.MinuteTypeMinute20Text},
                                                {(sbyte) MinuteType.Minute21, Resources.MinuteTypeMinute21Text},
                                                {(sbyte) MinuteType.Minute22, Resources.MinuteTypeMinute22Text},
                                                {(sbyte) MinuteType.Minute23, Resources.MinuteTypeMinute23Text},
                                                {(sbyte) MinuteType.Minute24, Resources.MinuteTypeMinute24Text},
                                                {(sbyte) MinuteType.Minute25, Resources.MinuteTypeMinute25Text},
                                                {(sbyte) MinuteType.Minute26, Resources.MinuteTypeMinute26Text},
                                                {(sbyte) MinuteType.Minute27, Resources.MinuteTypeMinute27Text},
                                                {(sbyte) MinuteType.Minute28, Resources.MinuteTypeMinute28Text},
                                                {(sbyte) MinuteType.Minute29, Resources.MinuteTypeMinute29Text},
                                                {(sbyte) MinuteType.Minute30, Resources.MinuteTypeMinute30Text},
                                                {(sbyte) MinuteType.Minute31, Resources.MinuteTypeMinute31Text},
                                                {(sbyte) MinuteType.Minute32, Resources.MinuteTypeMinute32Text},
                                                {(sbyte) MinuteType.Minute33, Resources.MinuteTypeMinute33Text},
                                                {(sbyte) MinuteType.Minute34, Resources.MinuteTypeMinute34Text},
                                                {(sbyte) MinuteType.Minute35, Resources.MinuteTypeMinute35Text},
                                                {(sbyte) MinuteType.Minute36, Resources.MinuteTypeMinute36Text},
                                                {(sbyte) MinuteType.Minute37, Resources.MinuteTypeMinute37Text},
                                                {(sbyte) MinuteType.Minute38, Resources.MinuteTypeMinute38Text},
                                                {(sbyte) MinuteType.Minute39, Resources.MinuteTypeMinute39Text},
                                                {(sbyte) MinuteType.Minute40, Resources.MinuteTypeMinute40Text},
                                                {(sbyte) MinuteType.Minute41, Resources.MinuteTypeMinute41Text},
                                                {(sbyte) MinuteType.Minute42, Resources.MinuteTypeMinute42Text},
                                                {(sbyte) MinuteType.Minute43, Resources.MinuteTypeMinute43Text},
                                                {(sbyte) MinuteType.Minute44, Resources.MinuteTypeMinute44Text},
                                                {(sbyte) MinuteType.Minute45, Resources.MinuteTypeMinute45Text},
                                                {(sbyte) MinuteType.Minute46, Resources.MinuteTypeMinute46Text},
                                                {(sbyte) MinuteType.Minute47, Resources.MinuteTypeMinute47Text},
                                                {(sbyte) MinuteType.Minute48, Resources.MinuteTypeMinute48Text},
                                                {(sbyte) MinuteType.Minute49, Resources.MinuteTypeMinute49Text},
                                                {(sbyte) MinuteType.Minute50, Resources.MinuteTypeMinute50Text},
                                                {(sbyte) MinuteType.Minute51, Resources.MinuteTypeMinute51Text},
                                                {(sbyte) MinuteType.Minute52, Resources.MinuteTypeMinute52Text},
                                                {(sbyte) MinuteType.Minute53, Resources.MinuteTypeMinute53Text},
                                                {(sbyte) MinuteType.Minute54, Resources.MinuteTypeMinute54Text},
                                                {(sbyte) MinuteType.Minute55, Resources.MinuteTypeMinute55Text},
                                                {(sbyte) MinuteType.Minute56, Resources.MinuteTypeMinute56Text},
                                                {(sbyte) MinuteType.Minute57, Resources.MinuteTypeMinute57Text},
                                                {(sbyte) MinuteType.Minute58, Resources.MinuteTypeMinute58Text},
                                                {(sbyte) MinuteType.Minute59, Resources.MinuteTypeMinute59Text},
                                                {(sbyte) MinuteType.Any, Resources.MinuteTypeAnyText}
                                            };

                    // The second table holds None and Second00 to Second59, 61 entries; its keys
                    // are the only SecondType values the lookup below accepts.
                    var dicSecondType = new SortedList<sbyte, string>
                                            {
                                                {(sbyte) SecondType.None, Resources.SecondTypeNoneText},
                                                {(sbyte) SecondType.Second00, Resources.SecondTypeSecond00Text},
                                                {(sbyte) SecondType.Second01, Resources.SecondTypeSecond01Text},
                                                {(sbyte) SecondType.Second02, Resources.SecondTypeSecond02Text},
                                                {(sbyte) SecondType.Second03, Resources.SecondTypeSecond03Text},
                                                {(sbyte) SecondType.Second04, Resources.SecondTypeSecond04Text},
                                                {(sbyte) SecondType.Second05, Resources.SecondTypeSecond05Text},
                                                {(sbyte) SecondType.Second06, Resources.SecondTypeSecond06Text},
                                                {(sbyte) SecondType.Second07, Resources.SecondTypeSecond07Text},
                                                {(sbyte) SecondType.Second08, Resources.SecondTypeSecond08Text},
                                                {(sbyte) SecondType.Second09, Resources.SecondTypeSecond09Text},
                                                {(sbyte) SecondType.Second10, Resources.SecondTypeSecond10Text},
                                                {(sbyte) SecondType.Second11, Resources.SecondTypeSecond11Text},
                                                {(sbyte) SecondType.Second12, Resources.SecondTypeSecond12Text},
                                                {(sbyte) SecondType.Second13, Resources.SecondTypeSecond13Text},
                                                {(sbyte) SecondType.Second14, Resources.SecondTypeSecond14Text},
                                                {(sbyte) SecondType.Second15, Resources.SecondTypeSecond15Text},
                                                {(sbyte) SecondType.Second16, Resources.SecondTypeSecond16Text},
                                                {(sbyte) SecondType.Second17, Resources.SecondTypeSecond17Text},
                                                {(sbyte) SecondType.Second18, Resources.SecondTypeSecond18Text},
                                                {(sbyte) SecondType.Second19, Resources.SecondTypeSecond19Text},
                                                {(sbyte) SecondType.Second20, Resources.SecondTypeSecond20Text},
                                                {(sbyte) SecondType.Second21, Resources.SecondTypeSecond21Text},
                                                {(sbyte) SecondType.Second22, Resources.SecondTypeSecond22Text},
                                                {(sbyte) SecondType.Second23, Resources.SecondTypeSecond23Text},
                                                {(sbyte) SecondType.Second24, Resources.SecondTypeSecond24Text},
                                                {(sbyte) SecondType.Second25, Resources.SecondTypeSecond25Text},
                                                {(sbyte) SecondType.Second26, Resources.SecondTypeSecond26Text},
                                                {(sbyte) SecondType.Second27, Resources.SecondTypeSecond27Text},
                                                {(sbyte) SecondType.Second28, Resources.SecondTypeSecond28Text},
                                                {(sbyte) SecondType.Second29, Resources.SecondTypeSecond29Text},
                                                {(sbyte) SecondType.Second30, Resources.SecondTypeSecond30Text},
                                                {(sbyte) SecondType.Second31, Resources.SecondTypeSecond31Text},
                                                {(sbyte) SecondType.Second32, Resources.SecondTypeSecond32Text},
                                                {(sbyte) SecondType.Second33, Resources.SecondTypeSecond33Text},
                                                {(sbyte) SecondType.Second34, Resources.SecondTypeSecond34Text},
                                                {(sbyte) SecondType.Second35, Resources.SecondTypeSecond35Text},
                                                {(sbyte) SecondType.Second36, Resources.SecondTypeSecond36Text},
                                                {(sbyte) SecondType.Second37, Resources.SecondTypeSecond37Text},
                                                {(sbyte) SecondType.Second38, Resources.SecondTypeSecond38Text},
                                                {(sbyte) SecondType.Second39, Resources.SecondTypeSecond39Text},
                                                {(sbyte) SecondType.Second40, Resources.SecondTypeSecond40Text},
                                                {(sbyte) SecondType.Second41, Resources.SecondTypeSecond41Text},
                                                {(sbyte) SecondType.Second42, Resources.SecondTypeSecond42Text},
                                                {(sbyte) SecondType.Second43, Resources.SecondTypeSecond43Text},
                                                {(sbyte) SecondType.Second44, Resources.SecondTypeSecond44Text},
                                                {(sbyte) SecondType.Second45, Resources.SecondTypeSecond45Text},
                                                {(sbyte) SecondType.Second46, Resources.SecondTypeSecond46Text},
                                                {(sbyte) SecondType.Second47, Resources.SecondTypeSecond47Text},
                                                {(sbyte) SecondType.Second48, Resources.SecondTypeSecond48Text},
                                                {(sbyte) SecondType.Second49, Resources.SecondTypeSecond49Text},
                                                {(sbyte) SecondType.Second50, Resources.SecondTypeSecond50Text},
                                                {(sbyte) SecondType.Second51, Resources.SecondTypeSecond51Text},
                                                {(sbyte) SecondType.Second52, Resources.SecondTypeSecond52Text},
                                                {(sbyte) SecondType.Second53, Resources.SecondTypeSecond53Text},
                                                {(sbyte) SecondType.Second54, Resources.SecondTypeSecond54Text},
                                                {(sbyte) SecondType.Second55, Resources.SecondTypeSecond55Text},
                                                {(sbyte) SecondType.Second56, Resources.SecondTypeSecond56Text},
                                                {(sbyte) SecondType.Second57, Resources.SecondTypeSecond57Text},
                                                {(sbyte) SecondType.Second58, Resources.SecondTypeSecond58Text},
                                                {(sbyte) SecondType.Second59, Resources.SecondTypeSecond59Text}
                                            };

                    // ダイジェスト
                    strMonthType = dicMonthType[(sbyte) compareData.MonthType];
                    // Each indexer lookup throws KeyNotFoundException when the stored enum value
                    // is not a key in its table. In that case the whole summary call fails rather
                    // than returning partial text, and the month lookup above follows the same
                    // rule.
                    strDayType = dicDayType[(sbyte) compareData.DayType];
                    strHourType = dicHourType[(sbyte) compareData.HourType];
                    strMinuteType = dicMinuteType[(sbyte) compareData.MinuteType];
                    strSecondType = dicSecondType[(sbyte) compareData.SecondType];
                    // The five texts fill format arguments 0 to 4 in the order month, day, hour,
                    // minute, second. Any resource format that rearranges the fields must keep
                    // those indices.
                    strBuilder.Append(string.Format(Resources.TriggerConditionTypeTimeFormat, strMonthType, strDayType, strHourType, strMinuteType, strSecondType));
                }
                    // Ends the Time case after the braced block; the tables built above go out of
                    // scope here and are rebuilt on the next call.
                    break;

                case TriggerConditionType.Unit:
                    // Unit conditions get one fixed resource text; no member of compareData is
                    // read for this case.
                    strBuilder.Append(Resources.SummarySettingNoneText);
                    break;

				case TriggerConditionType.Event:
					// The event title comes from the Event setting list at IEventSettingDataIndex;
					// the same index is also passed to the condition title lookup on the next
					// line.
					string strEventName = GetSettingDataTitle( SettingType.Event, compareData.IEventSettingDataIndex );
					// GetEventConditionDataTitle receives both the event setting index and
					// IEventConditionDataIndex, so both indices on compareData need to be set for
					// an event condition.
					string strConditionName = GetEventConditionDataTitle( compareData.IEventSettingDataIndex, compareData.IEventConditionDataIndex );
					// Event name and condition name fill format arguments 0 and 1 of the event
					// format resource, in that order.
					strBuilder.Append( string.Format( Resources.TriggerConditionTypeEventFormat, strEventName, strConditionName ) );
					break;

                case TriggerConditionType.Trigger:
                    strBuilder.Append(GetSettingDataTitle(SettingType.Logging, compareData.ILoggingSettingDataIndex));
                    break;

                case TriggerConditionType.Logging:
                    // The summary is the title of the Logging setting at ILoggingSettingDataIndex,
                    // appended as is without any surrounding format text.
                    strBuilder.Append(GetSettingDataTitle(SettingType.Logging, compareData.ILoggingSettingDataIndex));
                    break;

                case TriggerConditionType.Interval:
                    // Interval text is built by GetIntervalTimeSummary from the raw time value and
                    // its unit type, so how the number and unit are combined is decided there.
                    strBuilder.Append(GetIntervalTimeSummary(compareData.IIntervalTime, compareData.IntervalTimeUnitType));
                    break;
            }

            // Returns the single fragment appended above, or an empty string when no case matched.
            return strBuilder.ToString();
        }

        #endregion
    }
}
