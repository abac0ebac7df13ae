namespace Telviro.Ej.EjPrinter.Defs_EjPrinter {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EjPrinter {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EjPrinter() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telviro.Ej.EjPrinter.Defs_EjPrinter.EjPrinter", typeof(EjPrinter).Assembly);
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

        internal static string IDS_PrinterCmd_CloseConnectionLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_CloseConnectionLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_InitConnectionLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_InitConnectionLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_PrinterDetectionLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_PrinterDetectionLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_ReadModelLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_ReadModelLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_ReadSerialLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_ReadSerialLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_VerifyCheksumLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_VerifyCheksumLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_VerifyDayCheksumLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_VerifyDayCheksumLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_VerifyStart_DayReportLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_VerifyStart_DayReportLog", resourceCulture);
            }
        }

        internal static string IDS_PrinterCmd_VerifyStart_RcptInvLog {
            get {
                return ResourceManager.GetString("IDS_PrinterCmd_VerifyStart_RcptInvLog", resourceCulture);
            }
        }

        internal static string IDS_Protocol_CreateResponseError {
            get {
                return ResourceManager.GetString("IDS_Protocol_CreateResponseError", resourceCulture);
            }
        }

        internal static string IDS_ProtocolInit_ConnectionExists {
            get {
                return ResourceManager.GetString("IDS_ProtocolInit_ConnectionExists", resourceCulture);
            }
        }
    }
}
