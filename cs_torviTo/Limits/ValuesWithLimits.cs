using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace cs_torviTo.Limits
{
  /// <summary>
  /// The limit sets of all quantities, read when created from limits.xml beside the viewer's
  /// configuration (CommonApplicationData\JALVIRIA_PMS\Config): the list of ValueLimits as
  /// XmlSerializer writes it. Without the file there are no limits.
  /// </summary>
  public class ValuesWithLimits
  {
    public static readonly string FileName = Path.Combine(
      Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALVIRIA_PMS", "Config", "limits.xml");

    public List<ValueLimits> Limits { get; private set; }

    public ValuesWithLimits()
    {
      Limits = new List<ValueLimits>();
      if (!File.Exists(FileName))
        return;
      using (var stream = File.OpenRead(FileName))
      {
        Limits = (List<ValueLimits>)new XmlSerializer(typeof(List<ValueLimits>)).Deserialize(stream);
      }
    }
  }
}
