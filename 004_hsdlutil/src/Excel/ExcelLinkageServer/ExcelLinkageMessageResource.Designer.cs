namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExcelLinkageMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ExcelLinkageMessageResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer.ExcelLinkageMessageResour" +
                            "ce", typeof(ExcelLinkageMessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string D0001 {
            get {
                return ResourceManager.GetString("D0001", resourceCulture);
            }
        }
        
        internal static string D0002 {
            get {
                return ResourceManager.GetString("D0002", resourceCulture);
            }
        }
        
        internal static string D0003 {
            get {
                return ResourceManager.GetString("D0003", resourceCulture);
            }
        }
        
        internal static string D0004 {
            get {
                return ResourceManager.GetString("D0004", resourceCulture);
            }
        }
        
        internal static string D0005 {
            get {
                return ResourceManager.GetString("D0005", resourceCulture);
            }
        }
        
        internal static string D0006 {
            get {
                return ResourceManager.GetString("D0006", resourceCulture);
            }
        }
        
        internal static string D0007 {
            get {
                return ResourceManager.GetString("D0007", resourceCulture);
            }
        }
        
        internal static string D0008 {
            get {
                return ResourceManager.GetString("D0008", resourceCulture);
            }
        }
        
        internal static string D0009 {
            get {
                return ResourceManager.GetString("D0009", resourceCulture);
            }
        }
        
        internal static string D000A {
            get {
                return ResourceManager.GetString("D000A", resourceCulture);
            }
        }
        
        internal static string D000B {
            get {
                return ResourceManager.GetString("D000B", resourceCulture);
            }
        }
        
        internal static string D000C {
            get {
                return ResourceManager.GetString("D000C", resourceCulture);
            }
        }
        
        internal static string D000D {
            get {
                return ResourceManager.GetString("D000D", resourceCulture);
            }
        }
        
        internal static string D000E {
            get {
                return ResourceManager.GetString("D000E", resourceCulture);
            }
        }
        
        internal static string D000F {
            get {
                return ResourceManager.GetString("D000F", resourceCulture);
            }
        }
        
        internal static string D0010 {
            get {
                return ResourceManager.GetString("D0010", resourceCulture);
            }
        }
        
        internal static string D0011 {
            get {
                return ResourceManager.GetString("D0011", resourceCulture);
            }
        }
        
        internal static string D0012 {
            get {
                return ResourceManager.GetString("D0012", resourceCulture);
            }
        }
        
        internal static string D0013 {
            get {
                return ResourceManager.GetString("D0013", resourceCulture);
            }
        }
        
        internal static string E0001 {
            get {
                return ResourceManager.GetString("E0001", resourceCulture);
            }
        }
        
        internal static string E0002 {
            get {
                return ResourceManager.GetString("E0002", resourceCulture);
            }
        }
        
        internal static string E0003 {
            get {
                return ResourceManager.GetString("E0003", resourceCulture);
            }
        }
        
        internal static string E0004 {
            get {
                return ResourceManager.GetString("E0004", resourceCulture);
            }
        }
        
        internal static string E0005 {
            get {
                return ResourceManager.GetString("E0005", resourceCulture);
            }
        }
        
        internal static string E0006 {
            get {
                return ResourceManager.GetString("E0006", resourceCulture);
            }
        }
        
        internal static string E0007 {
            get {
                return ResourceManager.GetString("E0007", resourceCulture);
            }
        }
        
        internal static string E0008 {
            get {
                return ResourceManager.GetString("E0008", resourceCulture);
            }
        }
        
        internal static string E0009 {
            get {
                return ResourceManager.GetString("E0009", resourceCulture);
            }
        }
        
        internal static string E000A {
            get {
                return ResourceManager.GetString("E000A", resourceCulture);
            }
        }
        
        internal static string E000B {
            get {
                return ResourceManager.GetString("E000B", resourceCulture);
            }
        }
        
        internal static string E000C {
            get {
                return ResourceManager.GetString("E000C", resourceCulture);
            }
        }
        
        internal static string E000D {
            get {
                return ResourceManager.GetString("E000D", resourceCulture);
            }
        }
        
        internal static string E000E {
            get {
                return ResourceManager.GetString("E000E", resourceCulture);
            }
        }
        
        internal static string E000F {
            get {
                return ResourceManager.GetString("E000F", resourceCulture);
            }
        }
        
        internal static string E0010 {
            get {
                return ResourceManager.GetString("E0010", resourceCulture);
            }
        }
        
        internal static string E0011 {
            get {
                return ResourceManager.GetString("E0011", resourceCulture);
            }
        }
        
        internal static string E0012 {
            get {
                return ResourceManager.GetString("E0012", resourceCulture);
            }
        }
        
        internal static string E0013 {
            get {
                return ResourceManager.GetString("E0013", resourceCulture);
            }
        }
        
        internal static string EVENT_COMMENT {
            get {
                return ResourceManager.GetString("EVENT_COMMENT", resourceCulture);
            }
        }
        
        internal static string EVENT_COMMENTLENGTH {
            get {
                return ResourceManager.GetString("EVENT_COMMENTLENGTH", resourceCulture);
            }
        }
        
        internal static string EVENT_EVENT {
            get {
                return ResourceManager.GetString("EVENT_EVENT", resourceCulture);
            }
        }
        
        internal static string EVENT_EVENTLENGTH {
            get {
                return ResourceManager.GetString("EVENT_EVENTLENGTH", resourceCulture);
            }
        }
        
        internal static string EVENT_NUMBER {
            get {
                return ResourceManager.GetString("EVENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string EVENT_STATUS {
            get {
                return ResourceManager.GetString("EVENT_STATUS", resourceCulture);
            }
        }
        
        internal static string EVENT_TIME {
            get {
                return ResourceManager.GetString("EVENT_TIME", resourceCulture);
            }
        }
        
        internal static string EVENT_USEC {
            get {
                return ResourceManager.GetString("EVENT_USEC", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE {
            get {
                return ResourceManager.GetString("EVENT_VALUE", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_COMMENT {
            get {
                return ResourceManager.GetString("EVENT_VALUE_COMMENT", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_EVENT {
            get {
                return ResourceManager.GetString("EVENT_VALUE_EVENT", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_NUMBER {
            get {
                return ResourceManager.GetString("EVENT_VALUE_NUMBER", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_STATUS {
            get {
                return ResourceManager.GetString("EVENT_VALUE_STATUS", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_TIME {
            get {
                return ResourceManager.GetString("EVENT_VALUE_TIME", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_USEC {
            get {
                return ResourceManager.GetString("EVENT_VALUE_USEC", resourceCulture);
            }
        }
        
        internal static string EVENT_VALUE_VALUE {
            get {
                return ResourceManager.GetString("EVENT_VALUE_VALUE", resourceCulture);
            }
        }
        
        internal static string F0001 {
            get {
                return ResourceManager.GetString("F0001", resourceCulture);
            }
        }
        
        internal static string F0002 {
            get {
                return ResourceManager.GetString("F0002", resourceCulture);
            }
        }
        
        internal static string F0003 {
            get {
                return ResourceManager.GetString("F0003", resourceCulture);
            }
        }
        
        internal static string F0004 {
            get {
                return ResourceManager.GetString("F0004", resourceCulture);
            }
        }
        
        internal static string F0005 {
            get {
                return ResourceManager.GetString("F0005", resourceCulture);
            }
        }
        
        internal static string F0006 {
            get {
                return ResourceManager.GetString("F0006", resourceCulture);
            }
        }
        
        internal static string F0008 {
            get {
                return ResourceManager.GetString("F0008", resourceCulture);
            }
        }
        
        internal static string F0009 {
            get {
                return ResourceManager.GetString("F0009", resourceCulture);
            }
        }
        
        internal static string F000A {
            get {
                return ResourceManager.GetString("F000A", resourceCulture);
            }
        }
        
        internal static string F000B {
            get {
                return ResourceManager.GetString("F000B", resourceCulture);
            }
        }
        
        internal static string F000C {
            get {
                return ResourceManager.GetString("F000C", resourceCulture);
            }
        }
        
        internal static string F000D {
            get {
                return ResourceManager.GetString("F000D", resourceCulture);
            }
        }
        
        internal static string F000E {
            get {
                return ResourceManager.GetString("F000E", resourceCulture);
            }
        }
        
        internal static string F000F {
            get {
                return ResourceManager.GetString("F000F", resourceCulture);
            }
        }
        
        internal static string LOGGING_DATETITLE {
            get {
                return ResourceManager.GetString("LOGGING_DATETITLE", resourceCulture);
            }
        }
        
        internal static string LOGGING_INDEX {
            get {
                return ResourceManager.GetString("LOGGING_INDEX", resourceCulture);
            }
        }
        
        internal static string LOGGING_TRIGGER {
            get {
                return ResourceManager.GetString("LOGGING_TRIGGER", resourceCulture);
            }
        }
        
        internal static string LOGGING_VALUE_INDEX {
            get {
                return ResourceManager.GetString("LOGGING_VALUE_INDEX", resourceCulture);
            }
        }
        
        internal static string LOGGING_VALUE_TIME {
            get {
                return ResourceManager.GetString("LOGGING_VALUE_TIME", resourceCulture);
            }
        }
        
        internal static string LOGGING_VALUE_TRIGGER {
            get {
                return ResourceManager.GetString("LOGGING_VALUE_TRIGGER", resourceCulture);
            }
        }
    }
}
