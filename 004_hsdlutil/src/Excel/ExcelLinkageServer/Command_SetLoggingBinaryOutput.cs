/*
 * Handles the SetLoggingBinaryOutput command by switching one event block or logging block between
 * binary output and CSV output in the shared DataManager settings. It creates the block's settings
 * object if that slot is null.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	/// <summary>
	/// ロギング時のバイナリ出力をするし無しを切り替えるコマンド
	/// </summary>
	class Command_SetLoggingBinaryOutput : BaseCommand
	{
		/// <summary>
		/// コマンド名称を返却する
		/// </summary>
		/// <returns>コマンド名称を返却する</returns>
		protected override String getCommandName()
		{
			return "SetLoggingBinaryOutput";
		}

		/// <summary>
		/// コマンドを実行するオーバーライドメソッド。
		/// </summary>
		public override ResponseParameter execute(String[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
		{
			ResponseParameter response = new ResponseParameter();
			response.Status = 0;

			// commandLine[1] selects the target, [2] is the block index and [3] is the flag. Bad
			// numeric text or an index outside the array throws, and then no response is returned.
			int row = Int32.Parse(commandLine[2]);
			int obj = Int32.Parse(commandLine[1]);
			// Only the exact text "1" selects binary. Any other text selects CSV.
			bool flag = "1" == commandLine[3];

			// The value 2 selects the event block. Every other value selects the logging block.
			if (obj == 2)
			{
				// イベントブロック情報を取得
				if (null == dataManager.SettingData.EventSettingDataArray[row])
				{
					dataManager.SettingData.EventSettingDataArray[row] = new EventSettingData();
				}
				dataManager.SettingData.EventSettingDataArray[row].FileTypeData.BBinary = flag;
				dataManager.SettingData.EventSettingDataArray[row].FileTypeData.BCsv = !flag;
			}
			else
			{
				// ロギングブロック情報を取得
				if (null == dataManager.SettingData.LoggingSettingDataArray[row])
				{
					dataManager.SettingData.LoggingSettingDataArray[row] = new LoggingSettingData();
				}
				dataManager.SettingData.LoggingSettingDataArray[row].LoggingTypeData.FileTypeData.BBinary = flag;
				dataManager.SettingData.LoggingSettingDataArray[row].LoggingTypeData.FileTypeData.BCsv = !flag;
			}

			return response;
		}
	}
}
