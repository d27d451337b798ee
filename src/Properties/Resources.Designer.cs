namespace SQLintegrity.Properties {
    using System.Reflection;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQLintegrity.Properties.Resources", typeof(Resources).Assembly);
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
        internal static System.Drawing.Bitmap BottomAd {
            get {
                object obj = ResourceManager.GetObject("BottomAd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ConfirmDeleteCaption {
            get {
                return ResourceManager.GetString("ConfirmDeleteCaption", resourceCulture);
            }
        }
        internal static string ConfirmDeletePrompt {
            get {
                return ResourceManager.GetString("ConfirmDeletePrompt", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap data_add {
            get {
                object obj = ResourceManager.GetObject("data_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_connection {
            get {
                object obj = ResourceManager.GetObject("data_connection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_delete {
            get {
                object obj = ResourceManager.GetObject("data_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_preferences {
            get {
                object obj = ResourceManager.GetObject("data_preferences", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_refresh {
            get {
                object obj = ResourceManager.GetObject("data_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string DatabaseColumnHeader {
            get {
                return ResourceManager.GetString("DatabaseColumnHeader", resourceCulture);
            }
        }
        internal static string DisplayWarning {
            get {
                return ResourceManager.GetString("DisplayWarning", resourceCulture);
            }
        }
        internal static string ErrorColumnHeader {
            get {
                return ResourceManager.GetString("ErrorColumnHeader", resourceCulture);
            }
        }
        internal static string ErrorWritingToConfFIle {
            get {
                return ResourceManager.GetString("ErrorWritingToConfFIle", resourceCulture);
            }
        }
        internal static string FatalErrorReadingConfigurationFile {
            get {
                return ResourceManager.GetString("FatalErrorReadingConfigurationFile", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap help2 {
            get {
                object obj = ResourceManager.GetObject("help2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Icon icon_sqlintegrity_error {
            get {
                object obj = ResourceManager.GetObject("icon_sqlintegrity_error", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Icon icon_sqlintegrity_goodtogo {
            get {
                object obj = ResourceManager.GetObject("icon_sqlintegrity_goodtogo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Icon icon_sqlintegrity_warning {
            get {
                object obj = ResourceManager.GetObject("icon_sqlintegrity_warning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Icon Icon_SQLintegritycheck {
            get {
                object obj = ResourceManager.GetObject("Icon_SQLintegritycheck", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Bitmap InProduct_Blog {
            get {
                object obj = ResourceManager.GetObject("InProduct_Blog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string LastCheckedColumnHeader {
            get {
                return ResourceManager.GetString("LastCheckedColumnHeader", resourceCulture);
            }
        }
        internal static string LastKnownGoodColumnHeader {
            get {
                return ResourceManager.GetString("LastKnownGoodColumnHeader", resourceCulture);
            }
        }
        internal static string LevelColumnHeader {
            get {
                return ResourceManager.GetString("LevelColumnHeader", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string MessageColumnHeader {
            get {
                return ResourceManager.GetString("MessageColumnHeader", resourceCulture);
            }
        }
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        internal static string ProductNameSansMelretro {
            get {
                return ResourceManager.GetString("ProductNameSansMelretro", resourceCulture);
            }
        }
        internal static string RegisteredDatabasesLimitExceeded {
            get {
                return ResourceManager.GetString("RegisteredDatabasesLimitExceeded", resourceCulture);
            }
        }
        internal static string RepairLevelColumnHeader {
            get {
                return ResourceManager.GetString("RepairLevelColumnHeader", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap server_error {
            get {
                object obj = ResourceManager.GetObject("server_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_ok {
            get {
                object obj = ResourceManager.GetObject("server_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_warning {
            get {
                object obj = ResourceManager.GetObject("server_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string StateColumnHeader {
            get {
                return ResourceManager.GetString("StateColumnHeader", resourceCulture);
            }
        }
        internal static string StatusColumnHeader {
            get {
                return ResourceManager.GetString("StatusColumnHeader", resourceCulture);
            }
        }
        internal static string UnregisterDatabasesWarning {
            get {
                return ResourceManager.GetString("UnregisterDatabasesWarning", resourceCulture);
            }
        }
        internal static string ValidateAlertDaysMessage {
            get {
                return ResourceManager.GetString("ValidateAlertDaysMessage", resourceCulture);
            }
        }
        internal static string WarnOnRunCheck {
            get {
                return ResourceManager.GetString("WarnOnRunCheck", resourceCulture);
            }
        }
    }
}
