
namespace PMS
{
    /// <summary>
    /// Hardware generation of a device, as HWVersion reads it from the device.
    /// </summary>
    public enum TYPE_HW
    {
        STANDARD = 0,
        V2 = 1,
        HW_1 = 2,
        HW_CLASSIC_V300 = 3,
        HW_PLA3_3TO5V = 4
    }
}
