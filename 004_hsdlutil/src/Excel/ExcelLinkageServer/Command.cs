/*
 * Contract for a command handler: a caller can test a split command line with isThisCommand, and
 * execute it to get a ResponseParameter.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	interface Command {
		bool isThisCommand(string[] commandLine);
		ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter);
	}
}
