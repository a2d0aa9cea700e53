/*
 * Handles the "Rollback" command by asking the DataManager to discard its pending changes. Any
 * exception is caught and logged on the same DataManager as an AssertInfo instead of being thrown.
 * The command line, report index and parameter are not read, and the response always reports
 * status 0.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// @brief AGY[ꏊύX疎ݒ肵ed{
    /// @date 2014/03/03
    /// @details \
    /// @li Excelatݒ[hT@C(*.excel)̓Ǎ݊wߐ{NX
    class Command_Rollback : BaseCommand
    {
        /// @brief wߖԂ
        /// @return wߖ
        protected override string getCommandName()
        {
            return "Rollback";
        }
        
        /// @brief sԂ
        /// @param parameter ߂sԂɕKvȏ
        /// @return sʂ
        /// @date 2014/03/03
        /// @details \
        /// @li Excelatݒ[hT@C(*.excel)̓Ǎ݊wߐ{
        ///     _~[̉ݒf[^ɑ΂ZbgĎsʂԂ
        public override ResponseParameter execute(String[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {

            ResponseParameter response = new ResponseParameter();
            // Status is set to 0 up front and left unchanged on failure, so the caller cannot tell
            // from the response whether the rollback succeeded.
            response.Status = 0;
            try
            {
                dataManager.Rollback();

            }
            catch (Exception e)
            {
                // Logs the exception's full text under this class and method name, so a failed
                // rollback can be traced later.
                AssertInfo assertInfo = new AssertInfo("Command_Rollback", "execute", "", e.ToString());
                dataManager.AddAssertInfo(assertInfo);
            }
            return response;
        }
        
    }
}
