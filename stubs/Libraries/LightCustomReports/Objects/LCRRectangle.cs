// Replacement of the LightCustomReports library's rectangle item (no package registry serves it):
// only the border and background every item has.
using System.Drawing;

namespace LightCustomReports.Objects
{
    public class LCRRectangle : BaseObject
    {
        public LCRRectangle(Rectangle bounds) : base(bounds)
        {
        }
    }
}
