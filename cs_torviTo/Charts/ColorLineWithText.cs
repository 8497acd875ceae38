using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace cs_torviTo.Charts
{
  /// <summary>
  /// A limit line across the chart at a value of a vertical axis, in the limit's colour and line
  /// style (ChartLimit.Line as a DashStyle), with the limit's text written at its right end. It
  /// keeps the axis range the limit set asks for while it is shown (MinMaxActive, Minimum,
  /// Maximum).
  /// </summary>
  public class ColorLineWithText : ColorLine
  {
    private readonly Limits.ChartLimit _limit;
    private Point _textPosition;

    public ColorLineWithText(Chart chart, Axis axis, Limits.ChartLimit limit, double value, bool minMaxActive, float minimum, float maximum)
      : base(chart)
    {
      _limit = limit;
      Axis = axis;
      Value = value;
      MinMaxActive = minMaxActive;
      Minimum = minimum;
      Maximum = maximum;
      AllowDrag = false;
      Draw3D = false;
      Pen.Color = limit.Color;
      Pen.Width = 2;
      Pen.Style = (DashStyle)limit.Line;
    }

    public bool MinMaxActive { get; private set; }

    public float Minimum { get; private set; }

    public float Maximum { get; private set; }

    /// <summary>
    /// Places the text above the right end of the line, once the axes are placed for this drawing.
    /// </summary>
    public void Refresh()
    {
      var font = Chart.Graphics3D.Font;
      var size = Chart.Graphics3D.MeasureString(font, _limit.Text);
      _textPosition = new Point(Chart.ChartRect.Right - (int)size.Width - 2, Axis.CalcPosValue(Value) - (int)size.Height - 1);
    }

    protected override void Draw(Graphics3D g)
    {
      base.Draw(g);
      if (string.IsNullOrEmpty(_limit.Text) || Value < Axis.Minimum || Value > Axis.Maximum)
        return;
      var font = (ChartFont)g.Font.Clone();
      font.Color = _limit.Color;
      g.TextOut(font, _textPosition.X, _textPosition.Y, _limit.Text);
    }
  }
}
