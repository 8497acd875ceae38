using System.Collections.Generic;

namespace cs_torviTo.Limits
{
  /// <summary>
  /// The limit lines of one quantity: Id is its index in MeasuredValues (G1 quantities are found
  /// through their G2 name). With MinMaxActive the axis of the quantity is shown from Minimum to
  /// Maximum while the limits are shown.
  /// </summary>
  public class ValueLimits
  {
    public int Id { get; set; }

    public List<ChartLimit> Limits { get; set; } = new List<ChartLimit>();

    public bool MinMaxActive { get; set; }

    public float Minimum { get; set; }

    public float Maximum { get; set; }
  }
}
