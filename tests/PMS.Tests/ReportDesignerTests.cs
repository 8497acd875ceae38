using System.Drawing;
using System.Windows.Forms;
using LightCustomReports;
using LightCustomReports.Objects;
using PmsReport.ItemProperties;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    [Collection("Screens")]
    public class ReportDesignerTests
    {
        // Wired as MainReportWindow wires them: a new table is shown in the properties window
        // without being sent back; an edit there changes the table and goes back to the canvas.
        [Fact]
        public void PropertyEditChangesTheSelectedItem()
        {
            var canvas = new LCRCanvas(827, 1169);
            using (var properties = new ItemProperties())
            {
                BaseObject selected = null, changed = null;
                canvas.OnTableClick += table => { selected = table; properties.ItemSelected(table); };
                properties.OnItemChange += canvas.ChangeSelectedObject;
                properties.OnItemChange += item => changed = item;

                canvas.CreateTable(new Point(40, 120));
                Assert.Null(changed);
                Ctl<NumericUpDown>(Ctl<MainProperties>(properties, "mainProperties1"), "numericUpDownX").Value = 200;

                Assert.Same(selected, changed);
                Assert.Equal(new Rectangle(200, 120, 300, 100), changed.Bounds);
            }
        }
    }
}
