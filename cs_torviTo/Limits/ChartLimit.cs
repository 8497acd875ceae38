/*
 * Settings for one limit line, stored as XML; Color is written through XmlColor, and ToString
 * shows Text.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace cs_torviTo.Limits
{
  /// <summary>
  /// Класс описывающий односерийный предел
  /// </summary>
  [System.Serializable]
  public class ChartLimit
  {
    public override string ToString()
    {
      return this.Text;
    }


    public bool Active { get; set; } = true;
    /// <summary>
    /// LimitsDrawing draws a nominal limit at its Value and the other limits as percent offsets
    /// from it.
    /// </summary>
    public bool IsNominal { get; set; } = false;
    public int Line { get; set; } = 0;
    [XmlElement(typeof(XmlColor))]
    public Color Color { get; set; } = Color.Red;
    public string Text { get; set; } = string.Empty;
    public float Value { get; set; } = 0;


  }
}
