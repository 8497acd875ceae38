

/*
 * Names the columns of an Fcr12 SQL record: a timestamp, effect averages, current and voltage
 * figures, power, frequency and temperature.
 */
namespace cs_torviTo
{
    public enum Fcr12SqlColumn
    {
        RECORD_DATETIME,
        // Electric Values
        ACTUAL_EFFECT,
        AVG_IND_CONSUMP_EFFECT,
        AVG_CAP_CONSUMP_EFFECT,
        AVG_IND_SUPPLY_EFFECT,
        AVG_CAP_SUPPLY_EFFECT,

        /// <summary>
        /// Current and voltage each take eleven members: the value, its distortion and nine odd
        /// harmonics from 3 to 19. Numbering from RECORD_DATETIME at 0 makes APPARENT_CURRENT 6 and
        /// EFFECTIVE_VOLTAGE 17.
        /// </summary>
        APPARENT_CURRENT,
        HARM_CURRENT_DISTORTION,
        HARM_CURRENT_3RD,
        HARM_CURRENT_5RD,
        HARM_CURRENT_7RD,
        HARM_CURRENT_9RD,
        HARM_CURRENT_11RD,
        HARM_CURRENT_13RD,
        HARM_CURRENT_15RD,
        HARM_CURRENT_17RD,
        HARM_CURRENT_19RD,

        EFFECTIVE_VOLTAGE,
        HARM_VOLTAGE_DISTORTION,
        HARM_VOLTAGE_3RD,
        HARM_VOLTAGE_5RD,
        HARM_VOLTAGE_7RD,
        HARM_VOLTAGE_9RD,
        HARM_VOLTAGE_11RD,
        HARM_VOLTAGE_13RD,
        HARM_VOLTAGE_15RD,
        HARM_VOLTAGE_17RD,
        HARM_VOLTAGE_19RD,

        // Other Data
        APPARENT_POWER,
        ACTIVE_POWER,

        VOLTAGE_FREQUENCY,
        ENV_TEMPERATURE
    }

 
}
