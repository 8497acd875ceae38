/*
 * Builds channel descriptions for a PQDIF export. Each static factory fills one ChannelDefinition
 * with a phase code, a measured-quantity number, a characteristic Guid from PqdifConstantsLogical,
 * a unit code and timing flags. Every factory goes through the private constructor and an object
 * initializer, and all but the frequency factory derive Phase from a small index through SetPhase.
 * Inside the class, the IsWaveform setter is the only place ValueType is written, so each
 * factory's IsWaveform assignment decides whether the channel carries the average or the
 * instantaneous value type. Callers pick one factory per quantity, pass a name and, where asked, a
 * phase index and timing flags, and then read the resulting properties.
 */
using System;
using Pqdif;

namespace PqdifJalviria
{
    /// <summary>
    /// Describes one export channel: its name, phase code, measured quantity, unit code and
    /// characteristic. Instances come only from the static factory methods below, because the
    /// constructor is private.
    /// </summary>
    public class ChannelDefinition
    {
        /// <summary>
        /// Taken as given from the factory's name argument. No factory checks it, so null or empty
        /// names pass through unchanged.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Holds the code returned by SetPhase (0 to 7, or 13), or the literal 1 for frequency. The
        /// public setter lets a caller overwrite it afterwards with any uint.
        /// </summary>
        public uint Phase { get; set; }
        /// <summary>
        /// Backing field for IsWaveform. The property needs a body because its setter also writes
        /// ValueType, so it cannot be auto-implemented.
        /// </summary>
        private bool _isWaveform;
        /// <summary>
        /// Setting this flag also overwrites ValueType: false gives the average series type and
        /// true gives the instantaneous value type. Any ValueType assigned earlier is lost, so set
        /// ValueType after IsWaveform if both are needed.
        /// </summary>
        public bool IsWaveform { get { return _isWaveform; } set { _isWaveform = value; if (!value) ValueType = PqdifConstantsLogical.ID_SERIES_VALUE_TYPE_AVG; else ValueType = PqdifConstantsLogical.ID_SERIES_VALUE_TYPE_VAL; } }
        /// <summary>
        /// Quantity number chosen per factory: 1 for voltage, frequency, flicker and ripple
        /// channels; 2 for current, K-factor and TDD channels; 3 for power, power-factor and
        /// displacement channels; 4 for energy; 5 for temperature.
        /// </summary>
        public uint MeasuredQuantity { get; set; }
        /// <summary>
        /// The periodic factories copy this from the caller's argument. The transient and event
        /// factories fix it to true.
        /// </summary>
        public bool IsTimeIncrement { get; set; }
        /// <summary>
        /// Defaults to false in every factory signature that offers it. The transient and event
        /// factories fix it to false.
        /// </summary>
        public bool IsCompleteTimes { get; set; }
        /// <summary>
        /// Numeric unit code. The values used are 0, 6 to 10, 15 to 17, 19, 20, 22 and 23. Related
        /// factories share a code: for example, phase voltage, line voltage and the deviation
        /// channels all use 6, and the RMS, transient and event current channels use 7.
        /// </summary>
        public uint Units { get; set; }
        /// <summary>
        /// Characteristic Guid from PqdifConstantsLogical. Several unrelated factories share
        /// ID_QC_RMS, so Characteristic alone does not identify what a channel measures.
        /// </summary>
        public Guid Characteristic { get; set; }
        /// <summary>
        /// Stays Guid.Empty until IsWaveform is assigned. Every factory assigns IsWaveform in its
        /// initializer, so a factory-built instance always holds one of the two value types.
        /// </summary>
        public Guid ValueType { get; set; }
        /// <summary>
        /// double.MaxValue serves as the "no nominal value" marker. Only the voltage factories take
        /// a nominal value, so every other channel keeps this default.
        /// </summary>
        public double NominalValue { get; set; } = double.MaxValue;
        /// <summary>
        /// Only the event factories set this to true. The transient factories set IsWaveform
        /// instead, so the two flags separate event RMS channels from transient waveform channels.
        /// </summary>
        public bool IsEvent { get; set; } = false;
        

        /// <summary>
        /// Private so that callers use the factory methods, each of which fills in a consistent set
        /// of quantity, unit and characteristic.
        /// </summary>
        private ChannelDefinition()
        {
        }
        
