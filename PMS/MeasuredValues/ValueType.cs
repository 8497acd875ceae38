
namespace PMS.MeasuredValues
{
    /// <summary>
    /// Kind of a measured Value.
    /// </summary>
    public enum ValueType
    {
    }
}
