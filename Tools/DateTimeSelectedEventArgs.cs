using System;

namespace Tools
{
    /// <summary>
    /// Arguments of IDateSelectible.DateTimeSelected; the selection is read from the selector's
    /// Value and DateTime.
    /// </summary>
    public class DateTimeSelectedEventArgs : EventArgs
    {
    }
}