        //Voltage channels
        public static ChannelDefinition CreatePhaseVoltage(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false, double nominalValue = double.MaxValue)
        {
            // Phase-to-neutral RMS voltage. SetPhase maps the index 1..3 to 1..3, 4 to 4, 5 to 13
            // and anything else to 0.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                NominalValue = nominalValue,
                Units = 6
            };
        }
        /// <summary>
        /// Line-to-line RMS voltage. SetPhase with isPhase false maps 1..3 to 5..7, so index 1
        /// yields phase code 5 rather than 1.
        /// </summary>
        public static ChannelDefinition CreateLineVoltage(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false, double nominalValue = double.MaxValue)
        {
            // The only difference from CreatePhaseVoltage is the isPhase=false call. Index 2, for
            // example, gives phase code 6 instead of 2, while indices 4 and 5 still give 4 and 13,
            // outside the 5 to 7 line range.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                NominalValue = nominalValue,
                Units = 6
            };
        }
        /// <summary>
        /// THD of the phase voltage. Units 19 is the unit code shared by every THD, unbalance and
        /// harmonic channel in this class.
        /// </summary>
        public static ChannelDefinition CreatePhaseThdu(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Uses the voltage quantity 1 with the total-THD characteristic. No nominalValue
            // parameter is offered, so NominalValue stays at double.MaxValue.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_TOTAL_THD,
                Units = 19
            };
        }
        /// <summary>
        /// THD of the line-to-line voltage, using line phase codes 5..7 for inputs 1..3.
        /// </summary>
        public static ChannelDefinition CreateLineThdu(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Mirrors CreatePhaseThdu with isPhase false, so index 3 yields code 7 and index 1
            // yields code 5.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_TOTAL_THD,
                Units = 19
            };
        }

        //Current channels
        public static ChannelDefinition CreateCurrent(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // RMS current channel. MeasuredQuantity 2 marks current, where voltage channels use 1.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 7
            };
        }
        /// <summary>
        /// Current THD is identical to CreatePhaseThdu apart from MeasuredQuantity 2. The quantity
        /// number is therefore what separates voltage THD series from current THD series.
        /// </summary>
        public static ChannelDefinition CreatePhaseThdi(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_TOTAL_THD,
                Units = 19
            };
        }
        /// <summary>
        /// Displacement factor and power factor share MeasuredQuantity 3 and unit code 20. Only the
        /// ID_QC_DF versus ID_QC_PF characteristic separates them.
        /// </summary>
        public static ChannelDefinition CreateDisplacementFactor(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_DF,
                Units = 20
            };
        }
        /// <summary>
        /// Calling this with index 5 produces the same channel, field for field, as
        /// CreatePowerFactorTotal, because both reach phase code 13.
        /// </summary>
        public static ChannelDefinition CreatePowerFactor(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Example: CreatePowerFactor(n, 2, true) gives Phase 2, MeasuredQuantity 3, ID_QC_PF,
            // unit code 20, IsCompleteTimes false and the average ValueType.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_PF,
                Units = 20
            };
        }
        /// <summary>
        /// Total power factor. The fixed index 5 goes through SetPhase and becomes phase code 13,
        /// the code every "Total" factory uses.
        /// </summary>
        public static ChannelDefinition CreatePowerFactorTotal(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Passing 5 rather than 13 routes the totals through SetPhase. Changing case 5 in
            // SetPhase therefore changes every total and energy channel at once.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_PF,
                Units = 20
            };
        }

        //Frequency
        public static ChannelDefinition CreateFrequency(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Frequency writes phase code 1 directly, without SetPhase, so it is always tied to
            // the first phase whatever the caller intends.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = 1,
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_FREQUENCY,
                Units = 15
            };
        }

        //Power channels
        public static ChannelDefinition CreateApparentPower(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Apparent, active and reactive power share MeasuredQuantity 3 but get distinct
            // characteristics (ID_QC_S, ID_QC_P, ID_QC_Q) and distinct unit codes 8, 9 and 10.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_S,
                Units = 8
            };
        }
        /// <summary>
        /// Unit code 9 is reused by CreateDistortionPower, so grouping channels by unit alone would
        /// put active and distortion power together.
        /// </summary>
        public static ChannelDefinition CreateActivePower(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_P,
                Units = 9
            };
        }
        /// <summary>
        /// An index of 0, a negative index or one above 5 quietly becomes phase code 0 instead of
        /// failing. This holds for every factory that takes a phase index.
        /// </summary>
        public static ChannelDefinition CreateReactivePower(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_Q,
                Units = 10
            };
        }
        /// <summary>
        /// Total active power, which also uses index 5 and therefore phase code 13.
        /// </summary>
        public static ChannelDefinition CreateActivePowerTotal(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Matches CreateActivePower called with index 5, field for field.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_P,
                Units = 9
            };
        }
        /// <summary>
        /// Total counterpart of CreateApparentPower, with the same characteristic, unit code 8 and
        /// phase code 13.
        /// </summary>
        public static ChannelDefinition CreateApparentPowerTotal(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_S,
                Units = 8
            };
        }
        /// <summary>
        /// Total counterpart of CreateReactivePower, with unit code 10 and phase code 13.
        /// </summary>
        public static ChannelDefinition CreateReactivePowerTotal(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_Q,
                Units = 10
            };
        }

        /// <summary>
        /// The Phase deviation factories call SetPhase(phase) with isPhase left true, giving phase
        /// codes 1..3. The Line variants produce the line codes 5..7.
        /// </summary>
        public static ChannelDefinition CreatePhaseUnderdeviation(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Built like CreatePhaseVoltage (quantity 1, RMS, unit code 6) except that no nominal
            // value is taken, so NominalValue keeps the double.MaxValue marker.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
            };
        }
        /// <summary>
        /// Field for field the same as CreatePhaseUnderdeviation, so code that must tell under-
        /// from overdeviation has to rely on Name.
        /// </summary>
        public static ChannelDefinition CreatePhaseOverdeviation(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
            };
        }
        /// <summary>
        /// As in CreateLineVoltage, phase index 1 yields line code 5 here.
        /// </summary>
        public static ChannelDefinition CreateLineUnderdeviation(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
            };
        }
        /// <summary>
        /// Matches CreateLineUnderdeviation exactly. As with the phase pair, only Name
        /// distinguishes the two series.
        /// </summary>
        public static ChannelDefinition CreateLineOverdeviation(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
            };
        }


        /// <summary>
        /// Unbalance is stored with the RMS characteristic and unit code 19. Nothing but the name
        /// tells it apart from the matching zero-sequence factory.
        /// </summary>
        public static ChannelDefinition CreateVoltageUnbalance(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Any phase index is accepted. Passing 5 gives code 13, the code the Total factories
            // use, and passing 0 gives 0.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Current counterpart of CreateVoltageUnbalance: MeasuredQuantity 2, with the same RMS
        /// characteristic and unit code 19.
        /// </summary>
        public static ChannelDefinition CreateCurrentUnbalance(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Stored exactly like a phase voltage (quantity 1, RMS, unit code 6) with NominalValue at
        /// its marker. It matches CreatePhaseVoltage output called without a nominal value, apart
        /// from Name.
        /// </summary>
        public static ChannelDefinition CreateRippleControl(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
            };
        }
        /// <summary>
        /// Short-term flicker uses unit code 0 and the PST characteristic. CreateLongFlicker below
        /// differs only in using the PLT characteristic.
        /// </summary>
        public static ChannelDefinition CreateShortFlicker(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_FLKR_PST,
                Units = 0,
            };
        }
        /// <summary>
        /// Same shape as CreateShortFlicker, with ID_QC_FLKR_PLT in place of ID_QC_FLKR_PST.
        /// </summary>
        public static ChannelDefinition CreateLongFlicker(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_FLKR_PLT,
                Units = 0,
            };
        }
        /// <summary>
        /// Has the same quantity, characteristic and units as CreateVoltageUnbalance. Only the
        /// caller-supplied name distinguishes the two series.
        /// </summary>
        public static ChannelDefinition CreateVoltageUnbalance0(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Field for field equal to CreateCurrentUnbalance, so the two current unbalance series
        /// differ only in Name.
        /// </summary>
        public static ChannelDefinition CreateCurrentUnbalance0(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 19,
            };
        }
        /// <summary>
        /// K-factor is built as a current quantity (2) with unit code 0, the same code the flicker
        /// channels use.
        /// </summary>
        public static ChannelDefinition CreateKfactor(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_K_FACTOR,
                Units = 0,
            };
        }
        /// <summary>
        /// Uses the RMS characteristic with unit code 9, the same unit as active power.
        /// </summary>
        public static ChannelDefinition CreateDistortionPower(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Shares unit code 9 with CreateActivePower. The RMS versus ID_QC_P characteristic is
            // what separates distortion power from active power.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 9,
            };
        }
        //Temperature
        public static ChannelDefinition CreateTemperature(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Temperature is given phase index 0, which SetPhase maps to code 0 through its
            // default case. MeasuredQuantity 5 is used only here.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(0),
                IsWaveform = false,
                MeasuredQuantity = 5,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_TEMPERATURE,
                Units = 16,
            };
        }

        //Angle channels
        public static ChannelDefinition CreateVoltageAngle(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Voltage and current angles reuse the RMS characteristic and set unit code 17, which
            // appears nowhere else in the class.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 17,
            };
        }
        /// <summary>
        /// Same as CreateVoltageAngle except for MeasuredQuantity 2.
        /// </summary>
        public static ChannelDefinition CreateCurrentAngle(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 17,
            };
        }
        /// <summary>
        /// TDD has unit code 19, the same code the THD channels use.
        /// </summary>
        public static ChannelDefinition CreateCurrentTdd(string name, int phase, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Differs from CreatePhaseThdi only in using ID_QC_TDD instead of ID_QC_TOTAL_THD.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_TDD,
                Units = 19,
            };
        }

        //Harmonic channels
        public static ChannelDefinition CreatePhaseVoltageHarmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            // The harmonic factories carry no harmonic order. Each builds one series with the HRMS
            // or IHRMS characteristic and unit code 19, and takes its phase code from the Phase or
            // Line mapping named in the method.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_HRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Interharmonic counterpart of CreatePhaseVoltageHarmonic, using ID_QC_IHRMS.
        /// </summary>
        public static ChannelDefinition CreatePhaseVoltageInterharmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_IHRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Current harmonics use MeasuredQuantity 2 and otherwise match CreatePhaseVoltageHarmonic.
        /// </summary>
        public static ChannelDefinition CreatePhaseCurrentHarmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_HRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Current interharmonic: quantity 2 with ID_QC_IHRMS and unit code 19.
        /// </summary>
        public static ChannelDefinition CreatePhaseCurrentInterharmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_IHRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Power harmonics use MeasuredQuantity 3 with the HRMS characteristic and unit code 19,
        /// unlike the fundamental power channels, which use 8, 9 or 10.
        /// </summary>
        public static ChannelDefinition CreatePowerHarmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 3,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_HRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Line-to-line harmonic built with SetPhase(phase, false), so index 1 gives 5. The
        /// interharmonic variant below differs only in its characteristic.
        /// </summary>
        public static ChannelDefinition CreateLineVoltageHarmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_HRMS,
                Units = 19,
            };
        }
        /// <summary>
        /// Example: CreateLineVoltageInterharmonic(n, 2, false) gives Phase 6, MeasuredQuantity 1,
        /// ID_QC_IHRMS and unit code 19.
        /// </summary>
        public static ChannelDefinition CreateLineVoltageInterharmonic(string name, int phase, bool isTimeIncrement,
            bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase, false),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_IHRMS,
                Units = 19,
            };
        }

        //Energy Channels
        public static ChannelDefinition CreateActiveEnergyCons(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // Energy channels call SetPhase(5, false). Case 5 ignores isPhase, so the result is
            // still 13, the same as the totals. MeasuredQuantity 4 is used only by energy
            // channels.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5, false),
                IsWaveform = false,
                MeasuredQuantity = 4,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_P_INTG_POS,
                Units = 23
            };
        }
        /// <summary>
        /// Reactive consumption uses unit code 22, while active consumption uses 23. Both carry a
        /// positive-integration characteristic.
        /// </summary>
        public static ChannelDefinition CreateReactiveEnergyCons(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5, false),
                IsWaveform = false,
                MeasuredQuantity = 4,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_Q_INTG_POS,
                Units = 22
            };
        }
        public static ChannelDefinition CreateActiveEnergyDist(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            // The NEG integration characteristic separates distributed energy from consumed energy
            // (POS). The units match the corresponding consumption channel.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5, false),
                IsWaveform = false,
                MeasuredQuantity = 4,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_P_INTG_NEG,
                Units = 23
            };
        }
        /// <summary>
        /// Reactive distribution pairs ID_QC_Q_INTG_NEG with the reactive unit code 22, matching
        /// CreateReactiveEnergyCons in everything but the characteristic.
        /// </summary>
        public static ChannelDefinition CreateReactiveEnergyDist(string name, bool isTimeIncrement, bool isCompleteTimes = false)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(5, false),
                IsWaveform = false,
                MeasuredQuantity = 4,
                IsTimeIncrement = isTimeIncrement,
                IsCompleteTimes = isCompleteTimes,
                Characteristic = PqdifConstantsLogical.ID_QC_Q_INTG_NEG,
                Units = 22
            };
        }

        /// <summary>
        /// Transient waveform channel. IsWaveform true switches ValueType to the instantaneous
        /// value type, and times are always written in the three-element increment form.
        /// </summary>
        public static ChannelDefinition CreateTrnasientPhaseVoltage(string name, int phase)
        {
            // Only name and phase come from the caller. NominalValue keeps its marker and IsEvent
            // stays false, which separates this from CreateEventPhaseVoltage along with the
            // characteristic and value type.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = true,
                MeasuredQuantity = 1,
                IsTimeIncrement = true,
                IsCompleteTimes = false,
                Characteristic = PqdifConstantsLogical.ID_QC_INSTANTANEOUS,
                Units = 6
            };
        }

        /// <summary>
        /// Current waveform counterpart: MeasuredQuantity 2, unit code 7 and the instantaneous
        /// characteristic, with ValueType switched to the instantaneous type by IsWaveform true.
        /// </summary>
        public static ChannelDefinition CreateTransientCurrent(string name, int phase)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = true,
                MeasuredQuantity = 2,
                IsTimeIncrement = true,
                IsCompleteTimes = false,
                Characteristic = PqdifConstantsLogical.ID_QC_INSTANTANEOUS,
                Units = 7
            };
        }

        /// <summary>
        /// Event RMS channel. It keeps the average value type, and IsEvent marks it for event
        /// export.
        /// </summary>
        public static ChannelDefinition CreateEventPhaseVoltage(string name, int phase)
        {
            // Assigning IsWaveform false here still runs the setter, which gives ValueType the
            // average type. Without that assignment, ValueType would stay Guid.Empty.
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 1,
                IsTimeIncrement = true,
                IsCompleteTimes = false,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 6,
                IsEvent = true
            };
        }
        /// <summary>
        /// Uses the RMS characteristic and unit code 7, as CreateCurrent does, but with the timing
        /// flags fixed and IsEvent set to true.
        /// </summary>
        public static ChannelDefinition CreateEventCurrent(string name, int phase)
        {
            return new ChannelDefinition()
            {
                Name = name,
                Phase = SetPhase(phase),
                IsWaveform = false,
                MeasuredQuantity = 2,
                IsTimeIncrement = true,
                IsCompleteTimes = false,
                Characteristic = PqdifConstantsLogical.ID_QC_RMS,
                Units = 7,
                IsEvent = true
            };
        }


        /// <summary>
        /// Converts a 1-based phase index into a phase code. For 1..3, isPhase picks the
        /// phase-to-neutral codes 1..3 or the line-to-line codes 5..7. Index 4 gives 4 and index 5
        /// gives 13, whatever isPhase is. Any other value, including 0 and negatives, gives 0.
        /// </summary>
        private static uint SetPhase(int phase, bool isPhase = true)
        {
            // A constant switch with no range check. SetPhase(2, false) takes case 2 and returns
            // 6, while SetPhase(6) falls to the default and returns 0 rather than throwing.
            switch (phase)
            {
                case 1:
                    // The (uint) cast gives the conditional expression the type uint. Without it,
                    // both branches are int and the non-constant result could not be returned as
                    // uint implicitly.
                    return (isPhase ? (uint) 1 : 5);
                case 2:
                    return (isPhase ? (uint) 2 : 6);
                case 3:
                    return (isPhase ? (uint) 3 : 7);
                case 4:
                    // isPhase is ignored here, so CreateLineVoltage and CreatePhaseVoltage called
                    // with index 4 get the same phase code 4.
                    return 4;
                case 5:
                    // Index 5 is the only way to reach code 13, and every Total and energy factory
                    // uses it.
                    return 13;
                default:
                    // Covers 0 (passed by CreateTemperature), negative values and anything above
                    // 5.
                    return 0;
            }
        }

    }
}
