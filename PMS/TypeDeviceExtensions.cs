/*
 * Gives a device type's table-name form; only PLA404 differs, becoming PLA04.
 */
namespace PMS
{
    public static class TypeDeviceExtensions
    {
        public static string ToTableString(this TYPE_DEVICE device)
        {
            switch (device)
            {
                case TYPE_DEVICE.PLA404: return "PLA04";
                default: return device.ToString();
            }
        }
    }
}
