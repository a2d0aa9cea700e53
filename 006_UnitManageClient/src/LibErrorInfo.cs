/*
 * Holds an error identity made of three codes: a fixed library ID of 3, a function ID taken from
 * the public function-ID constants, and a unique code. The parameterless constructor leaves both
 * caller codes at zero. No member changes them after construction, so they are read-only.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public class LibErrorInfo
    {
        //--LIBRARY_ID は ErrorManualのLibCode（10進数）

        // LIBRARY_ID=3 (UnitManageClient.dll)
        private const ushort LIBRARY_ID = 3;

        // UnitManageClientの機能ID
        public const ushort UNIT_MANAGE_CLIENT_FUNC_ID = 1;
        // UnitLookupClientの機能ID
        public const ushort UNIT_LOOKUP_CLIENT_FUNC_ID = 2;
        // TcpCommunicatorの機能ID
        public const ushort TCP_COMMUNICATOR_FUNC_ID = 3;
        // EtherCommunicatorの機能ID
        public const ushort ETHER_COMMUNICATOR_FUNC_ID = 4;

        // LibraryFunctionId は ErrorManualのFunctionCode（10進数）
        private ushort PropLibraryFunctionId = 0;

        // LibraryUniqueCode は ErrorManualのUniqueCode（10進数）
        private ushort PropLibraryUniqueCode = 0;

        public LibErrorInfo()
        {
        }

        public LibErrorInfo(ushort funcId, ushort uniqueCode)
        {
            this.PropLibraryFunctionId = funcId;
            this.PropLibraryUniqueCode = uniqueCode;
        }

        /// <summary>
        /// Returns its argument unchanged, so call sites can write a unique code as UNIQUE_CODE(n).
        /// </summary>
        public static ushort UNIQUE_CODE(ushort n)
        {
            return n;
        }

        public ushort LibraryId
        {
            get { return LIBRARY_ID; }
        }

        public ushort LibraryFunctionId
        {
            get { return this.PropLibraryFunctionId; }
        }

        public ushort LibraryUniqueCode
        {
            get { return this.PropLibraryUniqueCode; }
        }
    }
}
