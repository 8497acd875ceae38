/*
 * Callback type taking one MyDevice, which FrmDevices raises as ShowOnlineDeviceInfo.
 */
namespace PMS
{
    public delegate void DelegateTestOnlineHandler(MyDevice device);
}
