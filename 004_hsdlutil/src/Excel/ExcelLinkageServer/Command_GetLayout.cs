/*
 * Answers the "GetLayout" command by copying one report layout into a single row of 29 strings.
 * The row is indexed by fixed slot numbers, so the reader can map each value by position.
 * commandLine[1] names the layout within the report chosen by iReportIndex. An empty layout slot
 * produces a response with status 0 and no row. Slots 0 to 13, 23, 24 and 26 are filled for every
 * layout. Slots 14 to 22, 27 and 28 are filled only for PresentData layouts, and slot 25 only for
 * Event layouts. Any slot left unfilled stays null in the returned array.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// @brief AGY[ꏊύX疎ݒ肵ed{
    /// @date 2014/02/13
    /// @details \
    /// @li Excelatݒ[hT@C(*.excel)̓Ǎ݊wߐ{NX
    class Command_GetLayout : BaseCommand
    {
        /// @brief wߖԂ
        /// @return wߖ
        protected override string getCommandName()
        {
            return "GetLayout";
        }
        
        /// @brief sԂ
        /// @param parameter ߂sԂɕKvȏ
        /// @return sʂ
        /// @date 2014/02/13
        /// @details \
        /// @li Excelatݒ[hT@C(*.excel)̓Ǎ݊wߐ{
        ///     _~[̉ݒf[^ɑ΂ZbgĎsʂԂ
        public override ResponseParameter execute(String[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter response = new ResponseParameter();
            response.Status = 0;
            
            // commandLine must have at least two entries holding a decimal number. A missing entry
            // or non-numeric text throws here, and this method does not catch it.
            int layoutIndex = int.Parse(commandLine[1]);
            
            // One entry for each slot from 0 to 28, matching the highest slot written below.
            int COUNT_OF_PARAMETER = 29;
            
            // ݒԍnS0̂
            if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[layoutIndex] == null) {
                // Returns before response.parameter is assigned, so the caller gets status 0 with
                // whatever parameter value ResponseParameter starts with.
                return response;
            }
            response.parameter = new String[1][];
            
            ReportSettingData reportSettingData = dataManager.SettingData.ReportSettingDataArray[iReportIndex];
            ReportLayoutData reportLayoutData = reportSettingData.ReportLayoutDataArray[layoutIndex];
            
            // A new string array starts with every element null, so slots not written for this
            // layout type reach the caller as null.
            response.parameter[0] = new String[COUNT_OF_PARAMETER];
            
            // ݒԍ
            response.parameter[0][0] = "" + layoutIndex;
            // V[g
            response.parameter[0][1] = reportLayoutData.StrSheetName;
            // ZLA
            response.parameter[0][2] = reportLayoutData.StrCellRange;
            // ZLAJniԍj
            response.parameter[0][3] = "" + reportLayoutData.ICellRangeRowStart;
            // ZLAJnj
            response.parameter[0][4] = "" + reportLayoutData.ICellRangeColStart;
            // ZLAs
            response.parameter[0][5] = "" + reportLayoutData.ICellRangeRowCount;
            // ZLAs
            response.parameter[0][6] = "" + reportLayoutData.ICellRangeColCount;
            // RgiTCz1jڂ̂݁j
            response.parameter[0][7] = "" + reportLayoutData.StrComment;
            // f[^^ebuA[UhٍS[ĥ݁j
            response.parameter[0][8] = "" + (int)reportLayoutData.ReportSettingType;

            // o̓^Ct
            int isWhetherTitle = 0;
            if (reportLayoutData.LoggingLayoutData.BOutputTitle) {
                // The title flag is sent as "1" for true and "0" for false.
                isWhetherTitle = 1;
            }
            response.parameter[0][9] = "" + isWhetherTitle;
            // O
            response.parameter[0][10] = "" + reportLayoutData.LoggingLayoutData.ILoggingNum;
            // o͕
            response.parameter[0][11] = "" + (int)reportLayoutData.LoggingLayoutData.LoggingDirectionType;
            // Ot
            response.parameter[0][12] = "" + (int)reportLayoutData.LoggingLayoutData.OutputDirectionType;
            // o̓foCXR[h̕Xg
            string ounputDeviceDataList = "";
            // Joins the device entries with commas and no spaces: ["D0","D1"] becomes "D0,D1", and
            // an empty list gives "".
            for (int i = 0; i < reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Count; ++i) {
                if (i > 0) {
                    ounputDeviceDataList += ",";
                }
                ounputDeviceDataList += reportLayoutData.LoggingLayoutData.OutputDeviceDataList[i];
            }
            response.parameter[0][13] = ounputDeviceDataList;

            if (reportLayoutData.ReportSettingType == ReportSettingType.PresentData) {
                // The layout stores only an index; the device data comes from the report's own
                // DeviceDataArray at that position.
                DeviceData presentDeviceData = reportSettingData.DeviceDataArray[reportLayoutData.PresentDataLayoutData.IDeviceDataIndex];
                // foCXf[^
                response.parameter[0][14] = "" + presentDeviceData.StrDataName;		// f[^
                response.parameter[0][15] = "" + presentDeviceData.StrDeviceStart;	// foCX
                response.parameter[0][16] = "" + presentDeviceData.IAccessCpuIndex;	// ANZXCPUCfbNX
                // The data type is sent as its numeric value after a cast to sbyte.
                response.parameter[0][17] = "" + (sbyte)presentDeviceData.DataType;	// ǂݏof[^^
                response.parameter[0][18] = "" + presentDeviceData.ISize;			// i[
                // The scale transform is turned into text by DataManager.GetScaleTransform rather
                // than by concatenation.
                response.parameter[0][19] = DataManager.GetScaleTransform(presentDeviceData.ScaleTransform);	// X}
                response.parameter[0][20] = "" + (int)presentDeviceData.OutputTypeData.BitOutputType; // bit/word^
                response.parameter[0][21] = "" + presentDeviceData.OutputTypeData.StrOn; // ON
                response.parameter[0][22] = "" + presentDeviceData.OutputTypeData.StrOff; // OFF
                response.parameter[0][27] = "" + (int)presentDeviceData.LabelRelationData.LabelRelationType; // 
                string labelName = "";
                // When the label relation type is None, slot 28 is sent as an empty string, not
                // the stored label name.
                if (presentDeviceData.LabelRelationData.LabelRelationType != LabelRelationType.None) {
                    labelName = "" + presentDeviceData.LabelRelationData.StrLabelName; // x
                }
                response.parameter[0][28] = labelName; // x
            }
            
            //foCXRg + 1ڂ̂݃f[^^W^bebuo͂̏ꍇ́Abit/word^ggȂ̂ŁA
             
            response.parameter[0][23] = "" + (int)reportLayoutData.PresentDataLayoutData.OutputDirectionType;      // o͕
            // Slots 23 and 24 are written for every layout type, not only PresentData.
            response.parameter[0][24] = "" + reportLayoutData.PresentDataLayoutData.IOutputCount;                  // o͌
            
            // C xe[vo
            if (reportLayoutData.ReportSettingType == ReportSettingType.Event) {
                // For layouts other than Event, slot 25 stays null.
                response.parameter[0][25] = "" + reportLayoutData.LoggingLayoutData.ITriggerLineNumber;            // Event[OeẫgK[
            }

            // Slot 26 is written for every layout, taken from the logging layout data.
            response.parameter[0][26] = "" + (int)reportLayoutData.LoggingLayoutData.OutputSourceFileType;        // TCvo͂ݒt@C^
            return response;
        }
        
    }
}
