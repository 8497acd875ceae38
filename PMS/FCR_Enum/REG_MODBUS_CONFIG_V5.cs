namespace PMS.FCR_Enum
{
    /// <summary>
    /// Settings of the FCR V5 controller (float register map, function codes 0x41/0x42); each value
    /// is the first of the two registers that hold it. The repository holds no V5 map, so the
    /// addresses come from the GCR of the same generation, whose write thread
    /// (GCR/FormConfigure.WriteConfig.cs threadWriteConfigure) writes the same settings: 200-210
    /// factors, transformers and switch-off time, 212/236/260/284 the stage blocks, 308 the
    /// connection, 310-326 the harmonic limits, 330-344 the alarms, 346 the averaging
    /// (REG_MODBUS_READDATAONLY_V5), 356 and 362 the alarm and fan temperatures (minor 10 only; GCR
    /// MAX_TEMP_ALARM and FAN_TEMP). The V5 write sends REG_RCPO, then REG_CODE, REG_UN and REG_C_ST
    /// (minor 10 only) right after the averaging; the GCR keeps its period at 364, inside the block
    /// 356-367 where V5 minor 0 keeps the stage states, so these four take the free slots after 346
    /// in that order (348-354). Register 208 is not written: it holds the firmware version
    /// (PMS.HWVersion).
    /// </summary>
    public enum REG_MODBUS_CONFIG_V5
    {
        REG_EFFECT1 = 200,
        REG_EFFECT2 = 202,
        REG_CURRENT_CONVERSION = 204,
        REG_VOLTAGE_CONVERSION = 206,
        REG_SWITCH_OFF_LATENCY = 210,
        REG_STAGE_POWER = 212,
        REG_STAGE_DISCHARGE = 236,
        REG_STAGE_OFF_DELAY = 260,
        REG_STAGE_OFF_COUNT = 284,
        REG_CONNECTION_CONFIG = 308,
        REG_HARM_COMPONENT_3TH = 310,
        REG_HARM_COMPONENT_5TH = 312,
        REG_HARM_COMPONENT_7TH = 314,
        REG_HARM_COMPONENT_9TH = 316,
        REG_HARM_COMPONENT_11TH = 318,
        REG_HARM_COMPONENT_13TH = 320,
        REG_HARM_COMPONENT_15TH = 322,
        REG_HARM_COMPONENT_17TH = 324,
        REG_HARM_COMPONENT_19TH = 326,
        REG_ALARM_UNDERVOLTAGE = 330,
        REG_ALARM_OVERVOLTAGE = 332,
        REG_ALARM_UNDERCURRENT = 334,
        REG_ALARM_OVERCURRENT = 336,
        REG_ALARM_EFFECT = 338,
        REG_ALARM_HARMONIC = 340,
        REG_ALARM_TEMPERATURE = 342,
        REG_ALARM_SWITCH_COUNT = 344,
        REG_RCPO = 348,
        REG_CODE = 350,
        REG_UN = 352,
        REG_C_ST = 354,
        REG_TEPA = 356,
        REG_TEPV = 362
    }
}
