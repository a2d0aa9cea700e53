/*
 * Handles the CheckScaleTransform command by checking the scale-transform text in the second
 * command-line element through DataManager. On success it reads that text again, this time into a
 * ScaleTransform, and returns one five-field row. On error it returns status 1, with the check
 * result attached either way.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	/// <summary>
	/// コマンド:CheckScaleTransformのクラス
	/// </summary>
	class Command_CheckScaleTransform : BaseCommand
	{

		/// <summary>
		/// getCommandName() 関数
		/// </summary>
		/// <returns>コマンド名</returns>
		protected override string getCommandName()
		{
			return "CheckScaleTransform";
		}

		/// <summary>
		/// execute() 関数
		/// </summary>
		/// <param name="commandLine">入力引数</param>
		/// <param name="dataManager">データ管理情報</param>
		/// <param name="iReportIndex">レポートイベント情報</param>
		/// <param name="parameter">パラメータ</param>
		public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
		{
			// 戻り値の初期化
			ResponseParameter ret = new ResponseParameter();
			// Status 0 means success; commandLine must hold at least two elements, since index 1
			// is read below.
			ret.Status = 0;

			//----------------------------------
			// チェックSCALE変換 処理
			//----------------------------------
			AppCheckResult rt = DataManager.CheckScaleTransform(commandLine[1]);

			// チェック結果設定
			ScaleTransform oScaleTransform = null;

			if (rt.IsError == true)
			{
				//----------------------------------
				// 戻り値の設定 : エラー
				//----------------------------------
				ret.Status = 1;
				// The error reply has one row and one field, which is left null.
				ret.parameter = new string[1][];
				ret.parameter[0] = new string[1];
			}
			else
			{
				// SCALE変換情報を取得
				DataManager.CheckScaleTransform(commandLine[1], out oScaleTransform);

				//----------------------------------
				// 戻り値の設定 : 成功
				//----------------------------------
				ret.parameter = new string[1][];
				// Fields 0 and 2 hold the operators as their enum integers, fields 1 and 3 hold
				// the value texts, and field 4 holds the text DataManager builds from the whole
				// transform.
				ret.parameter[0] = new string[5];
				ret.parameter[0][0] = "" + (int)oScaleTransform.Operator1;
				ret.parameter[0][1] = DataManager.GetScaleTransformValueText(oScaleTransform.LValue1);
				ret.parameter[0][2] = "" + (int)oScaleTransform.Operator2;
				ret.parameter[0][3] = DataManager.GetScaleTransformValueText(oScaleTransform.LValue2);
				ret.parameter[0][4] = DataManager.GetScaleTransform(oScaleTransform);
			}

			// Attached on both paths, so the caller gets the check details even on success.
			ret.appCheckResult = rt;

			// 戻り値返却
			return ret;
		}

	}
}
