/*
 * Holds one alarm's display text, Modbus register, units and value, and turns a bit array of stage
 * flags into a list of active stage numbers.
 */
using System.Collections.Generic;
using System.Resources;

namespace FCR
{
    public class OnlineAlarm
    {
        public string Text { get; set; }
        public ushort ModbusReg { get; set; }
        public string Unit { get; set; }
        public string BaseUnit { get; set; }
        public object Value { get; set; }
        public float FloatValue { get; set; }
        public bool AlarmIsActive { get; set; }
        public ResourceManager ResourceManager { get; set; }

        public OnlineAlarm(string text, ushort modbusReg, string unit, object value, ResourceManager resourceManager)
        {
            this.Text = text;
            this.ModbusReg = modbusReg;
            this.Unit = unit;
            // BaseUnit starts equal to Unit, while FloatValue and AlarmIsActive keep their
            // defaults of 0 and false.
            this.BaseUnit = unit;
            this.Value = value;
            this.ResourceManager = resourceManager;
        }

        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Compare the bit array to find stage nr.
        /// </summary>
        /// <param name="array">An array that correspond to stage nr. 1-12</param>
        /// <returns>A comma separated string of active stages</returns>
        public string GetStages(System.Collections.BitArray array)
        {
            List<string> stages = new List<string>();
            // Only indexes 1 to 12 are read and index 0 is skipped, so the array needs at least 13
            // bits or the indexer throws.
            for (int i = 1;i < 13; i++)
            {
                if (array[i] == true)
                {
                    stages.Add(i.ToString());
                }
            }                    
            // With bits 2 and 5 set this returns "2, 5"; with none set it returns an empty string.
            return string.Join(", ", stages);
        }
    }
}
