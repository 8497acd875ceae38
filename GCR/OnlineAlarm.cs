/*
 * Holds one alarm's label, Modbus register, unit, value and resource manager, shows its label as
 * text, and lists the numbered stages set in a bit array.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GCR
{
    public class OnlineAlarm
    {
        public string Text { get; set; }
        public UInt16 ModbusReg { get; set; }
        public string Unit { get; set; }
        public string BaseUnit { get; set; }
        public object Value { get; set; }
        public float FloatValue { get; set; }
        public Boolean AlarmIsActive { get; set; }
        public System.Resources.ResourceManager ResourceManager { get; set; }
        public OnlineAlarm(String text, UInt16 modbusReg, String unit, object value, System.Resources.ResourceManager resourceManager)
        {
            Text = text;
            ModbusReg = modbusReg;
            Unit = unit;
            // BaseUnit starts as a copy of the unit given here.
            BaseUnit = unit;
            Value = value;
            ResourceManager = resourceManager;
        }
        public override string ToString()
        {
            return Text;
        }
        public string GetStages(BitArray array)
        {
            List<string> list = new List<string>();
            // Only bits 1 to 12 are read and bit 0 is skipped, so the array needs at least 13 bits
            // or the indexer throws.
            for (int i = 1; i < 13; i++)
            {
                if (array[i])
                {
                    list.Add(i.ToString());
                }
            }

            // With bits 2 and 5 set this returns "2, 5"; with none set it returns an empty string.
            return String.Join(", ", list);
        }
    }
}
