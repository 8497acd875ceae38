using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Steema.TeeChart.Styles;

namespace cs_torviTo.Charts.CustomTeeChart
{
  /// <summary>
  /// Кастомный бар, позволяющий их подгонять под размер графика
  /// </summary>
  class ResizeBar : Bar
  {
    public ResizeBar()
    {
    }

    public ResizeBar(Steema.TeeChart.Chart chart)
      : base(chart)
    {
    }

    /// <summary>
    /// These fields are static, so all ResizeBar instances on all charts share one width and the
    /// last chart measured sets it.
    /// </summary>
    static int
      BarWidth = 1;
    static double
      LastXInterval = 0;
    static int
      LastSeriesCount = 0;
    static int
      LastPixelSpan = 0;

    /// <summary>
    /// Переписанная функция, которая позволяет подгонять размер бара под размер окна
    /// </summary>
    /// <param name="valueIndex">Индекс значения</param>
    /// <returns>Границы бара</returns>
    protected override Rectangle CalcBarBounds(int valueIndex)
    {
      Rectangle r = base.CalcBarBounds(valueIndex);
      List<Series>
        series = GetOnlyActiveSeries();
      int
        id = series.IndexOf(this),
        itsc = series.Count,
        totalVisibleIndexes = GetTotalVisibleIndexes(itsc);
      
      // Only the first active series recomputes the width; the others reuse it, so series drawing
      // order matters.
      if (series != null && series.Any() && series[0] == this)
      {
        //Если кол-во индексов изменилось (масштаб), или кол-во серий изменилось 
        //Меняем кол-во линий
        int pixelSpan = CalcXPos(LastVisibleIndex) - CalcXPos(FirstVisibleIndex);
        if (Math.Abs((Chart.Axes.Bottom.Maximum - Chart.Axes.Bottom.Minimum) - LastXInterval) > 0.000001 || itsc != LastSeriesCount || pixelSpan != LastPixelSpan)
        {
          LastXInterval = Chart.Axes.Bottom.Maximum - Chart.Axes.Bottom.Minimum;
          LastSeriesCount = itsc;
          LastPixelSpan = pixelSpan;
          // Pixel span of the visible points divided by slots for every series plus gaps, e.g. 600
          // px over (10 - 0 + 2) * 3 = 36 slots gives 16 px.
          BarWidth = pixelSpan / totalVisibleIndexes;
          if (BarWidth < 1)
            BarWidth = 1;
        }
      }

      // Undoes the base offset for grouped bars before applying the own offset, so bars of one
      // point sit side by side centred on it.
      if (r.Width != 1)
        r.X = r.X - ((id * (r.Width - 1)) - (itsc * r.Width / 2));
      r.X = r.X + id * BarWidth - (itsc * BarWidth / 2);
      r.Width = BarWidth;

      return r;
    }

    /// <summary>
    /// Получает активные серии
    /// </summary>
    /// <returns>Список активных серий</returns>
    private List<Series> GetOnlyActiveSeries()
    {
      return Chart.Series.Cast<Series>().Where(s => s.Active).ToList();
    }

    /// <summary>
    /// Получить размер всех видимых индексов на графике
    /// </summary>
    /// <param name="seriesCount">Кол-во всех серий</param>
    /// <returns>Всех индексов на графике в целом</returns>
    private int GetTotalVisibleIndexes(int seriesCount)
    {
      return (LastVisibleIndex - FirstVisibleIndex + 2) * seriesCount;
    }
  }
}
