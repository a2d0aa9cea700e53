/*
 * Default reply: status 0, an empty check result, and one row holding one empty string.
 */
using System;


namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{ 
    class ResponseParameter
    {
        public Int32 Status = 0;
        public AppCheckResult appCheckResult = new AppCheckResult();
        public String[][] parameter = new String[][] { new string[] { "" } };
    }
}
