/*
 * ファイル概要：
 *  ・CSVインポート機能（ユーティリティ）ユーティリティクラス
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common ;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail ;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /**
     * <summary>
     * CSVインポート機能クラス
     * </summary>
    */
    internal static partial class CsvImportUtil
    {
        /**
         * <summary>
         * アクセス先CPUの入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsAccessCpuEnabled( SortedList<string, string> csvTextMap, string colName )
        {
            // The method enables a column from the values already read into csvTextMap for the
            // same row. The switch on a string compares ordinally and case-sensitively, and so
            // does each == test below, so only the exact upper-case token matches. A column that
            // reaches break, or is not listed, ends at the single return false at the bottom.
            switch ( colName )
            {
                // NO, NAME and OTHETYPE are enabled whatever the map holds, because they are read
                // before any condition. A column that other rules depend on must stay enabled
                // here, or those rules would always see an unwanted value.
                case "NO": 
                    return true;
				case "NAME":
					return true;
                case "OTHETYPE":
                    return true;
                // The first module column only applies when OTHETYPE is exactly "OTHER". Any other
                // text, including an empty or null value, makes the case break and fall through to
                // return false.
                case "NT1MOD1":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER") { return true; }
                        break;
                    }
                // The I/O column needs both checks, OTHETYPE "OTHER" and NT1MOD1 "CCLINK" or
                // "SERIAL". For example, OTHER with CCLINK gives true, while OTHER with ETHER
                // breaks out and returns false.
                case "NT1MOD1IO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER")
                        {
                            if (GetCsvText(csvTextMap, "NT1MOD1") == "CCLINK" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "SERIAL")
                            {
                                return true;
                            }
                        }
                        break;
                    }
                // All three conditions must hold at once. With OTHETYPE OTHER, NT1MOD1 HSDL and
                // NT1MOD2 ETHERMOD this returns true. If NT1MOD2 holds any other text, the same
                // row returns false.
                case "NT1MOD1STNO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") == "HSDL" &&
                            GetCsvText(csvTextMap, "NT1MOD2") == "ETHERMOD")
                        {
                            return true;
                        }
                        break;
                    }
                // The second-module columns NT1MOD2 and NT1MOD2ADRS share one rule: OTHETYPE must
                // be "OTHER" and the first module must be "HSDL". So the second-module block only
                // opens behind an HSDL first module.
                case "NT1MOD2":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") == "HSDL")
                        {
                            return true;
                        }
                        break;
                    }
                case "NT1MOD2ADRS":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") == "HSDL")
                        {
                            return true;
                        }
                        break;
                    }
                // There are two routes to true under OTHETYPE "OTHER". The first is a first module
                // of CCIEC, CCIEF, NETH or ETHER. The second is an HSDL first module paired with
                // an ETHERMOD second module. CCLINK and SERIAL are not in the list, so their rows
                // keep this column off.
                case "NT1MOD2NETNO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER")
                        {
                            if (GetCsvText(csvTextMap, "NT1MOD1") == "CCIEC" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "CCIEF" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "NETH" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "ETHER")
                            {
                                return true;
                            }
                            if (GetCsvText(csvTextMap, "NT1MOD1") == "HSDL" &&
                                GetCsvText(csvTextMap, "NT1MOD2") == "ETHERMOD")
                            {
                                return true;
                            }
                        }
                        break;
                    }
                // This uses the same two routes as NT1MOD2NETNO, except that the first list also
                // accepts CCLINK and SERIAL. For example, OTHER with CCLINK enables this station
                // column but not the network column above.
                case "NT1MOD2STNO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER")
                        {
                            if (GetCsvText(csvTextMap, "NT1MOD1") == "CCIEC" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "CCIEF" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "NETH" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "CCLINK" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "ETHER" ||
                                GetCsvText(csvTextMap, "NT1MOD1") == "SERIAL")
                            {
                                return true;
                            }
                            if (GetCsvText(csvTextMap, "NT1MOD1") == "HSDL" &&
                                GetCsvText(csvTextMap, "NT1MOD2") == "ETHERMOD")
                            {
                                return true;
                            }
                        }
                        break;
                    }
                // The inequality means any first module other than exactly "HSDL" qualifies,
                // including an empty value. For example, OTHETYPE OTHER with NT1MOD1 CCIEF gives
                // true, and OTHER with HSDL gives false.
                case "NT1USECO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") != "HSDL")
                        {
                            return true;
                        }
                        break;
                    }
                // The second-network columns repeat the NT1USECO gate and also need NT1USECO to be
                // "YES". So they switch off as soon as the first module becomes HSDL or the flag
                // is anything but YES.
                case "NT2MOD1":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") != "HSDL" &&
                            GetCsvText(csvTextMap, "NT1USECO") == "YES")
                        {
                            return true;
                        }
                        break;
                    }
                // Behind the shared three-part gate, the I/O column further needs NT2MOD1 to be
                // CCLINK or SERIAL. This mirrors the first network's I/O rule.
                case "NT2MOD1IO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") != "HSDL" &&
                            GetCsvText(csvTextMap, "NT1USECO") == "YES")
                        {
                            if (GetCsvText(csvTextMap, "NT2MOD1") == "CCLINK" ||
                                GetCsvText(csvTextMap, "NT2MOD1") == "SERIAL")
                            {
                                return true;
                            }
                        }
                        break;
                    }
                // The type list matches the first network's NETNO list, CCIEC, CCIEF, NETH and
                // ETHER. Unlike NT1MOD2NETNO, there is no HSDL/ETHERMOD route here.
                case "NT2MOD1NETNO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT1MOD1") != "HSDL" &&
                            GetCsvText(csvTextMap, "NT1USECO") == "YES")
                        {
                            if (GetCsvText(csvTextMap, "NT2MOD1") == "CCIEC" ||
                                GetCsvText(csvTextMap, "NT2MOD1") == "CCIEF" ||
                                GetCsvText(csvTextMap, "NT2MOD1") == "NETH" ||
                                GetCsvText(csvTextMap, "NT2MOD1") == "ETHER")
                            {
                                return true;
                            }
                        }
                        break;
                    }
                // This gate reads NT2MOD1 rather than NT1MOD1 in its inequality and has no type
                // list. So with OTHER and NT1USECO YES, any NT2MOD1 value other than exactly HSDL
                // enables the column.
                case "NT2MOD1STNO":
                    {
                        if (GetCsvText(csvTextMap, "OTHETYPE") == "OTHER" &&
                            GetCsvText(csvTextMap, "NT2MOD1") != "HSDL" &&
                            GetCsvText(csvTextMap, "NT1USECO") == "YES")
                        {
                            return true;
                        }
                        break;
                    }
                // MLTCPU and CMPGLABL are unconditional and return before any lookup in the map.
                case "MLTCPU":
                    return true;

            	case "CMPGLABL":
            		return true;

            	// The path column follows its checkbox: it is only enabled when CMPGLABL is
            	// exactly "YES".
            	case "CMPGLABLPATH":
            		if(GetCsvText(csvTextMap, "CMPGLABL") == "YES")
            		{
            			return true;
					}
            		break;

            	case "CMPDCMNT":
            		return true;

            	// CMPDCMNTIMPTYPE and CMPDCMNTPATH are both gated by the same CMPDCMNT "YES" test.
            	// Changing one rule without the other would let them disagree.
            	case "CMPDCMNTIMPTYPE":
					if(GetCsvText(csvTextMap, "CMPDCMNT") == "YES")
					{
						return true;
					}
					break;

            	case "CMPDCMNTPATH":
					if(GetCsvText(csvTextMap, "CMPDCMNT") == "YES")
					{
						return true;
					}
					break;

				// Unknown column names land here and break, which leads to the common false
				// return. A lower-case spelling of a listed name also ends up here.
				default:
            		break;
            }
            // This is the single exit for every case that broke out of the switch without
            // returning true.
            return false;
        }

        /**
         * <summary>
         * FTP機能の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsFtpEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // Of the three listed columns, only OPTRESENDBUFNUM consults the map. There is no
            // default branch, so an unlisted name falls out of the switch to the false return
            // below.
            switch (colName)
            {
                case "OPTRESEND":
                    return true;
                // The buffer count is only enabled when OPTRESEND is exactly "YES". For example,
                // OPTRESEND "NO" makes this column return false.
                case "OPTRESENDBUFNUM":
                    if (GetCsvText(csvTextMap, "OPTRESEND") == "YES")
                    {
                        return true;
                    }
                    break;
                case "OPTNOTICOMP":
                    return true;

            }

            // This is reached by unlisted columns and by the OPTRESENDBUFNUM break.
            return false;

        }

        /**
         * <summary>
         * FTPデータ詳細の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsFtpDetailEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // The six listed columns are always enabled, and csvTextMap is never read in this
            // method. So the result depends on the column name alone.
            switch (colName)
            {
                case "NO":
                    return true;
                case "SRVNAME":
                    return true;
                case "USRNAME":
                    return true;
                case "PSWD":
                    return true;
                case "DIRPASS":
                    return true;
                case "TRNMODE":
                    return true;

            }

            // Any other column name returns false.
            return false;

        }

        /**
        * <summary>
        * アカウントの入力端子の各項目の有効／無効を決める
        * </summary>
        * <param name="csvTextMap">CSVデータ一括格納用</param>
        * <param name="colName">CSV列名</param>
        * <returns>有効ならtrue</returns>
       */
        private static bool IsAccountEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // Only AUTH is enabled in this section, whatever the map contains.
            switch (colName)
            {
                case "AUTH":
                    return true;                   
            }

            return false;

        }

        /**
         * <summary>
         * アカウント詳細の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsAccountDetailEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // The fixed columns NO, USRNAME, PSWD and AUTH are always enabled. The DEL columns
            // that follow depend on AUTH read from the same row.
            switch (colName)
            {
                case "NO":
                    return true;
                case "USRNAME":
                    return true;
                case "PSWD":
                    return true;
                case "AUTH":
                    return true;
                // DELLOG, DELEVT, DELRPT and DELRCP share one rule: the row's AUTH must be exactly
                // "MAINTE". Any other authority value disables all four.
                case "DELLOG":
                    if (GetCsvText(csvTextMap, "AUTH") == "MAINTE")
                    {
                        return true;
                    }
                    break;
                case "DELEVT":
                    if (GetCsvText(csvTextMap, "AUTH") == "MAINTE")
                    {
                        return true;
                    }
                    break;
                case "DELRPT":
                    if (GetCsvText(csvTextMap, "AUTH") == "MAINTE")
                    {
                        return true;
                    }
                    break;
                case "DELRCP":
                    if (GetCsvText(csvTextMap, "AUTH") == "MAINTE")
                    {
                        return true;
                    }
                    break;
                // The application-wide IsExEventEnabled flag from the AppBaseManager instance is
                // checked before the row. When that flag is false, the column is disabled even for
                // a MAINTE account. When it is true, the column follows the same AUTH rule as the
                // other DEL columns.
                case "DELEXEVT":
                    if (GalleRex.QD81DL96.HSDLUtilBase.AppBaseManager.GetInstance().IsExEventEnabled)
                    {
                        if (GetCsvText(csvTextMap, "AUTH") == "MAINTE")
                        {
                            return true;
                        }
                    }
                    break;

                // Unlisted columns return false directly. The trailing return below is reached
                // only through the break statements.
                default:
                    return false;
            }

            return false;

        }

        /**
         * <summary>
         * 定周期自動ロギングの入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <param name="isExEventMode">イベント考慮モード</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsAutoLoggingEnabled(SortedList<string, string> csvTextMap, string colName, bool isExEventMode)
        {
            // Every stop-condition column depends on ATLG being "YES". The isExEventMode argument
            // is supplied by the caller rather than read from the map.
            switch (colName)
            {
                case "ATLG":
                    return true;
                case "STOPFILEMAX":
                    if (GetCsvText(csvTextMap, "ATLG") == "YES")
                    {
                        return true;
                    }
                    break;
                // When isExEventMode is true, this column is disabled regardless of the map.
                // Otherwise it needs both ATLG and STOPFILEMAX to be "YES". For example, mode
                // false with YES/YES gives true, and mode true with the same values gives false.
                case "STOPFILEMAXTYPE":
                    if (!isExEventMode && (GetCsvText(csvTextMap, "ATLG") == "YES") && 
                        (GetCsvText(csvTextMap, "STOPFILEMAX") == "YES"))
                    {
                        return true;
                    }
                    break;
                // STOPTIMER itself only needs logging switched on through ATLG.
                case "STOPTIMER":
                    if (GetCsvText(csvTextMap, "ATLG") == "YES")
                    {
                        return true;
                    }
                    break;
                // The timer value needs both the logging switch and the timer switch. ATLG YES
                // with STOPTIMER NO still returns false.
                case "STOPTIMERTIME":
                    if ((GetCsvText(csvTextMap, "ATLG") == "YES") &&
                        (GetCsvText(csvTextMap, "STOPTIMER") == "YES"))
                    {
                        return true;
                    }
                    break;                   
                default:
                    return false;
            }
            return false;

        }

        /**
         * <summary>
         * 高速サンプリングの入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsHighSpeedSamplingEnabled(SortedList<string, string> csvTextMap, string colName)
        {

            // Only HSTYPE is enabled here, and the map is not consulted.
            switch (colName)
            {
                case "HSTYPE":
                    return true;
                                    
            }

            return false;

        }

        /**
         * <summary>
         * コンパクトフラッシュ利用の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsCompactFlashEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // FRCP is the master switch for this section. TYPE is enabled beneath it, and TYPE in
            // turn picks which one of PERCENT or SIZE is enabled.
            switch (colName)
            {
                case "FRCP":
                    return true;
                case "TYPE":
                    if (GetCsvText(csvTextMap, "FRCP") == "YES")
                    {
                        return true;
                    }
                    break;
                // PERCENT and SIZE are mutually exclusive. For example, FRCP YES with TYPE PERCENT
                // enables PERCENT and disables SIZE, and TYPE SIZE reverses that.
                case "PERCENT":
                    if ((GetCsvText(csvTextMap, "FRCP") == "YES") &&
                        (GetCsvText(csvTextMap, "TYPE") == "PERCENT"))
                    {
                        return true;
                    }
                    break;
                case "SIZE":
                    if ((GetCsvText(csvTextMap, "FRCP") == "YES") &&
                        (GetCsvText(csvTextMap, "TYPE") == "SIZE"))
                    {
                        return true;
                    }
                    break;
                // Unlisted names return false directly.
                default:
                    return false;
            }
            return false;

        }

        /**
         * <summary>
         * 運転状態の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsOperationModeEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // Only EXEVENTMODE is enabled here, and the map is not consulted.
            switch (colName)
            {
                case "EXEVENTMODE":
                    return true;
            }

            return false;

        }

        /**
         * <summary>
         * データロギング用データ詳細の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <returns>有効ならtrue</returns>
         */
        private static bool IsDataLoggingDataEnabled(SortedList<string, string> csvTextMap, string colName)
        {
            // The rules below form several independent trees. SMPTYPE drives sampling, PRD drives
            // period, TFFLGTP drives trigger, TFFFILE drives file format, SAVSWICTMNTYPE drives
            // file switching, SAVNAMETYPE drives file naming and SAVFTPT drives the transfer
            // entries. Each tree depends only on its own controlling column.
            switch (colName)
            {
                case "NAME":
                    return true;
                case "TFFLGTP":
                    return true;
                case "TFFFILE":
                    return true;
                case "SMPTYPE":
                    return true;
                // The high-speed sub-columns only apply when SMPTYPE is exactly "HIGHSPEED".
                case "SMPHSPDTYPE":
                    if (GetCsvText(csvTextMap, "SMPTYPE") == "HIGHSPEED")
                    {
                        return true;
                    }
                    break;
                // The time value additionally needs SMPHSPDTYPE "TIME". For example, HIGHSPEED
                // with any other type breaks out and returns false.
                case "SMPHSPDTIME":
                    if ((GetCsvText(csvTextMap, "SMPTYPE") == "HIGHSPEED") &&
                        (GetCsvText(csvTextMap, "SMPHSPDTYPE") == "TIME"))
                    {
                        return true;
                    }
                    break;
                // SMPHSPDCONT needs only HIGHSPEED and ignores SMPHSPDTYPE, unlike SMPHSPDTIME.
                case "SMPHSPDCONT":
                    if (GetCsvText(csvTextMap, "SMPTYPE") == "HIGHSPEED")
                    {
                        return true;
                    }
                    break;
                // General sampling mirrors the high-speed branch, keyed on SMPTYPE "GENERAL".
                case "SMPGNRLTYPE":
                    if (GetCsvText(csvTextMap, "SMPTYPE") == "GENERAL")
                    {
                        return true;
                    }
                    break;
                case "SMPGNRLTIME":
                    if ((GetCsvText(csvTextMap, "SMPTYPE") == "GENERAL") &&
                        (GetCsvText(csvTextMap, "SMPGNRLTYPE") == "TIME"))
                    {
                        return true;
                    }
                    break;
                // SMPGNRLONHRTIME and SMPGNRLONHRUNIT share one rule: GENERAL sampling with
                // SMPGNRLTYPE "ONHR". With GENERAL/TIME, both are off and only SMPGNRLTIME is on.
                case "SMPGNRLONHRTIME":
                    if ((GetCsvText(csvTextMap, "SMPTYPE") == "GENERAL") &&
                        (GetCsvText(csvTextMap, "SMPGNRLTYPE") == "ONHR"))
                    {
                        return true;
                    }
                    break;
                case "SMPGNRLONHRUNIT":
                    if ((GetCsvText(csvTextMap, "SMPTYPE") == "GENERAL") &&
                        (GetCsvText(csvTextMap, "SMPGNRLTYPE") == "ONHR"))
                    {
                        return true;
                    }
                    break;
                case "PRD":
                    return true;
                // PRDTYPE and PRDCOMB both follow the PRD checkbox being "YES".
                case "PRDTYPE":
                    if (GetCsvText(csvTextMap, "PRD") == "YES")
                    {
                        return true;
                    }
                    break;
                case "PRDCOMB":
                    if (GetCsvText(csvTextMap, "PRD") == "YES")
                    {
                        return true;
                    }
                    break;
                // The trigger columns form a chain. TFFLGTP must be "TRIGGER", then TRGCONDTYPE
                // "COMBINE" opens TRGCOMPTYPE, whose TIMES or ORDER value picks the next columns.
                case "TRGCONDTYPE":
                    if (GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER")
                    {
                        return true;
                    }
                    break;
                case "TRGCOMPTYPE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE"))
                    {
                        return true;
                    }
                    break;
                // TRGCOMPTIMESTYPE needs the full chain TRIGGER, then COMBINE, then TIMES.
                case "TRGCOMPTIMESTYPE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTYPE") == "TIMES"))
                    {
                        return true;
                    }
                    break;
                // This is the deepest trigger rule, with four conditions. TRIGGER, COMBINE, TIMES
                // and TRGCOMPTIMESTYPE TERMINAL gives true. Changing only the last value to
                // anything else gives false.
                case "TRGCOMPTIMESNUMOPE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTYPE") == "TIMES") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTIMESTYPE") == "TERMINAL"))
                    {
                        return true;
                    }
                    break;
                // TRGCOMPTIMESNUM stops one level short of the operand rule. It is enabled for
                // TRIGGER, COMBINE and TIMES whatever TRGCOMPTIMESTYPE holds.
                case "TRGCOMPTIMESNUM":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTYPE") == "TIMES"))
                    {
                        return true;
                    }
                    break;
                // The ORDER branch enables TRGCOMPORDERTYPE and TRGCOMPORDERTIMEOUT under the same
                // three conditions, so TIMES and ORDER columns are never on together.
                case "TRGCOMPORDERTYPE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTYPE") == "ORDER"))
                    {
                        return true;
                    }
                    break;
                case "TRGCOMPORDERTIMEOUT":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TRGCONDTYPE") == "COMBINE") &&
                        (GetCsvText(csvTextMap, "TRGCOMPTYPE") == "ORDER"))
                    {
                        return true;
                    }
                    break;
                // LLNTYPE, LLNBEFOR and LLNAFTER only need trigger logging, TFFLGTP "TRIGGER".
                case "LLNTYPE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER"))
                    {
                        return true;
                    }
                    break;
                case "LLNBEFOR":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER"))
                    {
                        return true;
                    }
                    break;
                case "LLNAFTER":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER"))
                    {
                        return true;
                    }
                    break;
                // The total count also needs LLNTYPE to equal the literal "RIBERISEFLAF" exactly
                // as written. The CSV import value must match that spelling for the column to be
                // enabled.
                case "LLNTOTAL":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "LLNTYPE") == "RIBERISEFLAF"))
                    {
                        return true;
                    }
                    break;
                // The CSV date columns chain from TFFFILE "CSV" to CSVDATE "YES" to CSVDATESPFRMT
                // "YES". Each level needs every level above it.
                case "CSVDATE":
                    if (GetCsvText(csvTextMap, "TFFFILE") == "CSV")
                    {
                        return true;
                    }
                    break;
                case "CSVDATESPFRMT":
                    if ((GetCsvText(csvTextMap, "TFFFILE") == "CSV") &&
                        (GetCsvText(csvTextMap, "CSVDATE") == "YES"))
                    {
                        return true;
                    }
                    break;
                // CSVDATEDATSTR and CSVDATEFRMT use the identical three-level condition. For
                // example, CSV, YES, NO disables both.
                case "CSVDATEDATSTR":
                    if ((GetCsvText(csvTextMap, "TFFFILE") == "CSV") &&
                        (GetCsvText(csvTextMap, "CSVDATE") == "YES") &&
                        (GetCsvText(csvTextMap, "CSVDATESPFRMT") == "YES"))
                    {
                        return true;
                    }
                    break;
                case "CSVDATEFRMT":
                    if ((GetCsvText(csvTextMap, "TFFFILE") == "CSV") &&
                        (GetCsvText(csvTextMap, "CSVDATE") == "YES") &&
                        (GetCsvText(csvTextMap, "CSVDATESPFRMT") == "YES"))
                    {
                        return true;
                    } 
                    break;
                // The CSV trigger column needs both trigger logging and the CSV format. TRIGGER
                // with BINARY enables BINTRIG instead.
                case "CSVTRIG":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TFFFILE") == "CSV"))
                    {
                        return true;
                    }
                    break;
                // CSVTRIGDATSTR, CSVTRIGRISE and CSVTRIGFALL share one rule, adding CSVTRIG "YES"
                // on top of TRIGGER and CSV.
                case "CSVTRIGDATSTR":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TFFFILE") == "CSV") &&
                        (GetCsvText(csvTextMap, "CSVTRIG") == "YES"))
                    {
                        return true;
                    }
                    break;
                case "CSVTRIGRISE":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TFFFILE") == "CSV") && 
                        (GetCsvText(csvTextMap, "CSVTRIG") == "YES"))
                    {
                        return true;
                    }
                    break;
                case "CSVTRIGFALL":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TFFFILE") == "CSV") && 
                        (GetCsvText(csvTextMap, "CSVTRIG") == "YES"))
                    {
                        return true;
                    }
                    break;
                // The index column depends only on the file format, not on the logging type.
                case "CSVINDX":
                    if (GetCsvText(csvTextMap, "TFFFILE") == "CSV")
                    {
                        return true;
                    }
                    break;
                // The binary tree mirrors the CSV one, keyed on TFFFILE "BINARY". For example,
                // BINDATETYPE needs BINDATE "YES" as well.
                case "BINDATE":
                    if (GetCsvText(csvTextMap, "TFFFILE") == "BINARY")
                    {
                        return true;
                    }
                    break;
                case "BINDATETYPE":
                    if ((GetCsvText(csvTextMap, "TFFFILE") == "BINARY") &&
                        (GetCsvText(csvTextMap, "BINDATE") == "YES"))
                    {
                        return true;
                    }
                    break;
                case "BININDX":
                    if (GetCsvText(csvTextMap, "TFFFILE") == "BINARY")
                    {
                        return true;
                    }
                    break;
                case "BINTRIG":
                    if ((GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER") &&
                        (GetCsvText(csvTextMap, "TFFFILE") == "BINARY"))
                    {
                        return true;
                    }
                    break;
                // SAVDEST and the switching type SAVSWICTMNTYPE are always enabled, since the
                // switching rules below read SAVSWICTMNTYPE.
                case "SAVDEST":
                    return true;
                case "SAVSWICTMNTYPE":
                    return true;
                // The three MULTI checkboxes, SAVSWICTMNTYPEREC, SAVSWICTMNTYPEFILE and
                // SAVSWICTMNTYPECOND, are only enabled when the switching type is "MULTI".
                case "SAVSWICTMNTYPEREC":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        return true;
                    }
                    break;
                case "SAVSWICTMNTYPEFILE":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        return true;
                    }
                    break;
                case "SAVSWICTMNTYPECOND":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        return true;
                    }
                    break;
                // The trigger checkbox under MULTI additionally needs trigger logging. With MULTI
                // and non-trigger logging it is off.
                case "SAVSWICTMNTYPETRIG":
                    if (GetCsvText(csvTextMap, "TFFLGTP") == "TRIGGER")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                        {
                            return true;
                        }
                    }
                    break;
                // There are two routes to true: a plain RECORD switching type, or MULTI with the
                // record checkbox ticked. For example, MULTI with SAVSWICTMNTYPEREC "NO" returns
                // false.
                case "SAVSWICTMNRECNUM":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "RECORD")
                    {
                        return true;
                    }
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNTYPEREC") == "YES")
                        {
                            return true;
                        }
                    }
                    break;
                // This uses the same two-route pattern as the record count: FILESIZE alone, or
                // MULTI with SAVSWICTMNTYPEFILE "YES".
                case "SAVSWICTMNFILESIZE":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "FILESIZE")
                    {
                        return true;
                    }
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNTYPEFILE") == "YES")
                        {
                            return true;
                        }
                    }
                    break;
                // CONDITION alone enables the condition type, and MULTI needs SAVSWICTMNTYPECOND
                // "YES".
                case "SAVSWICTMNCONDTYPE":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "CONDITION")
                    {
                        return true;
                    }
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNTYPECOND") == "YES")
                        {
                            return true;
                        }
                    }
                    break;
                // The combine comparison needs the condition type to be "COMBINE" on either route.
                // For example, CONDITION with COMBINE gives true, and MULTI with COND YES and
                // COMBINE gives true. MULTI with COND NO gives false even if COMBINE is set.
                case "SAVSWICTMNCOMPTYPE":
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "CONDITION")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNCONDTYPE") == "COMBINE")
                        {
                            return true;
                        }
                    }
                    if (GetCsvText(csvTextMap, "SAVSWICTMNTYPE") == "MULTI")
                    {
                        if (GetCsvText(csvTextMap, "SAVSWICTMNTYPECOND") == "YES")
                        {
                            if (GetCsvText(csvTextMap, "SAVSWICTMNCONDTYPE") == "COMBINE")
                            {
                                return true;
                            }
                        }
                    }
                    break;
                case "SAVNAMETYPE":
                    return true;
                // SAVNAMESIMPNAME, SAVNAMESIMPDATE and SAVNAMESIMPTIME are enabled only for
                // SAVNAMETYPE "SIMPLE".
                case "SAVNAMESIMPNAME":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE")
                    {
                        return true;
                    }
                    break;
                case "SAVNAMESIMPDATE":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE")
                    {
                        return true;
                    }
                    break;
                case "SAVNAMESIMPTIME":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "SIMPLE")
                    {
                        return true;
                    }
                    break;
                // SAVNAMEDETLFRMT, SAVNAMEDETLDATA1 and SAVNAMEDETLDATA2 are enabled only for
                // SAVNAMETYPE "DETAILED".
                case "SAVNAMEDETLFRMT":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED")
                    {
                        return true;
                    }
                    break;
                case "SAVNAMEDETLDATA1":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED")
                    {
                        return true;
                    }
                    break;
                case "SAVNAMEDETLDATA2":
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED")
                    {
                        return true;
                    }
                    break;
                case "SAVNAMETIMETYPE":
                    // The decision for this column is not made inline. A SaveFileNameData is
                    // filled from the row and passed to
                    // DataManager.GetSaveFileNameDateTypeEnabled. The local variable is declared
                    // directly in a switch section, so its name is in scope for the whole switch
                    // block and cannot be reused by another case.
                    SaveFileNameData saveFileNameData = new SaveFileNameData();

                    // Any name type other than exactly "DETAILED", including an empty value, maps
                    // to Simple.
                    if (GetCsvText(csvTextMap, "SAVNAMETYPE") == "DETAILED")
                    {
                        saveFileNameData.SaveFileNameType = SaveFileNameType.Detail;
                    }
                    else
                    {
                        saveFileNameData.SaveFileNameType = SaveFileNameType.Simple;
                    }
                    // The three simple-name flags are copied whatever the name type is. Each flag
                    // is true only for an exact "YES".
                    saveFileNameData.BAddName = (GetCsvText(csvTextMap, "SAVNAMESIMPNAME") == "YES");
                    saveFileNameData.BAddDate = (GetCsvText(csvTextMap, "SAVNAMESIMPDATE") == "YES");
                    saveFileNameData.BAddTime = (GetCsvText(csvTextMap, "SAVNAMESIMPTIME") == "YES");
                    string strSaveFileNameFormat = GetCsvText(csvTextMap, "SAVNAMEDETLFRMT");
                    // The format is only assigned when a non-null text came back. Otherwise
                    // StrSaveFileNameFormat keeps whatever the SaveFileNameData constructor set.
                    if (strSaveFileNameFormat != null)
                    {
                        saveFileNameData.StrSaveFileNameFormat = strSaveFileNameFormat;
                    }

                    // The column is enabled exactly when the DataManager check on the assembled
                    // settings returns true, and otherwise the case breaks to false.
                    if (DataManager.GetSaveFileNameDateTypeEnabled(saveFileNameData))
                    {
                        return true;
                    }
                    break;
                // The file-number and transfer switch columns are always enabled.
                case "SAVFNUM":
                    return true;
                case "SAVFNUMTYPE":
                    return true;
                case "SAVFTPT":
                    return true;
                // The three transfer entries, SAVFTPT1, SAVFTPT2 and SAVFTPT3, all follow SAVFTPT
                // being "YES".
                case "SAVFTPT1":
                    if (GetCsvText(csvTextMap, "SAVFTPT") == "YES")
                    {
                        return true;
                    }
                    break;
                case "SAVFTPT2":
                    if (GetCsvText(csvTextMap, "SAVFTPT") == "YES")
                    {
                        return true;
                    }
                    break;
                case "SAVFTPT3":
                    if (GetCsvText(csvTextMap, "SAVFTPT") == "YES")
                    {
                        return true;
                    }
                    break;
                // Unlisted names return false directly. The final return serves the break paths.
                default:
                    return false;
            }
            return false;

        }

        /**
         * <summary>
         * デバイスデータ詳細の入力端子の各項目の有効／無効を決める
         * </summary>
         * <param name="csvTextMap">CSVデータ一括格納用</param>
         * <param name="colName">CSV列名</param>
         * <param name="fileTypeText">ファイル形式</param>
         * <param name="saveFileNameDataNumberList">ファイル名の作成で使用するデータ番号リスト</param>
         * <returns>有効ならtrue</returns>
        */
        private static bool IsDeviceDataEnabled(SortedList<string, string> csvTextMap, string colName, string fileTypeText, List<string> saveFileNameDataNumberList)
        {
            // fileTypeText comes from the caller instead of this row's map.
            // saveFileNameDataNumberList holds the NO values of rows used in building the file
            // name. Membership of the row's NO in that list splits the output-format columns, for
            // rows not in the list, from the OUTSAVE columns, for rows in it.
            switch (colName)
            {
                case "NO":
                    return true;
                case "NAME":
                    return true;
                case "LBL":
                    return true;
                case "DEVICE":
                    return true;
                case "CPU":
                    return true;
                case "TYPE":
                    return true;
                // SIZE applies only to the variable-length types STRING and RAW.
                case "SIZE":
                    if (GetCsvText(csvTextMap, "TYPE") == "STRING" || (GetCsvText(csvTextMap, "TYPE") == "RAW"))
                    {
                        return true;
                    }
                    break;
                // SCAL accepts the eight numeric types listed, signed and unsigned words and
                // double words, both float types and both BCD types. BIT, STRING and RAW are
                // excluded.
                case "SCAL":
                    if (GetCsvText(csvTextMap, "TYPE") == "SWORD" ||
                        GetCsvText(csvTextMap, "TYPE") == "SDWORD" ||
                        GetCsvText(csvTextMap, "TYPE") == "UWORD" || 
                        GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                        GetCsvText(csvTextMap, "TYPE") == "FLOAT" ||
                        GetCsvText(csvTextMap, "TYPE") == "DFLOAT" ||
                        GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                        GetCsvText(csvTextMap, "TYPE") == "32BCD")
                    {
                        return true;
                    }
                    break;
                // CSVファイル
                case "OUTWORDCSVTYPE":
                    // Contains compares the row's NO text against the list by exact string
                    // equality, so "1" and "01" count as different rows. A row found in the list
                    // gets none of the CSV or binary output columns.
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "CSV")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "SWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "SDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "FLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "DFLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                                GetCsvText(csvTextMap, "TYPE") == "32BCD")
                            {
                                return true;
                            }
                        }
                    }
                    break;
                // The digit count needs the same conditions as OUTWORDCSVTYPE, and the chosen
                // output type must also be "DECIMAL" or "EXPONENTIAL". Any other output type
                // breaks to false.
                case "OUTWORDCSVDIGIT":
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "CSV")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "SWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "SDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "FLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "DFLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                                GetCsvText(csvTextMap, "TYPE") == "32BCD")
                            {
                                if (GetCsvText(csvTextMap, "OUTWORDCSVTYPE") == "DECIMAL" ||
                                    GetCsvText(csvTextMap, "OUTWORDCSVTYPE") == "EXPONENTIAL")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                // バイナリファイル
                case "OUTWORDBINTYPE":
                    // This is the binary counterpart of OUTWORDCSVTYPE. It uses the same numeric
                    // type list and the same list-membership test, but needs fileTypeText
                    // "BINARY".
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "BINARY")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "SWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "SDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                                GetCsvText(csvTextMap, "TYPE") == "FLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "DFLOAT" ||
                                GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                                GetCsvText(csvTextMap, "TYPE") == "32BCD")
                            {
                                return true;
                            }
                        }
                    }
                    break;
                // The bit output type is only for TYPE "BIT", in CSV files, on rows outside the
                // file-name list.
                case "OUTBITCSVTYPE":
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "CSV")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "BIT")
                            {
                                return true;
                            }
                        }
                    }
                    break;
                // OUTBITCSVON and OUTBITCSVOFF also need OUTBITCSVTYPE "SPECIFY". For example, a
                // BIT row in CSV with any other output type has both disabled.
                case "OUTBITCSVON":
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "CSV")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "BIT")
                            {
                                if (GetCsvText(csvTextMap, "OUTBITCSVTYPE") == "SPECIFY")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                case "OUTBITCSVOFF":
                    if (!saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (fileTypeText == "CSV")
                        {
                            if (GetCsvText(csvTextMap, "TYPE") == "BIT")
                            {
                                if (GetCsvText(csvTextMap, "OUTBITCSVTYPE") == "SPECIFY")
                                {
                                    return true;
                                }
                            }
                        }

                    }
                    break;

                case "OUTSAVETYPE":
                    // This is the inverse of the output-format rules: the row's NO must be in the
                    // file-name list. Only UWORD, UDWORD, 16BCD and 32BCD qualify. For example, NO
                    // "3" in the list with TYPE UWORD gives true here, while OUTWORDCSVTYPE for
                    // that row is false even in a CSV file.
                    if (saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                            GetCsvText(csvTextMap, "TYPE") == "32BCD")
                        {
                            return true;
                        }
                    }
                    break;
                // OUTSAVEZEROFILL uses the same membership and four-type rule as OUTSAVETYPE.
                case "OUTSAVEZEROFILL":
                    if (saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                            GetCsvText(csvTextMap, "TYPE") == "32BCD")
                        {
                            return true;
                        }
                    }
                    break;
                // The digit count adds OUTSAVEZEROFILL "YES" to the OUTSAVETYPE conditions. A
                // listed UDWORD row with zero fill set to anything else returns false.
                case "OUTSAVEDIGIT":
                    if (saveFileNameDataNumberList.Contains(GetCsvText(csvTextMap, "NO")))
                    {
                        if (GetCsvText(csvTextMap, "TYPE") == "UWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "UDWORD" ||
                            GetCsvText(csvTextMap, "TYPE") == "16BCD" ||
                            GetCsvText(csvTextMap, "TYPE") == "32BCD")
                        {
                            if (GetCsvText(csvTextMap, "OUTSAVEZEROFILL") == "YES")
                            {
                                return true;
                            }
                        }
                    }
                    break;

                // The label name follows the LBL checkbox being exactly "YES".
                case "LBLNAME":
                    if (GetCsvText(csvTextMap, "LBL") == "YES")
                    {
                        return true;
                    }
                    break;

                // Unknown column names return false here. The final return handles the break
                // paths.
                default:
                    return false;
            }
            return false;
        }
    }
}
