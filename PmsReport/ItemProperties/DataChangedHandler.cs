/*
 * Delegate type for handlers that take a list of IdentifyDevice items.
 */
using cs_torviTo;
using System.Collections.Generic;

namespace PmsReport.ItemProperties
{
    public delegate void DataChangedHandler(List<IdentifyDevice> data);
}
