/*
 * Draws and sizes a TeeChart annotation whose lines may carry a "<color>" prefix and "<b>" bold
 * runs. DrawString draws the text, and for a prefixed line it also draws a bullet "●" in the
 * colour given by the prefix. CalcTempWidth measures the box width so that bold runs are sized
 * with a bold font.
 */
using System.Drawing;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace cs_torviTo.Charts.CustomTeeChart
{
  ///<summary>
  /// Кастомный аннотейшн для TeeChart
  /// Была модифицирована только функция для вывода текста
  /// добавил <b></b> к <color></color>
  ///</summary>
  class StyleAnnotation : Annotation
  {
    public StyleAnnotation() { }
    
    /// <summary>
    /// Кастомный аннотейшн для TeeChart
    /// Была модифицирована только функция для вывода текста
    /// добавил <b></b> к <color></color>
    /// </summary>
    /// <param name="c">Родительский объект графика</param>
    public StyleAnnotation(Steema.TeeChart.Chart c)
      : base(c) {  }

    /// <summary>
    /// В этом можно посмотреть модификацию аннотейшна: 
    /// Была добавлена поддержка цвета букв в аннотейшне
    /// </summary>
    protected override void DrawString(Graphics3D g, int x, int y, int t, int tmpHeight, string[] s)
    {
      // The parameter t is a 1-based line number: the text is s[t - 1] and it is drawn (t - 1) *
      // tmpHeight below y.
      if (s[t - 1].StartsWith("<color>"))
      {
        // For "<color>255<color>Text", mas is ["255", "Text"]: the first piece is parsed as an
        // ARGB integer and the last piece is the text shown.
        string[] mas = s[t - 1].Split(new [] { "<color>" }, System.StringSplitOptions.RemoveEmptyEntries);
        ChartFont
          font = (ChartFont)g.Font.Clone();

        font.Color = Color.FromArgb(System.Convert.ToInt32(mas[0]));

        if (Shape.TextFormat == TextFormat.Html)
          g.TextOut(x, y + ((t - 1) * tmpHeight), 0, mas[mas.Length - 1], true);
        else
          g.TextOut(x, y + ((t - 1) * tmpHeight), 0, mas[mas.Length - 1], false);

        // The bullet uses a cloned font so the colour change does not touch g.Font, and it is
        // drawn at the same origin as the line's text.
        g.TextOut(font, x, y + ((t - 1) * tmpHeight), "●");
      }
      else
      {
        if (Shape.TextFormat == TextFormat.Html)
          g.TextOut(x, y + ((t - 1) * tmpHeight), 0, s[t - 1], true);
        else
          g.TextOut(x, y + ((t - 1) * tmpHeight), 0, s[t - 1], false);
      }
    }

    /// <summary>
    /// NumLines counts only non-empty lines, because empty entries are dropped when splitting on
    /// CRLF.
    /// </summary>
    protected override int CalcTempWidth(Graphics3D g, string tmp, out int NumLines)
    {
      string[] strTmp = tmp.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
      NumLines = strTmp.Length;
      float width = 0;
      ChartFont font = (ChartFont)g.Font.Clone();
      font.Bold = true;

      for (int i = 0; i < strTmp.Length; i++)
      {
        // Splitting on both tags with StringSplitOptions.None keeps the pieces in order, so even
        // indexes are outside bold and odd ones are inside; "ab<b>cd</b>ef" gives normal "abef"
        // and bold "cd".
        string[] splitBTag = strTmp[i].Split(new[] { "<b>", "</b>" }, System.StringSplitOptions.None);
        
        string
          toShortFont = "",
          fromShortFont = "";
        for (int j = 0; j < splitBTag.Length; j++)
        {
          
          if (j % 2 == 0)
          {
            // A colour prefix is removed before measuring, so only the text after the last
            // "<color>" adds to the width.
            if (splitBTag[j].Contains("<color>"))
            {
              string[] strippedString = splitBTag[j].Split(new[] { "<color>" }, System.StringSplitOptions.RemoveEmptyEntries);
              splitBTag[j] = strippedString[strippedString.Length - 1];
            }
            toShortFont += splitBTag[j];
          }
          else
          {
            fromShortFont += splitBTag[j];
          }
        }

        // The line width is the normal part measured with g's font plus the bold part measured
        // with the bold clone, and the widest line sets the result.
        float toShortWidth = g.TextWidth(toShortFont);
        float fromShortWidth = g.TextWidth(font, fromShortFont);
        float allWidth = toShortWidth + fromShortWidth;
        if (allWidth > width)
          width = allWidth;
      }
      return (int)System.Math.Ceiling(width);
    }
  }
}
