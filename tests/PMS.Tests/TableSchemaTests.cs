using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace PMS.Tests
{
    public class TableSchemaTests
    {
        // Every INSERT column list (_DEF) must name the columns of the table layout it belongs to,
        // in the same order, or rows copied and inserted with it land in the wrong columns.
        [Theory]
        [InlineData(typeof(PLA404class))]
        [InlineData(typeof(PLA34class))]
        public void EachColumnListMatchesItsTableLayout(System.Type device)
        {
            var fields = device.GetFields(BindingFlags.Public | BindingFlags.Static);
            var defs = fields.Where(f => f.Name.StartsWith("SQLTABLECOLUMN_") && f.Name.EndsWith("_DEF")).ToList();
            Assert.NotEmpty(defs);
            foreach (var def in defs)
            {
                var layout = fields.Single(f => f.Name == def.Name.Substring(0, def.Name.Length - 4));
                var body = ((string)layout.GetValue(null)).Trim();
                var created = Regex.Split(body.Substring(1, body.Length - 2), @",(?![^(]*\))")
                    .Select(c => c.Trim().Split(' ')[0]);
                var listed = ((string)def.GetValue(null)).Trim('(', ')').Split(',');
                Assert.Equal(created, listed);
            }
        }
    }
}
