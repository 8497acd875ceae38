
namespace PMS.MeasuredValues
{
    /// <summary>
    /// Measured quantity of a Value. Its number is the global id of the quantity; numbers from 1000
    /// up are the bases of harmonic series, offset by the harmonic order.
    /// </summary>
    public enum ValueName
    {
    }
}
