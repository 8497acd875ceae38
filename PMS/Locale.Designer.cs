namespace PMS {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Locale {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Locale() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PMS.Locale", typeof(Locale).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string similar to 1/2 between TO - FROM.
        /// </summary>
        internal static string TimeSplitToEnd {
            get {
                return ResourceManager.GetString("TimeSplitToEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1/2 between Graph FROM - TO.
        /// </summary>
        internal static string TimeSplitWindow {
            get {
                return ResourceManager.GetString("TimeSplitWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL.
        /// </summary>
        internal static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL ACTIVE CONSUMPTION.
        /// </summary>
        internal static string TOTAL_ACTIVE_CONSUMPTION {
            get {
                return ResourceManager.GetString("TOTAL_ACTIVE_CONSUMPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL APPARENT POWER.
        /// </summary>
        internal static string TOTAL_APPARENT_POWER {
            get {
                return ResourceManager.GetString("TOTAL_APPARENT_POWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL AVERAGE APPARENT POWER (IEC).
        /// </summary>
        internal static string TOTAL_AVERAGE_APPARENT_POWER {
            get {
                return ResourceManager.GetString("TOTAL_AVERAGE_APPARENT_POWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL REACTIVE POWER CONSUMPTION.
        /// </summary>
        internal static string TOTAL_REACTIVE_POWER_CONSUMPTION {
            get {
                return ResourceManager.GetString("TOTAL_REACTIVE_POWER_CONSUMPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOTAL REACTIVE POWER SUPPLY.
        /// </summary>
        internal static string TOTAL_REACTIVE_POWER_SUPPLY {
            get {
                return ResourceManager.GetString("TOTAL_REACTIVE_POWER_SUPPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ABSOLUTE.
        /// </summary>
        internal static string TransABS {
            get {
                return ResourceManager.GetString("TransABS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIFFERENCE.
        /// </summary>
        internal static string TransDIFF {
            get {
                return ResourceManager.GetString("TransDIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        internal static string UNIT_A {
            get {
                return ResourceManager.GetString("UNIT_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COS FI.
        /// </summary>
        internal static string UNIT_COSFI {
            get {
                return ResourceManager.GetString("UNIT_COSFI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        internal static string UNIT_HZ {
            get {
                return ResourceManager.GetString("UNIT_HZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kVA.
        /// </summary>
        internal static string UNIT_KVA {
            get {
                return ResourceManager.GetString("UNIT_KVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kVAr.
        /// </summary>
        internal static string UNIT_KVAR {
            get {
                return ResourceManager.GetString("UNIT_KVAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kVArh.
        /// </summary>
        internal static string UNIT_KVARH {
            get {
                return ResourceManager.GetString("UNIT_KVARH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kW.
        /// </summary>
        internal static string UNIT_KWATT {
            get {
                return ResourceManager.GetString("UNIT_KWATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kWh.
        /// </summary>
        internal static string UNIT_KWATTH {
            get {
                return ResourceManager.GetString("UNIT_KWATTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        internal static string UNIT_PERCENTAGE {
            get {
                return ResourceManager.GetString("UNIT_PERCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to °C.
        /// </summary>
        internal static string UNIT_TEMPERATURE {
            get {
                return ResourceManager.GetString("UNIT_TEMPERATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V.
        /// </summary>
        internal static string UNIT_V {
            get {
                return ResourceManager.GetString("UNIT_V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VA.
        /// </summary>
        internal static string UNIT_VA {
            get {
                return ResourceManager.GetString("UNIT_VA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VAr.
        /// </summary>
        internal static string UNIT_VAR {
            get {
                return ResourceManager.GetString("UNIT_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W.
        /// </summary>
        internal static string UNIT_WATT {
            get {
                return ResourceManager.GetString("UNIT_WATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UNKNOW.
        /// </summary>
        internal static string UNKNOW {
            get {
                return ResourceManager.GetString("UNKNOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB converter.
        /// </summary>
        internal static string USB_converter {
            get {
                return ResourceManager.GetString("USB_converter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electrical values selection.
        /// </summary>
        internal static string VALUES_SELECTION1 {
            get {
                return ResourceManager.GetString("VALUES_SELECTION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electrical harmonics values selection.
        /// </summary>
        internal static string VALUES_SELECTION2 {
            get {
                return ResourceManager.GetString("VALUES_SELECTION2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-11  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_11_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_11_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-11  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_11_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_11_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-11  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_11_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_11_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-13  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_13_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_13_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-13  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_13_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_13_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-13  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_13_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_13_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-15  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_15_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_15_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-15  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_15_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_15_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-15  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_15_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_15_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-17  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_17_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_17_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-17  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_17_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_17_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-17  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_17_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_17_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-19  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_19_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_19_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-19  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_19_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_19_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-19  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_19_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_19_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-3  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_3_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_3_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-3  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_3_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_3_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-3  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_3_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_3_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-5  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_5_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_5_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-5  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_5_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_5_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-5  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_5_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_5_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-7  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_7_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_7_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-7  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_7_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_7_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-7  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_7_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_7_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-9  Phase 1.
        /// </summary>
        internal static string VOLTAGE_HARM_9_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_9_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-9  Phase 2.
        /// </summary>
        internal static string VOLTAGE_HARM_9_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_9_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE  Harmonic-9  Phase 3.
        /// </summary>
        internal static string VOLTAGE_HARM_9_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_HARM_9_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 1.
        /// </summary>
        internal static string VOLTAGE_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 1-2.
        /// </summary>
        internal static string VOLTAGE_PHASE_1_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 1-3.
        /// </summary>
        internal static string VOLTAGE_PHASE_1_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_1_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 2.
        /// </summary>
        internal static string VOLTAGE_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 2-3.
        /// </summary>
        internal static string VOLTAGE_PHASE_2_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_2_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOLTAGE PHASE 3.
        /// </summary>
        internal static string VOLTAGE_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage Harmonic Distortion THD-U  Phase 1.
        /// </summary>
        internal static string VOLTAGE_THDU_PHASE_1 {
            get {
                return ResourceManager.GetString("VOLTAGE_THDU_PHASE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage Harmonic Distortion THD-U  Phase 2.
        /// </summary>
        internal static string VOLTAGE_THDU_PHASE_2 {
            get {
                return ResourceManager.GetString("VOLTAGE_THDU_PHASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage Harmonic Distortion THD-U  Phase 3.
        /// </summary>
        internal static string VOLTAGE_THDU_PHASE_3 {
            get {
                return ResourceManager.GetString("VOLTAGE_THDU_PHASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to year.
        /// </summary>
        internal static string YEAR {
            get {
                return ResourceManager.GetString("YEAR", resourceCulture);
            }
        }
    }
}
