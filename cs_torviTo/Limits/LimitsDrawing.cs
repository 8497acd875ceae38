using System.Collections.Generic;
using System.Linq;
using cs_torviTo.Charts;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace cs_torviTo.Limits
{
  static class LimitsDrawing
  {
    /// <summary>
    /// Отрисовка линий на графике
    /// </summary>
    /// <param name="tChart">График</param>
    public static List<ColorLineWithText> DrawLimits(TChart tChart)
    {
      var colorLines = new List<ColorLineWithText>();

      var limitsValues = new ValuesWithLimits();
      var dictionary = new Dictionary<int, List<Axis>>();

      //Получаем полный список(без повторений) осей
      for (int i = 0; i < tChart.Series.Count; i++)
      {   //Узнаём индекс
        // Series are grouped by the numeric index of their G2 name, so several series of one value
        // share one limit set.
        AddToDictionary(MeasuredValues.GetG2NameFromG1(((SerieInfo)tChart.Series[i].Tag).Name), tChart.Series[i].GetVertAxis, dictionary);
      }

      foreach (var pair in dictionary)
      {
        var limitedValue = from ValueLimits limit in limitsValues.Limits
                           where limit.Id == pair.Key
                           select limit;
        if (limitedValue.Any())
        {
          // Only the first limit set with a matching Id is used.
          var limit = limitedValue.First();
          AddLimits(pair.Value, limit.Limits.ToList(), tChart.Chart, limit.MinMaxActive, limit.Minimum, limit.Maximum, ref colorLines);
        }
      }


      return colorLines;
    }


    /// <summary>
    /// Проверяет и рисует линии на графике
    /// </summary>
    /// <param name="axes">Оси Y</param>
    /// <param name="limits">Лимиты</param>
    /// <param name="chart">График</param>
    /// <param name="minMaxActive">Если истина - то учитывается минимум и максимум</param>
    /// <param name="minimum">Нижняя граница</param>
    /// <param name="maximum">Верхняя граница</param>
    /// <param name="colorLines">Список, куда добавляются линии</param>
    private static void AddLimits(List<Axis> axes, List<ChartLimit> limits, Steema.TeeChart.Chart chart, bool minMaxActive, float minimum, float maximum, ref List<ColorLineWithText> colorLines)
    {
      //узнаем, есть ли номинальный
      if (!axes.Any()) return;
      var nominal = from l in limits
                    where l.IsNominal
                    select l;

      // Series sharing an axis would otherwise draw the same line twice.
      var trueAxes = axes.Distinct().ToList();

      for (int j = 0; j < trueAxes.Count(); ++j)
      {
        for (int i = 0; i < limits.Count; ++i)
        {
          // Inactive limits are skipped, including an inactive nominal, which still serves as the
          // base for the others.
          if (!limits[i].Active) continue;
          //если да, то делаем поиск от номинального значения
          if (nominal.Any())
          {
            //Номинальная выводится как обычная линия, остальные - в процентах от номинальной
            if (limits[i].IsNominal)
            {
              colorLines.Add(new ColorLineWithText(chart, trueAxes[j], limits[i], limits[i].Value, minMaxActive, minimum, maximum));

            }
            else
            {
              // Non-nominal values are percent offsets from the nominal, e.g. nominal 230 and
              // value -10 give 230 * -10 / 100 + 230 = 207.
              colorLines.Add(new ColorLineWithText(chart, trueAxes[j], limits[i], limits[i].Value * nominal.First().Value / 100 + nominal.First().Value, minMaxActive, minimum, maximum));
            }
          }
          //если нет, делаем просто отображение линии
          else
          {
            colorLines.Add(new ColorLineWithText(chart, trueAxes[j], limits[i], limits[i].Value, minMaxActive, minimum, maximum));
          }
        }
      }
    }


    /// <summary>
    /// Добавляет элемент в справочник
    /// </summary>
    /// <param name="name">Имя величины, по которому определяется индекс</param>
    /// <param name="newAxis">Добавляемая ось</param>
    /// <param name="dictionary">Словарь, куда добавлять индекс и оси</param>
    private static void AddToDictionary(string name, Axis newAxis, Dictionary<int, List<Axis>> dictionary)
    {
      int index = MeasuredValues.GetIndexByValue(name);
      List<Axis> valueList;

      if (!dictionary.TryGetValue(index, out valueList))
      {
        valueList = new List<Axis>();
        dictionary[index] = valueList;
      }
      valueList.Add(newAxis);
    }
  }
}
