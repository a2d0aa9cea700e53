/*
 * Exposes message strings from the embedded resource set
 * "GalleRex.HsDataLoggerUnit.Properties.Resources" as static read-only properties, one per key.
 * Each property passes its own literal key and the shared culture override to a single
 * ResourceManager. That manager is built on the first read of any property and cached in a static
 * field. The Culture setter changes the culture for all later lookups on every thread; while it is
 * null, the calling thread's CurrentUICulture decides. Nothing needs to run first: the properties
 * can be read in any order, and each read repeats the lookup.
 */
namespace GalleRex.HsDataLoggerUnit.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, then keeps that one instance;
        /// nothing in this class resets it, so all later reads share the same manager and its
        /// per-culture caches.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Passed as the culture argument to every GetString call below; it starts null, and a null
        /// culture makes ResourceManager use the calling thread's CurrentUICulture for that lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so this empty internal constructor creates an object with no
        /// state; reading messages never needs an instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Shared entry point for every string property below; each of them calls this getter
            // before its lookup.
            get {
                // Creation waits until the first string is read. There is no lock, so concurrent
                // first reads may each build a manager and the last assignment is kept; both read
                // the same base name from the same assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest name of the embedded .resx (root
                    // namespace plus folder plus file name); if they differ, lookups throw
                    // MissingManifestResourceException. Culture-specific satellite assemblies are
                    // located relative to this class's assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.HsDataLoggerUnit.Properties.Resources", typeof(Resources).Assembly);
                    // Building into a local first means the static field only ever receives a
                    // fully constructed manager.
                    resourceMan = temp;
                }
                // After the first call this returns the cached instance straight away; the null
                // check is the only cost.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until some caller assigns a culture; null is a normal state meaning
                // lookups follow each thread's CurrentUICulture.
                return resourceCulture;
            }
            set {
                // The field is static, so the value applies to every thread and every property in
                // this class for reads after this assignment; assigning null restores per-thread
                // CurrentUICulture, and strings callers already hold do not change.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_ALREADY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_ALREADY {
            get {
                // Reads key "MSG_CONNECT_ALREADY" with resourceCulture; if the resource set loads
                // but no culture in the fallback chain, the neutral one included, has this key,
                // the result is null.
                return ResourceManager.GetString("MSG_CONNECT_ALREADY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_INVALID_PSWD) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_INVALID_PSWD {
            get {
                // The literal "MSG_CONNECT_INVALID_PSWD" must equal the .resx entry name exactly,
                // case included, because GetString compares names case-sensitively here.
                return ResourceManager.GetString("MSG_CONNECT_INVALID_PSWD", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_INVALID_REQ {
            get {
                // Looks "MSG_CONNECT_INVALID_REQ" up on every read, so a change to Culture shows
                // in the very next access.
                return ResourceManager.GetString("MSG_CONNECT_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_INVALID_RSP {
            get {
                // Reading this first would create the shared manager through the ResourceManager
                // getter before "MSG_CONNECT_INVALID_RSP" is resolved.
                return ResourceManager.GetString("MSG_CONNECT_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_INVALID_USER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_INVALID_USER {
            get {
                // Resolves "MSG_CONNECT_INVALID_USER" from resourceCulture, or CurrentUICulture
                // when that is null, then parent cultures, then the neutral set.
                return ResourceManager.GetString("MSG_CONNECT_INVALID_USER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_IO_ERROR {
            get {
                // Renaming the entry in the .resx without regenerating leaves the literal
                // "MSG_CONNECT_IO_ERROR" stale, and this returns null.
                return ResourceManager.GetString("MSG_CONNECT_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_MANY_UNIT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_MANY_UNIT {
            get {
                // Same lookup path as the other accessors, keyed by "MSG_CONNECT_MANY_UNIT" and
                // resourceCulture.
                return ResourceManager.GetString("MSG_CONNECT_MANY_UNIT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_NO_UNIT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_NO_UNIT {
            get {
                // Key "MSG_CONNECT_NO_UNIT" is matched case-sensitively; a missing entry yields
                // null rather than an exception.
                return ResourceManager.GetString("MSG_CONNECT_NO_UNIT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_OVER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_OVER {
            get {
                // Fetches "MSG_CONNECT_OVER" afresh each time; only ResourceManager caches the
                // loaded resource sets.
                return ResourceManager.GetString("MSG_CONNECT_OVER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_PORT_NOT_OPENED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_PORT_NOT_OPENED {
            get {
                // Uses the Culture override for "MSG_CONNECT_PORT_NOT_OPENED" when one is set,
                // otherwise the thread's UI culture.
                return ResourceManager.GetString("MSG_CONNECT_PORT_NOT_OPENED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_REFUSED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_REFUSED {
            get {
                // Returns the text stored under "MSG_CONNECT_REFUSED" for the chosen culture or
                // the nearest parent culture that defines it.
                return ResourceManager.GetString("MSG_CONNECT_REFUSED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_SYSTEM_ERROR {
            get {
                // Renaming this property does not change the key "MSG_CONNECT_SYSTEM_ERROR" the
                // lookup passes.
                return ResourceManager.GetString("MSG_CONNECT_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_TIMEOUT {
            get {
                // Reads "MSG_CONNECT_TIMEOUT"; with Culture null, two threads with different UI
                // cultures can get different text here.
                return ResourceManager.GetString("MSG_CONNECT_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_CONNECT_UNIT_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_CONNECT_UNIT_ERROR {
            get {
                // Looks up "MSG_CONNECT_UNIT_ERROR" with resourceCulture through the shared lazily
                // built manager.
                return ResourceManager.GetString("MSG_CONNECT_UNIT_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_DELFILE_ABORTED_BY_PEER" with resourceCulture; a key absent from
                // every culture in the chain gives null.
                return ResourceManager.GetString("MSG_DELFILE_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_DISCONNECTED {
            get {
                // The literal "MSG_DELFILE_DISCONNECTED" has to match the .resx entry name
                // exactly, case included.
                return ResourceManager.GetString("MSG_DELFILE_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_INVALID_REQ {
            get {
                // Repeats the lookup of "MSG_DELFILE_INVALID_REQ" on each access, so a Culture
                // change takes effect at once.
                return ResourceManager.GetString("MSG_DELFILE_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_INVALID_RSP {
            get {
                // Resolves "MSG_DELFILE_INVALID_RSP" through specific culture, then parent
                // cultures, then neutral resources.
                return ResourceManager.GetString("MSG_DELFILE_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_IO_ERROR {
            get {
                // If this is the first string read, the ResourceManager getter builds the manager
                // before "MSG_DELFILE_IO_ERROR" is fetched.
                return ResourceManager.GetString("MSG_DELFILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_SYSTEM_ERROR {
            get {
                // Key "MSG_DELFILE_SYSTEM_ERROR" is compared case-sensitively; a null result means
                // no matching entry.
                return ResourceManager.GetString("MSG_DELFILE_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_TIMEOUT {
            get {
                // Passes resourceCulture, so the Culture override governs "MSG_DELFILE_TIMEOUT"
                // when it is non-null.
                return ResourceManager.GetString("MSG_DELFILE_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_BAD_PATHNAME {
            get {
                // A stale literal "MSG_DELFILE_UNIT_BAD_PATHNAME" after editing the .resx by hand
                // makes this return null.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_DISK_DISABLE {
            get {
                // Fetches "MSG_DELFILE_UNIT_DISK_DISABLE" from the cached manager on each read.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_FILE_ACCESS_DENIED {
            get {
                // Returns the nearest-culture text for "MSG_DELFILE_UNIT_FILE_ACCESS_DENIED",
                // falling back to neutral when no localized entry exists.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_FILE_IO_ERROR {
            get {
                // Same GetString call as its neighbours, keyed by
                // "MSG_DELFILE_UNIT_FILE_IO_ERROR".
                return ResourceManager.GetString("MSG_DELFILE_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_FILE_NOT_FOUND {
            get {
                // Reads "MSG_DELFILE_UNIT_FILE_NOT_FOUND"; the property name and the key literal
                // are separate, so only the literal controls the lookup.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_NO_MEMORY {
            get {
                // Looks up "MSG_DELFILE_UNIT_NO_MEMORY" with resourceCulture; with Culture null
                // the calling thread's UI culture is used.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DELFILE_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELFILE_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_DELFILE_UNIT_PATH_TOO_LONG" afresh each time the property is read.
                return ResourceManager.GetString("MSG_DELFILE_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DISCONNECT_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DISCONNECT_INVALID_REQ {
            get {
                // Reads key "MSG_DISCONNECT_INVALID_REQ" with resourceCulture; null when the
                // loaded resources lack the key in every fallback culture.
                return ResourceManager.GetString("MSG_DISCONNECT_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DISCONNECT_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DISCONNECT_INVALID_RSP {
            get {
                // The literal "MSG_DISCONNECT_INVALID_RSP" must match the resource name exactly,
                // case included.
                return ResourceManager.GetString("MSG_DISCONNECT_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DISCONNECT_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DISCONNECT_IO_ERROR {
            get {
                // Fetches "MSG_DISCONNECT_IO_ERROR" each time, so the current Culture value
                // applies.
                return ResourceManager.GetString("MSG_DISCONNECT_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_DISCONNECT_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DISCONNECT_TIMEOUT {
            get {
                // Resolves "MSG_DISCONNECT_TIMEOUT" from the chosen culture through parent
                // cultures to the neutral set.
                return ResourceManager.GetString("MSG_DISCONNECT_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_EXECREQ_ABORTED_BY_PEER" through the shared manager with
                // resourceCulture.
                return ResourceManager.GetString("MSG_EXECREQ_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_DISCONNECTED {
            get {
                // Key "MSG_EXECREQ_DISCONNECTED" is case-sensitive; any mismatch with the .resx
                // entry yields null.
                return ResourceManager.GetString("MSG_EXECREQ_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_INVALID_REQ {
            get {
                // Looks "MSG_EXECREQ_INVALID_REQ" up on every access rather than holding a copy.
                return ResourceManager.GetString("MSG_EXECREQ_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_INVALID_RSP {
            get {
                // Uses the Culture override for "MSG_EXECREQ_INVALID_RSP" when set, otherwise each
                // thread's CurrentUICulture.
                return ResourceManager.GetString("MSG_EXECREQ_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_IO_ERROR {
            get {
                // Reading this first triggers creation of the shared ResourceManager before
                // "MSG_EXECREQ_IO_ERROR" is found.
                return ResourceManager.GetString("MSG_EXECREQ_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_SYSTEM_ERROR {
            get {
                // Falls back to neutral text for "MSG_EXECREQ_SYSTEM_ERROR" when no localized
                // entry exists for the culture.
                return ResourceManager.GetString("MSG_EXECREQ_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_EXECREQ_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_EXECREQ_TIMEOUT {
            get {
                // Returns the entry "MSG_EXECREQ_TIMEOUT"; renaming the property does not change
                // this key.
                return ResourceManager.GetString("MSG_EXECREQ_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_GETDISKSPC_ABORTED_BY_PEER" with resourceCulture via the lazily
                // created manager.
                return ResourceManager.GetString("MSG_GETDISKSPC_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_DISCONNECTED {
            get {
                // The literal "MSG_GETDISKSPC_DISCONNECTED" must equal the .resx entry name, case
                // included.
                return ResourceManager.GetString("MSG_GETDISKSPC_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_INVALID_REQ {
            get {
                // Fetches "MSG_GETDISKSPC_INVALID_REQ" anew on each read, reflecting the current
                // Culture.
                return ResourceManager.GetString("MSG_GETDISKSPC_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_INVALID_RSP {
            get {
                // Resolves "MSG_GETDISKSPC_INVALID_RSP" from specific culture to parent to
                // neutral.
                return ResourceManager.GetString("MSG_GETDISKSPC_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_IO_ERROR {
            get {
                // A key missing from all cultures in the chain makes "MSG_GETDISKSPC_IO_ERROR"
                // come back null.
                return ResourceManager.GetString("MSG_GETDISKSPC_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_SYSTEM_ERROR {
            get {
                // Same lookup shape as its neighbours, keyed by "MSG_GETDISKSPC_SYSTEM_ERROR".
                return ResourceManager.GetString("MSG_GETDISKSPC_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_TIMEOUT {
            get {
                // With Culture null, "MSG_GETDISKSPC_TIMEOUT" is resolved for the UI culture of
                // whichever thread reads it.
                return ResourceManager.GetString("MSG_GETDISKSPC_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_BAD_PATHNAME {
            get {
                // Reads "MSG_GETDISKSPC_UNIT_BAD_PATHNAME"; only this literal, not the property
                // name, selects the entry.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_DISK_DISABLE {
            get {
                // Looks up "MSG_GETDISKSPC_UNIT_DISK_DISABLE" with resourceCulture through the
                // cached manager.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_FILE_ACCESS_DENIED {
            get {
                // Key "MSG_GETDISKSPC_UNIT_FILE_ACCESS_DENIED" is compared case-sensitively
                // against the resource names.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_FILE_IO_ERROR {
            get {
                // Fetches "MSG_GETDISKSPC_UNIT_FILE_IO_ERROR" each time; ResourceManager keeps the
                // loaded sets, this class keeps no strings.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_FILE_NOT_FOUND {
            get {
                // Resolves "MSG_GETDISKSPC_UNIT_FILE_NOT_FOUND" through the culture fallback chain
                // down to neutral resources.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_NO_MEMORY {
            get {
                // Reads "MSG_GETDISKSPC_UNIT_NO_MEMORY" under the Culture override when one is
                // set.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETDISKSPC_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETDISKSPC_UNIT_PATH_TOO_LONG {
            get {
                // Returns null for "MSG_GETDISKSPC_UNIT_PATH_TOO_LONG" only if no culture in the
                // chain defines it.
                return ResourceManager.GetString("MSG_GETDISKSPC_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_GETFILE_ABORTED_BY_PEER" with resourceCulture through the shared
                // manager.
                return ResourceManager.GetString("MSG_GETFILE_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_DISCONNECTED {
            get {
                // The literal "MSG_GETFILE_DISCONNECTED" must match the .resx entry exactly, case
                // included.
                return ResourceManager.GetString("MSG_GETFILE_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_BAD_PATHNAME {
            get {
                // Looks "MSG_GETFILE_HOST_BAD_PATHNAME" up on every read, so Culture changes apply
                // immediately.
                return ResourceManager.GetString("MSG_GETFILE_HOST_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_DISK_FULL) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_DISK_FULL {
            get {
                // Resolves "MSG_GETFILE_HOST_DISK_FULL" from the chosen culture through parents to
                // neutral.
                return ResourceManager.GetString("MSG_GETFILE_HOST_DISK_FULL", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_FILE_ACCESS_DENIED {
            get {
                // Key "MSG_GETFILE_HOST_FILE_ACCESS_DENIED" is case-sensitive; a mismatch yields
                // null, not an exception.
                return ResourceManager.GetString("MSG_GETFILE_HOST_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_FILE_IO_ERROR {
            get {
                // Reading this first would build the manager before
                // "MSG_GETFILE_HOST_FILE_IO_ERROR" is fetched.
                return ResourceManager.GetString("MSG_GETFILE_HOST_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_FILE_NOT_FOUND {
            get {
                // Fetches "MSG_GETFILE_HOST_FILE_NOT_FOUND" with resourceCulture, or the thread's
                // UI culture when that is null.
                return ResourceManager.GetString("MSG_GETFILE_HOST_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_PATH_TOO_LONG {
            get {
                // Only the literal "MSG_GETFILE_HOST_PATH_TOO_LONG" picks the entry; renaming the
                // property leaves it unchanged.
                return ResourceManager.GetString("MSG_GETFILE_HOST_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_HOST_READONLY_FILE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_HOST_READONLY_FILE {
            get {
                // Same GetString call as the rest, keyed by "MSG_GETFILE_HOST_READONLY_FILE".
                return ResourceManager.GetString("MSG_GETFILE_HOST_READONLY_FILE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_INVALID_REQ {
            get {
                // Reads "MSG_GETFILE_INVALID_REQ"; null when the loaded resources lack this key in
                // every fallback culture.
                return ResourceManager.GetString("MSG_GETFILE_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_INVALID_RSP {
            get {
                // Looks up "MSG_GETFILE_INVALID_RSP" afresh on each access.
                return ResourceManager.GetString("MSG_GETFILE_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_IO_ERROR {
            get {
                // Resolves "MSG_GETFILE_IO_ERROR" under the Culture override when set.
                return ResourceManager.GetString("MSG_GETFILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_NOT_ALLOC_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_NOT_ALLOC_MEMORY {
            get {
                // The literal "MSG_GETFILE_NOT_ALLOC_MEMORY" has to equal the resource name
                // exactly.
                return ResourceManager.GetString("MSG_GETFILE_NOT_ALLOC_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_SYSTEM_ERROR {
            get {
                // Falls back to neutral text for "MSG_GETFILE_SYSTEM_ERROR" when no localized
                // entry exists.
                return ResourceManager.GetString("MSG_GETFILE_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_TIMEOUT {
            get {
                // With Culture null, each reading thread's UI culture selects the text for
                // "MSG_GETFILE_TIMEOUT".
                return ResourceManager.GetString("MSG_GETFILE_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_BAD_PATHNAME {
            get {
                // Reads key "MSG_GETFILE_UNIT_BAD_PATHNAME" through the lazily built manager.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_DISK_DISABLE {
            get {
                // Key "MSG_GETFILE_UNIT_DISK_DISABLE" is compared case-sensitively with the .resx
                // names.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_FILE_ACCESS_DENIED {
            get {
                // Fetches "MSG_GETFILE_UNIT_FILE_ACCESS_DENIED" each time; no copy is held in this
                // class.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_FILE_IO_ERROR {
            get {
                // Resolves "MSG_GETFILE_UNIT_FILE_IO_ERROR" through specific, parent and neutral
                // cultures in that order.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_FILE_NOT_FOUND {
            get {
                // Returns null for "MSG_GETFILE_UNIT_FILE_NOT_FOUND" only if no culture in the
                // chain has the key.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_FILE_NOT_OPENED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_FILE_NOT_OPENED {
            get {
                // Reads "MSG_GETFILE_UNIT_FILE_NOT_OPENED" with resourceCulture.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_FILE_NOT_OPENED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_IS_NOT_FILE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_IS_NOT_FILE {
            get {
                // Editing the .resx entry name without regenerating leaves
                // "MSG_GETFILE_UNIT_IS_NOT_FILE" stale and this null.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_IS_NOT_FILE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_NO_MEMORY {
            get {
                // Same lookup as its neighbours, keyed by "MSG_GETFILE_UNIT_NO_MEMORY".
                return ResourceManager.GetString("MSG_GETFILE_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILE_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILE_UNIT_PATH_TOO_LONG {
            get {
                // Looks "MSG_GETFILE_UNIT_PATH_TOO_LONG" up on each read under the current
                // Culture.
                return ResourceManager.GetString("MSG_GETFILE_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_GETFILEATTR_ABORTED_BY_PEER" with resourceCulture via the shared
                // manager.
                return ResourceManager.GetString("MSG_GETFILEATTR_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_DISCONNECTED {
            get {
                // The literal "MSG_GETFILEATTR_DISCONNECTED" must match the entry name exactly,
                // case included.
                return ResourceManager.GetString("MSG_GETFILEATTR_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_INVALID_REQ {
            get {
                // Fetches "MSG_GETFILEATTR_INVALID_REQ" on every access, so a Culture change
                // applies at once.
                return ResourceManager.GetString("MSG_GETFILEATTR_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_INVALID_RSP {
            get {
                // Resolves "MSG_GETFILEATTR_INVALID_RSP" from the chosen culture through its
                // parents to neutral.
                return ResourceManager.GetString("MSG_GETFILEATTR_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_IO_ERROR {
            get {
                // Key "MSG_GETFILEATTR_IO_ERROR" is case-sensitive; a missing entry gives null.
                return ResourceManager.GetString("MSG_GETFILEATTR_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_SYSTEM_ERROR {
            get {
                // Reading this first creates the shared manager before
                // "MSG_GETFILEATTR_SYSTEM_ERROR" is looked up.
                return ResourceManager.GetString("MSG_GETFILEATTR_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_TIMEOUT {
            get {
                // Uses the Culture override for "MSG_GETFILEATTR_TIMEOUT" when set, otherwise the
                // thread's UI culture.
                return ResourceManager.GetString("MSG_GETFILEATTR_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_BAD_PATHNAME {
            get {
                // Only the literal "MSG_GETFILEATTR_UNIT_BAD_PATHNAME" decides which entry is
                // read.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_DISK_DISABLE {
            get {
                // Same GetString call as the others, keyed by "MSG_GETFILEATTR_UNIT_DISK_DISABLE".
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_FILE_ACCESS_DENIED {
            get {
                // Falls back to neutral text for "MSG_GETFILEATTR_UNIT_FILE_ACCESS_DENIED" when no
                // localized entry exists.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_FILE_IO_ERROR {
            get {
                // Looks up "MSG_GETFILEATTR_UNIT_FILE_IO_ERROR" afresh each time the property is
                // read.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_FILE_NOT_FOUND {
            get {
                // Reads "MSG_GETFILEATTR_UNIT_FILE_NOT_FOUND"; null if no culture in the chain
                // defines it.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_NO_MEMORY {
            get {
                // The literal "MSG_GETFILEATTR_UNIT_NO_MEMORY" must equal the resource name
                // exactly.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILEATTR_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILEATTR_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_GETFILEATTR_UNIT_PATH_TOO_LONG" with resourceCulture through the
                // cached manager.
                return ResourceManager.GetString("MSG_GETFILEATTR_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_GETFILELIST_ABORTED_BY_PEER" with resourceCulture through the
                // shared manager.
                return ResourceManager.GetString("MSG_GETFILELIST_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_DISCONNECTED {
            get {
                // Key "MSG_GETFILELIST_DISCONNECTED" is matched case-sensitively against .resx
                // entry names.
                return ResourceManager.GetString("MSG_GETFILELIST_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_INVALID_REQ {
            get {
                // Fetches "MSG_GETFILELIST_INVALID_REQ" anew on each read, reflecting the current
                // Culture.
                return ResourceManager.GetString("MSG_GETFILELIST_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_INVALID_RSP {
            get {
                // Resolves "MSG_GETFILELIST_INVALID_RSP" through specific, parent and neutral
                // cultures.
                return ResourceManager.GetString("MSG_GETFILELIST_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_IO_ERROR {
            get {
                // Reading this first triggers construction of the manager before
                // "MSG_GETFILELIST_IO_ERROR" is found.
                return ResourceManager.GetString("MSG_GETFILELIST_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_SYSTEM_ERROR {
            get {
                // Returns null for "MSG_GETFILELIST_SYSTEM_ERROR" only when the key is absent from
                // every fallback culture.
                return ResourceManager.GetString("MSG_GETFILELIST_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_TIMEOUT {
            get {
                // With Culture null, the text for "MSG_GETFILELIST_TIMEOUT" follows the reading
                // thread's UI culture.
                return ResourceManager.GetString("MSG_GETFILELIST_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_BAD_PATHNAME {
            get {
                // Same lookup shape, keyed by "MSG_GETFILELIST_UNIT_BAD_PATHNAME".
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_DISK_DISABLE {
            get {
                // The literal "MSG_GETFILELIST_UNIT_DISK_DISABLE" must match the entry name, case
                // included.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_FILE_ACCESS_DENIED {
            get {
                // Looks "MSG_GETFILELIST_UNIT_FILE_ACCESS_DENIED" up each time; nothing is stored
                // in this class.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_FILE_IO_ERROR {
            get {
                // Resolves "MSG_GETFILELIST_UNIT_FILE_IO_ERROR" under the Culture override when
                // one is set.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_FILE_NOT_FOUND {
            get {
                // Reads "MSG_GETFILELIST_UNIT_FILE_NOT_FOUND" with resourceCulture via the cached
                // manager.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_FILE_NOT_OPENED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_FILE_NOT_OPENED {
            get {
                // Only the literal "MSG_GETFILELIST_UNIT_FILE_NOT_OPENED" selects the entry; the
                // property name does not.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_FILE_NOT_OPENED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_IS_NOT_DIR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_IS_NOT_DIR {
            get {
                // Falls back to neutral text for "MSG_GETFILELIST_UNIT_IS_NOT_DIR" if no localized
                // entry exists.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_IS_NOT_DIR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_NO_MEMORY {
            get {
                // Key "MSG_GETFILELIST_UNIT_NO_MEMORY" is compared case-sensitively; a mismatch
                // yields null.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_GETFILELIST_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_GETFILELIST_UNIT_PATH_TOO_LONG {
            get {
                // Fetches "MSG_GETFILELIST_UNIT_PATH_TOO_LONG" anew on each access.
                return ResourceManager.GetString("MSG_GETFILELIST_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_MKDIR_ABORTED_BY_PEER" with resourceCulture through the lazily
                // built manager.
                return ResourceManager.GetString("MSG_MKDIR_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_DISCONNECTED {
            get {
                // The literal "MSG_MKDIR_DISCONNECTED" must equal the .resx entry name exactly.
                return ResourceManager.GetString("MSG_MKDIR_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_INVALID_REQ {
            get {
                // Looks "MSG_MKDIR_INVALID_REQ" up on every read, so Culture changes apply
                // immediately.
                return ResourceManager.GetString("MSG_MKDIR_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_INVALID_RSP {
            get {
                // Resolves "MSG_MKDIR_INVALID_RSP" from the chosen culture through parents to
                // neutral resources.
                return ResourceManager.GetString("MSG_MKDIR_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_IO_ERROR {
            get {
                // Reading this first creates the shared manager before "MSG_MKDIR_IO_ERROR" is
                // looked up.
                return ResourceManager.GetString("MSG_MKDIR_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_SYSTEM_ERROR {
            get {
                // Returns null for "MSG_MKDIR_SYSTEM_ERROR" only if no culture in the chain
                // defines it.
                return ResourceManager.GetString("MSG_MKDIR_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_TIMEOUT {
            get {
                // Uses the Culture override for "MSG_MKDIR_TIMEOUT" when set, otherwise the
                // thread's UI culture.
                return ResourceManager.GetString("MSG_MKDIR_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_BAD_PATHNAME {
            get {
                // Same GetString call as its neighbours, keyed by "MSG_MKDIR_UNIT_BAD_PATHNAME".
                return ResourceManager.GetString("MSG_MKDIR_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_DISK_DISABLE {
            get {
                // Key "MSG_MKDIR_UNIT_DISK_DISABLE" is case-sensitive against the resource names.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_DISK_FULL) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_DISK_FULL {
            get {
                // Fetches "MSG_MKDIR_UNIT_DISK_FULL" each time the property is read.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_DISK_FULL", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_FILE_ACCESS_DENIED {
            get {
                // Falls back to neutral text for "MSG_MKDIR_UNIT_FILE_ACCESS_DENIED" when no
                // localized entry exists.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_FILE_EXIST) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_FILE_EXIST {
            get {
                // Only the literal "MSG_MKDIR_UNIT_FILE_EXIST" picks the entry; renaming the
                // property leaves it unchanged.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_FILE_EXIST", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_FILE_IO_ERROR {
            get {
                // Resolves "MSG_MKDIR_UNIT_FILE_IO_ERROR" with resourceCulture through the cached
                // manager.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_FILE_NOT_FOUND {
            get {
                // Reads "MSG_MKDIR_UNIT_FILE_NOT_FOUND"; null when the key is absent from every
                // fallback culture.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_IS_NOT_DIR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_IS_NOT_DIR {
            get {
                // The literal "MSG_MKDIR_UNIT_IS_NOT_DIR" must match the entry name, case
                // included.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_IS_NOT_DIR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_NO_MEMORY {
            get {
                // Looks up "MSG_MKDIR_UNIT_NO_MEMORY" afresh on each access.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_MKDIR_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_MKDIR_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_MKDIR_UNIT_PATH_TOO_LONG" under the current Culture value.
                return ResourceManager.GetString("MSG_MKDIR_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_PUTFILE_ABORTED_BY_PEER" with resourceCulture through the shared
                // manager.
                return ResourceManager.GetString("MSG_PUTFILE_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_DISCONNECTED {
            get {
                // Key "MSG_PUTFILE_DISCONNECTED" is case-sensitive; a mismatch with the .resx
                // gives null.
                return ResourceManager.GetString("MSG_PUTFILE_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_HOST_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_HOST_BAD_PATHNAME {
            get {
                // Fetches "MSG_PUTFILE_HOST_BAD_PATHNAME" anew each read, so a Culture change
                // applies at once.
                return ResourceManager.GetString("MSG_PUTFILE_HOST_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_HOST_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_HOST_FILE_ACCESS_DENIED {
            get {
                // Resolves "MSG_PUTFILE_HOST_FILE_ACCESS_DENIED" through specific, parent and
                // neutral cultures.
                return ResourceManager.GetString("MSG_PUTFILE_HOST_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_HOST_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_HOST_FILE_IO_ERROR {
            get {
                // Reading this first builds the manager before "MSG_PUTFILE_HOST_FILE_IO_ERROR" is
                // fetched.
                return ResourceManager.GetString("MSG_PUTFILE_HOST_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_HOST_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_HOST_FILE_NOT_FOUND {
            get {
                // Uses the Culture override for "MSG_PUTFILE_HOST_FILE_NOT_FOUND" when set,
                // otherwise the thread's UI culture.
                return ResourceManager.GetString("MSG_PUTFILE_HOST_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_HOST_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_HOST_PATH_TOO_LONG {
            get {
                // The literal "MSG_PUTFILE_HOST_PATH_TOO_LONG" must equal the resource name
                // exactly.
                return ResourceManager.GetString("MSG_PUTFILE_HOST_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_INVALID_REQ {
            get {
                // Same lookup as its neighbours, keyed by "MSG_PUTFILE_INVALID_REQ".
                return ResourceManager.GetString("MSG_PUTFILE_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_INVALID_RSP {
            get {
                // Returns null for "MSG_PUTFILE_INVALID_RSP" only if no culture in the chain
                // defines it.
                return ResourceManager.GetString("MSG_PUTFILE_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_IO_ERROR {
            get {
                // Looks "MSG_PUTFILE_IO_ERROR" up on every access; no copy is kept here.
                return ResourceManager.GetString("MSG_PUTFILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_SYSTEM_ERROR {
            get {
                // Falls back to neutral text for "MSG_PUTFILE_SYSTEM_ERROR" when no localized
                // entry exists.
                return ResourceManager.GetString("MSG_PUTFILE_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_TIMEOUT {
            get {
                // With Culture null, the reading thread's UI culture selects the text for
                // "MSG_PUTFILE_TIMEOUT".
                return ResourceManager.GetString("MSG_PUTFILE_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_BAD_PATHNAME {
            get {
                // Only the literal "MSG_PUTFILE_UNIT_BAD_PATHNAME" decides which entry is read.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_DISK_DISABLE {
            get {
                // Reads "MSG_PUTFILE_UNIT_DISK_DISABLE" with resourceCulture via the cached
                // manager.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_DISK_FULL) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_DISK_FULL {
            get {
                // Key "MSG_PUTFILE_UNIT_DISK_FULL" is compared case-sensitively with the .resx
                // names.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_DISK_FULL", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_FILE_ACCESS_DENIED {
            get {
                // Resolves "MSG_PUTFILE_UNIT_FILE_ACCESS_DENIED" from the chosen culture through
                // parents to neutral.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_FILE_IO_ERROR {
            get {
                // Fetches "MSG_PUTFILE_UNIT_FILE_IO_ERROR" anew each time the property is read.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_FILE_NOT_OPENED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_FILE_NOT_OPENED {
            get {
                // The literal "MSG_PUTFILE_UNIT_FILE_NOT_OPENED" must match the entry name, case
                // included.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_FILE_NOT_OPENED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_IS_NOT_FILE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_IS_NOT_FILE {
            get {
                // Same GetString call as the rest, keyed by "MSG_PUTFILE_UNIT_IS_NOT_FILE".
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_IS_NOT_FILE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_NO_MEMORY {
            get {
                // Reads "MSG_PUTFILE_UNIT_NO_MEMORY"; null when no culture in the chain holds it.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_PUTFILE_UNIT_PATH_TOO_LONG" under the Culture override when set.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_PUTFILE_UNIT_READONLY_FILE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_PUTFILE_UNIT_READONLY_FILE {
            get {
                // Looks up "MSG_PUTFILE_UNIT_READONLY_FILE" afresh on each access through the
                // shared manager.
                return ResourceManager.GetString("MSG_PUTFILE_UNIT_READONLY_FILE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_RENFILE_ABORTED_BY_PEER" with resourceCulture via the lazily
                // built manager.
                return ResourceManager.GetString("MSG_RENFILE_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_DISCONNECTED {
            get {
                // The literal "MSG_RENFILE_DISCONNECTED" must equal the .resx entry name exactly.
                return ResourceManager.GetString("MSG_RENFILE_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_INVALID_REQ {
            get {
                // Looks "MSG_RENFILE_INVALID_REQ" up on every read, so Culture changes apply
                // immediately.
                return ResourceManager.GetString("MSG_RENFILE_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_INVALID_RSP {
            get {
                // Resolves "MSG_RENFILE_INVALID_RSP" through specific, parent and neutral
                // cultures.
                return ResourceManager.GetString("MSG_RENFILE_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_IO_ERROR {
            get {
                // Reading this first creates the shared manager before "MSG_RENFILE_IO_ERROR" is
                // looked up.
                return ResourceManager.GetString("MSG_RENFILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_SYSTEM_ERROR {
            get {
                // Returns null for "MSG_RENFILE_SYSTEM_ERROR" only when every fallback culture
                // lacks the key.
                return ResourceManager.GetString("MSG_RENFILE_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_TIMEOUT {
            get {
                // Uses the Culture override for "MSG_RENFILE_TIMEOUT" when set, otherwise the
                // thread's UI culture.
                return ResourceManager.GetString("MSG_RENFILE_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_BAD_PATHNAME {
            get {
                // Key "MSG_RENFILE_UNIT_BAD_PATHNAME" is case-sensitive against the resource
                // names.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_DISK_DISABLE {
            get {
                // Same lookup shape as its neighbours, keyed by "MSG_RENFILE_UNIT_DISK_DISABLE".
                return ResourceManager.GetString("MSG_RENFILE_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_FILE_ACCESS_DENIED {
            get {
                // Falls back to neutral text for "MSG_RENFILE_UNIT_FILE_ACCESS_DENIED" when no
                // localized entry exists.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_FILE_EXIST) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_FILE_EXIST {
            get {
                // Only the literal "MSG_RENFILE_UNIT_FILE_EXIST" picks the entry; the property
                // name plays no part.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_FILE_EXIST", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_FILE_IO_ERROR {
            get {
                // Fetches "MSG_RENFILE_UNIT_FILE_IO_ERROR" each time the property is read.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_FILE_NOT_FOUND {
            get {
                // Reads "MSG_RENFILE_UNIT_FILE_NOT_FOUND" with resourceCulture through the cached
                // manager.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_NO_MEMORY {
            get {
                // The literal "MSG_RENFILE_UNIT_NO_MEMORY" must match the entry name, case
                // included.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_RENFILE_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RENFILE_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_RENFILE_UNIT_PATH_TOO_LONG" afresh under the current Culture.
                return ResourceManager.GetString("MSG_RENFILE_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_ABORTED_BY_PEER) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_ABORTED_BY_PEER {
            get {
                // Reads key "MSG_SETFILEATTR_ABORTED_BY_PEER" with resourceCulture through the
                // shared manager.
                return ResourceManager.GetString("MSG_SETFILEATTR_ABORTED_BY_PEER", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_DISCONNECTED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_DISCONNECTED {
            get {
                // Key "MSG_SETFILEATTR_DISCONNECTED" is case-sensitive; a mismatch yields null.
                return ResourceManager.GetString("MSG_SETFILEATTR_DISCONNECTED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_INVALID_REQ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_INVALID_REQ {
            get {
                // Fetches "MSG_SETFILEATTR_INVALID_REQ" anew each read, reflecting the current
                // Culture.
                return ResourceManager.GetString("MSG_SETFILEATTR_INVALID_REQ", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_INVALID_RSP) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_INVALID_RSP {
            get {
                // Resolves "MSG_SETFILEATTR_INVALID_RSP" from the chosen culture through parents
                // to neutral.
                return ResourceManager.GetString("MSG_SETFILEATTR_INVALID_RSP", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_IO_ERROR {
            get {
                // Reading this first builds the manager before "MSG_SETFILEATTR_IO_ERROR" is
                // fetched.
                return ResourceManager.GetString("MSG_SETFILEATTR_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_SYSTEM_ERROR {
            get {
                // Returns null for "MSG_SETFILEATTR_SYSTEM_ERROR" only if no culture in the chain
                // defines it.
                return ResourceManager.GetString("MSG_SETFILEATTR_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_TIMEOUT {
            get {
                // With Culture null, the reading thread's UI culture selects the text for
                // "MSG_SETFILEATTR_TIMEOUT".
                return ResourceManager.GetString("MSG_SETFILEATTR_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_BAD_PATHNAME) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_BAD_PATHNAME {
            get {
                // The literal "MSG_SETFILEATTR_UNIT_BAD_PATHNAME" must equal the resource name
                // exactly.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_BAD_PATHNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_DISK_DISABLE) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_DISK_DISABLE {
            get {
                // Same GetString call as the rest, keyed by "MSG_SETFILEATTR_UNIT_DISK_DISABLE".
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_DISK_DISABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_FILE_ACCESS_DENIED) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_FILE_ACCESS_DENIED {
            get {
                // Falls back to neutral text for "MSG_SETFILEATTR_UNIT_FILE_ACCESS_DENIED" when no
                // localized entry exists.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_FILE_ACCESS_DENIED", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_FILE_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_FILE_IO_ERROR {
            get {
                // Looks "MSG_SETFILEATTR_UNIT_FILE_IO_ERROR" up on each access; nothing is stored
                // in this class.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_FILE_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_FILE_NOT_FOUND) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_FILE_NOT_FOUND {
            get {
                // Only the literal "MSG_SETFILEATTR_UNIT_FILE_NOT_FOUND" selects the entry read.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_FILE_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_NO_MEMORY) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_NO_MEMORY {
            get {
                // Reads "MSG_SETFILEATTR_UNIT_NO_MEMORY" with resourceCulture through the cached
                // manager.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_NO_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_SETFILEATTR_UNIT_PATH_TOO_LONG) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_SETFILEATTR_UNIT_PATH_TOO_LONG {
            get {
                // Resolves "MSG_SETFILEATTR_UNIT_PATH_TOO_LONG" under the Culture override when
                // one is set.
                return ResourceManager.GetString("MSG_SETFILEATTR_UNIT_PATH_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_CONFIRM_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_CONFIRM_IO_ERROR {
            get {
                // Reads key "MSG_UNIT_CONFIRM_IO_ERROR" with resourceCulture; null if the key is
                // absent from every fallback culture.
                return ResourceManager.GetString("MSG_UNIT_CONFIRM_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_CONFIRM_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_CONFIRM_SYSTEM_ERROR {
            get {
                // The literal "MSG_UNIT_CONFIRM_SYSTEM_ERROR" must match the .resx entry exactly,
                // case included.
                return ResourceManager.GetString("MSG_UNIT_CONFIRM_SYSTEM_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_CONFIRM_TIMEOUT) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_CONFIRM_TIMEOUT {
            get {
                // Fetches "MSG_UNIT_CONFIRM_TIMEOUT" anew on each read, so the current Culture
                // applies.
                return ResourceManager.GetString("MSG_UNIT_CONFIRM_TIMEOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_LOOKUP_IO_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_LOOKUP_IO_ERROR {
            get {
                // Resolves "MSG_UNIT_LOOKUP_IO_ERROR" through specific, parent and neutral
                // cultures in turn.
                return ResourceManager.GetString("MSG_UNIT_LOOKUP_IO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_LOOKUP_OPEN_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_LOOKUP_OPEN_ERROR {
            get {
                // Reading this first creates the shared manager before
                // "MSG_UNIT_LOOKUP_OPEN_ERROR" is looked up.
                return ResourceManager.GetString("MSG_UNIT_LOOKUP_OPEN_ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   (MSG_UNIT_LOOKUP_SYSTEM_ERROR) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_UNIT_LOOKUP_SYSTEM_ERROR {
            get {
                // Last accessor; like the others it returns the "MSG_UNIT_LOOKUP_SYSTEM_ERROR"
                // text for resourceCulture, or the thread's UI culture when that is null.
                return ResourceManager.GetString("MSG_UNIT_LOOKUP_SYSTEM_ERROR", resourceCulture);
            }
        }
    }
}
