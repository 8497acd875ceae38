namespace cs_torviTo.Export
{
    /// <summary>
    /// How a chart is exported to a picture, set as the chart's Tag while it is drawn for the
    /// export: the picture is Zoom times the chart's size; with ZoomAll the texts and the marked
    /// points grow by the same factor, otherwise they keep their size.
    /// </summary>
    public class ExportSettings
    {
        public float Zoom { get; set; }

        public bool ZoomAll { get; set; }
    }
}
