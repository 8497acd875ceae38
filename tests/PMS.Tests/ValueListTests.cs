using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PMS.Tests
{
    public class ValueListTests
    {
        public static IEnumerable<object[]> Lists()
        {
            yield return new object[] { "PLA404 global", PLA404class.GLOBAL_valueList() };
            yield return new object[] { "PLA44 global", PLA44class.GLOBAL_valueList() };
            yield return new object[] { "PLA34 global", PLA34class.GLOBAL_valueList() };
            yield return new object[] { "PLA404 max", PLA404class.MAX_valueList() };
            yield return new object[] { "PLA44 max", PLA44class.MAX_valueList() };
            yield return new object[] { "PLA34 max", PLA34class.MAX_valueList() };
            yield return new object[] { "PLA404 avg", PLA404class.AVG_valueList() };
            yield return new object[] { "PLA44 avg", PLA44class.AVG_valueList() };
            yield return new object[] { "PLA34 avg", PLA34class.AVG_valueList() };
            yield return new object[] { "PLA404 io", PLA404class.IO_valueList() };
            yield return new object[] { "PLA34 io", PLA34class.IO_valueList() };
        }

        // A value is read from its register and shown by key, phase and label: outside the
        // harmonic series (which restart at a bank base of their own) no two values share a
        // register, and a value of phase n (key ending _Ln) has phase n and no other phase in its
        // label. "NULL" entries only hold a register slot.
        [Theory]
        [MemberData(nameof(Lists))]
        public void EachValueHasItsOwnKeyRegisterAndPhase(string list, List<MeasurementValue> values)
        {
            var named = values.Where(v => v.ConstText != "NULL").ToList();
            Assert.True(named.Select(v => v.ConstText).Distinct().Count() == named.Count, list);
            var scalar = named.Where(v => !v.ConstText.Contains("HARM")).ToList();
            Assert.True(scalar.Select(v => v.ModbusReg).Distinct().Count() == scalar.Count, list);
            foreach (var v in scalar)
            {
                var phase = Regex.Match(v.ConstText, @"(?<!_L\d)_L(\d)$");
                var label = Regex.Match(v.Text, @"phase (\d)$");
                if (phase.Success)
                    Assert.True(v.Phase.ToString() == phase.Groups[1].Value && (!label.Success || label.Groups[1].Value == phase.Groups[1].Value), list + ": " + v.ConstText);
            }
        }

        // Labels come from the PMS.Locale resources of the assembly.
        [Fact]
        public void AverageCurrentThdIsLabelledCurrentThd()
        {
            foreach (var values in new[] { PLA404class.AVG_valueList(), PLA44class.AVG_valueList(), PLA34class.AVG_valueList() })
                Assert.All(values.Where(v => v.ConstText.StartsWith("AVG_CURR_THDI_L")), v => Assert.Equal("Current THDI", v.Text));
        }
    }
}
