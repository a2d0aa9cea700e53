/*
 * Declares internal enumerations for CSV import settings: the network group of a unit, which
 * credential or ping key is checked, which IP field is checked, trigger condition kinds,
 * save-switch kinds, logging line edge or level, and old and new condition kinds. Most of these
 * give explicit integer values, so a cast between a member and its integer keeps the same number.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// ネットワーク種別
    /// </summary>
    internal enum UnitGroupType
    {
        /// <summary>
        /// None comes first, so it takes 0 and is the default value of an uninitialized
        /// UnitGroupType.
        /// </summary>
        None,
        Melsecnet,
        Cclink,
        InternalEthernet
    }

    /// <summary>
    /// チェック対象キー種別
    /// </summary>
    internal enum CheckKeyType
    {
        UserName,
        Password,
        PingTestTarget
    }

    /// <summary>
    /// IPアドレスチェック
    /// </summary>
    internal enum IPAddressCheckType
    {
        IPAddress,
        SubnetMask,
        DefaultGateway
    }

    /// <summary>
    /// ログデータCSVファイルインポートトリガー条件種別
    /// </summary>
    internal enum CsvImportTriggerConditionType
    {
        None        = 0,
        Compare     = 1,
        ValueChanged= 2,
        Cycle       = 3,
        Interval    = 4,
        Time        = 5,
        Unit        = 6
    }

    /// <summary>
    /// 保存切り替え区分
    /// </summary>
    internal enum SaveSwitchType
    {
        None        = 0,
        Record      = 1,
        FileSize    = 2,
        Condition   = 3,
        Trigger     = 4,
        Multi       = 5
    }

    /// <summary>
    /// 記録条件区分
    /// </summary>
    internal enum LoggingLineType
    {
        None    = 0,
        Edge    = 1,
        Level   = 2
    }

    /// <summary>
    /// 条件種別（旧）
    /// </summary>
    internal enum ConditionDataType
    {
        /// <summary>
        /// ConditionDataType has four separate combine members (And, Or, Count, Order), where
        /// ConditionType below has a single Combine member.
        /// </summary>
        None            = 0,
        Single          = 1,
        CombineAnd      = 2,
        CombineOr       = 3,
        CombineCount    = 4,
        CombineOrder    = 5
    }
            
    /// <summary>
    /// 条件種別
    /// </summary>
    internal enum ConditionType
    {
        None    = 0,
        Single  = 1,
        Combine = 2
    }
}
