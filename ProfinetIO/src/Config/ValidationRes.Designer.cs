namespace PELTELOR.ElreVia.ProfinetIO.Config {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValidationRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidationRes() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.ProfinetIO.Config.ValidationRes", typeof(ValidationRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark getypte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplicate IP Address: &apos;&apos;{0}&apos; Station: &apos;&apos;{1}&apos; Port: {2} Name: &apos;&apos;{3}&apos; entspricht.
        /// </summary>
        internal static string ErrorDuplicateIP {
            get {
                return ResourceManager.GetString("ErrorDuplicateIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplicate Station Name: &apos;&apos;{0}&apos; Port: {1} Name: &apos;&apos;{2}&apos; entspricht.
        /// </summary>
        internal static string ErrorDuplicateStationName {
            get {
                return ResourceManager.GetString("ErrorDuplicateStationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &apos;&apos;{0}&apos; Invalid BusCycleTime: {1} entspricht.
        /// </summary>
        internal static string ErrorInvalidBusCycleTime {
            get {
                return ResourceManager.GetString("ErrorInvalidBusCycleTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid phase: {0} DeviceType: {1} entspricht.
        /// </summary>
        internal static string ErrorInvalidPhase {
            get {
                return ResourceManager.GetString("ErrorInvalidPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error with watchdog time setting &apos;&apos;{0}&apos; (valid values: 10-65535) entspricht.
        /// </summary>
        internal static string ErrorInvalidWatchdog {
            get {
                return ResourceManager.GetString("ErrorInvalidWatchdog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max input length exceeded in Phase {0} (BusCycleTime = {1} ms, phase duration = {2} us, length = {3} bytes, Max. {4} bytes/ms) entspricht.
        /// </summary>
        internal static string ErrorMaxInputLength {
            get {
                return ResourceManager.GetString("ErrorMaxInputLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max I/O length exceeded: device &apos;{0}&apos; has total IO length {1}/{2} bytes (value from subslot undefined) entspricht.
        /// </summary>
        internal static string ErrorMaxIODataLength {
            get {
                return ResourceManager.GetString("ErrorMaxIODataLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max output length exceeded in Phase {0} (BusCycleTime = {1} ms, phase duration: {2} us, length: {3} bytes, Max. {4} bytes/ms) entspricht.
        /// </summary>
        internal static string ErrorMaxOutputLength {
            get {
                return ResourceManager.GetString("ErrorMaxOutputLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid phase/buscycletime: {0} ms / {1} ms entspricht.
        /// </summary>
        internal static string ErrorPhaseBusCycle {
            get {
                return ResourceManager.GetString("ErrorPhaseBusCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send clock invalid: {0} Possible: {1} entspricht.
        /// </summary>
        internal static string ErrorSendClock {
            get {
                return ResourceManager.GetString("ErrorSendClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid send cycle either controller uses different send cycle (Controller: {0}) or slave must use 1 ms send cycle entspricht.
        /// </summary>
        internal static string ErrorSendCycle {
            get {
                return ResourceManager.GetString("ErrorSendCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP suite of &apos;&apos;{0}&apos; (Station Name) IP &apos;{1}&apos; Netmask &apos;{2}&apos; is not within range: {3} / {4} entspricht.
        /// </summary>
        internal static string ErrorSlaveIPNotInRange {
            get {
                return ResourceManager.GetString("ErrorSlaveIPNotInRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The following slaves do not have assigned physical submodules: &apos;{0}&apos; entspricht.
        /// </summary>
        internal static string ErrorSubmoduleMissing {
            get {
                return ResourceManager.GetString("ErrorSubmoduleMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported reduction ratio {0} device &apos;{1}&apos; entspricht.
        /// </summary>
        internal static string ErrorUnsuppReduction {
            get {
                return ResourceManager.GetString("ErrorUnsuppReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported RT class {0} device &apos;{1}&apos; entspricht.
        /// </summary>
        internal static string ErrorUnsuppRTClass {
            get {
                return ResourceManager.GetString("ErrorUnsuppRTClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported RT class {0} by controller &apos;{1}&apos; entspricht.
        /// </summary>
        internal static string ErrorUnsuppRTClassController {
            get {
                return ResourceManager.GetString("ErrorUnsuppRTClassController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported send clock {0} device &apos;{1}&apos; entspricht.
        /// </summary>
        internal static string ErrorUnsuppSendClock {
            get {
                return ResourceManager.GetString("ErrorUnsuppSendClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported send clock {0} by used controller &apos;{1}&apos; entspricht.
        /// </summary>
        internal static string ErrorUnsuppSendClockController {
            get {
                return ResourceManager.GetString("ErrorUnsuppSendClockController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Realtime-Class 1 can be but not was enabled. Your Bus-Cycle Time is critical: {0} ! Please choose a different one.  Remember that this setting is not used to determine the controllers bus cycle time on the device. This assignment is defined by Ethernet-Adapter selection  ! entspricht.
        /// </summary>
        internal static string WarningCriticalBusCycleTimeCIFX {
            get {
                return ResourceManager.GetString("WarningCriticalBusCycleTimeCIFX", resourceCulture);
            }
        }
    }
}
