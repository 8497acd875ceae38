namespace cs_torviTo
{
    /// <summary>
    /// Period chosen in the date panel; None for a free interval. The year is shown whole, or by
    /// weeks or months on the energy range.
    /// </summary>
    public enum SelectedRadio
    {
        None,
        Day,
        Week,
        Month,
        Year,
        YearByWeeks,
        YearByMonths
    }
}
