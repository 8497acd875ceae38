/*
 * Shows the zoom dialog and then a save dialog, then temporarily changes the chart so that it
 * draws at the zoomed size and writes that drawing to the chosen file. The original font sizes,
 * point sizes, annotation place and bounds are recorded before anything is changed, and the
 * finally block restores them even when drawing or saving throws. While drawing, chart.Tag holds
 * the chosen ExportSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Saves a chart as a picture (PNG, JPEG or BMP), enlarged by the chosen zoom.
    /// </summary>
    public partial class ExportChart : Form
    {
        public ExportChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the zoom and the file, then draws the chart at the zoomed size into the file.
        /// The hover annotation keeps its place in the picture and, with ZoomAll, the texts and the
        /// nearest points grow with it; everything is set back afterwards.
        /// </summary>
        public void Export(ResourceManager res, TChart chart, Annotation annotation, List<NearestPoint> nearestPoints)
        {
            Text = res.GetString("EXPORT_BUTTON");
            labelZoom.Text = res.GetString("ExportChartZoom");
            checkBoxZoomAll.Text = res.GetString("ExportChartZoomAll");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");
            // Cancelling here or in the save dialog returns before the chart has been touched.
            if (ShowDialog() != DialogResult.OK)
                return;

            var dlg = new SaveFileDialog { Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp", RestoreDirectory = true };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            var settings = new ExportSettings { Zoom = (float)numericUpDownZoom.Value, ZoomAll = checkBoxZoomAll.Checked };
            ImageFormat format;
            // Only .jpg and .bmp get their own format. Any other or missing extension writes PNG
            // data under the name as typed, so "a.gif" gets PNG content.
            switch (Path.GetExtension(dlg.FileName).ToLowerInvariant())
            {
                case ".jpg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".bmp":
                    format = ImageFormat.Bmp;
                    break;
                default:
                    format = ImageFormat.Png;
                    break;
            }

            // Each font once, as axes may share one.
            var fonts = new List<ChartFont> { chart.Header.Font, chart.Footer.Font, chart.Legend.Font };
            foreach (Axis axis in new[] { chart.Axes.Left, chart.Axes.Right, chart.Axes.Top, chart.Axes.Bottom }.Concat(chart.Axes.Custom.Cast<Axis>()))
            {
                fonts.Add(axis.Labels.Font);
                fonts.Add(axis.Title.Font);
            }
            if (annotation != null)
                fonts.Add(annotation.Shape.Font);
            // ToDictionary throws on duplicate keys, so Distinct is needed here. The stored values
            // are the sizes that the finally block restores.
            Dictionary<ChartFont, int> fontSizes = fonts.Distinct().ToDictionary(font => font, font => font.Size);
            // Each nearest point must appear only once in the list, or ToDictionary throws before
            // the chart is changed.
            Dictionary<NearestPoint, int> pointSizes = nearestPoints.ToDictionary(point => point, point => point.Size);
            Rectangle bounds = chart.Bounds;
            Point annotationPlace = annotation == null ? Point.Empty : new Point(annotation.Left, annotation.Top);
            // Sizes are truncated: a 403×250 chart at zoom 1.5 gives 604×375.
            var size = new Size((int)(bounds.Width * settings.Zoom), (int)(bounds.Height * settings.Zoom));

            Control parent = chart.Parent;
            // The parent's layout is suspended so that moving and resizing the chart does not
            // relayout its siblings until ResumeLayout.
            parent?.SuspendLayout();
            try
            {
                chart.Tag = settings;
                if (settings.ZoomAll)
                {
                    foreach (var font in fontSizes)
                        font.Key.Size = (int)Math.Round(font.Value * settings.Zoom);
                    foreach (var point in pointSizes)
                        point.Key.Size = (int)Math.Round(point.Value * settings.Zoom);
                }
                if (annotation != null)
                {
                    // The annotation offset scales with the chart, so at zoom 2 a place of (30,
                    // 45) becomes (60, 90).
                    annotation.Left = (int)(annotationPlace.X * settings.Zoom);
                    annotation.Top = (int)(annotationPlace.Y * settings.Zoom);
                }
                // The chart is placed at the origin so that its whole area fits the bitmap
                // rectangle.
                chart.Bounds = new Rectangle(Point.Empty, size);
                using (var bitmap = new Bitmap(size.Width, size.Height))
                {
                    // Drawn twice: the first drawing lays the axes out for the new size.
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
                    // An existing file is overwritten. Any exception from saving still runs the
                    // restore.
                    bitmap.Save(dlg.FileName, format);
                }
            }
            finally
            {
                chart.Tag = null;
                // Sizes are written back even without ZoomAll, where they are unchanged.
                foreach (var font in fontSizes)
                    font.Key.Size = font.Value;
                foreach (var point in pointSizes)
                    point.Key.Size = point.Value;
                if (annotation != null)
                {
                    annotation.Left = annotationPlace.X;
                    annotation.Top = annotationPlace.Y;
                }
                chart.Bounds = bounds;
                parent?.ResumeLayout();
                // Refresh repaints the chart at its restored size.
                chart.Refresh();
            }
        }
    }
}
