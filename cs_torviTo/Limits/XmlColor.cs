using System.Drawing;
using System.Xml.Serialization;

namespace cs_torviTo.Limits
{
  /// <summary>
  /// Stands for a Color in the limits file: XmlSerializer cannot write a Color, so a limit's colour
  /// is written as this, its ARGB value in hexadecimal (for example "FFFF0000" for red).
  /// </summary>
  public class XmlColor
  {
    private Color _color = Color.Black;

    public XmlColor()
    {
    }

    public XmlColor(Color color)
    {
      _color = color;
    }

    [XmlText]
    public string Argb
    {
      get { return _color.ToArgb().ToString("X8"); }
      set { _color = Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.HexNumber)); }
    }

    public static implicit operator Color(XmlColor xmlColor)
    {
      return xmlColor._color;
    }

    public static implicit operator XmlColor(Color color)
    {
      return new XmlColor(color);
    }
  }
}
