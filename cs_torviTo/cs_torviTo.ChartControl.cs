/*
 * Enumerates the chart kinds. Values are implicit from zero, so inserting or reordering renumbers
 * every later entry.
 */
namespace cs_torviTo
{
    public enum ChartTypes
    {
        Table,
        BarGraph,
        LineGraph,
        None,
        TwoBarGraphs,
        PueTable,
        PueGraph,
        PueBarGraph,
        Pqdif,
        En50160,
        PGC69kV,
        PGC115_230kV,
        PGC500kV,
        PDC,
        PGC69kV_short,
        PGC115_230kV_short,
        PGC500kV_short,
        PDC_short
    }
}
