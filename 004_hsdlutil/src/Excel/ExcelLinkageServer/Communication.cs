/*
 * Contract for a transport that opens and closes, receives bytes, a string or a string array
 * within a millisecond timeout, and sends ResponseParameter replies.
 */
using System;
namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	interface Communication {
		int open();
		int close();
		int closeForce(int iCloseMode);
		Byte[] recieve(int timeoutmilisecond);
		string recieveString(int timeoutmilisecond);
		string[] recieveStringArray(int timeoutmilisecond);
		void send(ResponseParameter parameter);
	}
}
