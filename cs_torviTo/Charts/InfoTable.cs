using System;

namespace cs_torviTo.Charts
{
  /// <summary>
  /// Информация для таблички с сериями и их min, max, avg
  /// </summary>
  public class InfoTable
  {
    public string
      Column { get; set; }
    public DateTime
      DateTimeMIN { get; set; }
    public DateTime
      DateTimeMAX { get; set; }
    public float
      MIN { get; set; }
    public float
      MAX { get; set; }
    public float
      AVERAGE { get; set; }
    public float
      Sum { get; set; }
    public int
      Count { get; set; }


    /// <summary>
    /// Информация для таблички с сериями и их min, max, avg
    /// </summary>
    /// <param name="column">Колонка</param>
    /// <param name="dtMin">DateTime min</param>
    /// <param name="dtMax">DateTime max</param>
    /// <param name="min">min</param>
    /// <param name="max">max</param>
    /// <param name="avg">avg</param>
    /// <param name="count">Количество значений</param>
    public InfoTable(string column,
      DateTime dtMin, DateTime dtMax,
      float min, float max, float avg, int count)
    {
      // This overload leaves Sum at 0, so callers that need a total must use the decimal overload.
      Column = column;
      DateTimeMIN = dtMin;
      DateTimeMAX = dtMax;
      MIN = min;
      MAX = max;
      AVERAGE = avg;
      Count = count;
    }

    /// <summary>
    /// Информация для таблички с сериями и их min, max, avg
    /// </summary>
    /// <param name="column">Колонка</param>
    /// <param name="dtMin">DateTime min</param>
    /// <param name="dtMax">DateTime max</param>
    /// <param name="min">decimal min</param>
    /// <param name="max">decimal max</param>
    /// <param name="avg">decimal avg</param>
    /// <param name="sum">decimal sum</param>
    /// <param name="count">Количество значений</param>
    public InfoTable(string column,
      DateTime dtMin, DateTime dtMax,
      decimal min, decimal max, decimal avg, decimal sum, int count)
    {
      Column = column;
      DateTimeMIN = dtMin;
      DateTimeMAX = dtMax;
      // Decimal to float narrows precision; values with many significant digits are rounded, and
      // Convert.ToSingle does not throw on large decimals.
      MIN = Convert.ToSingle(min);
      MAX = Convert.ToSingle(max);
      AVERAGE = Convert.ToSingle(avg);
      // Sum is set only by this overload; the float overload has no sum parameter.
      Sum = Convert.ToSingle(sum);
      Count = count;
    }
  }
}
