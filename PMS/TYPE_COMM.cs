
namespace PMS
{
    /// <summary>
    /// Kind of a communication channel, stored as a number in DataTableComm.TYPE_COMM.
    /// </summary>
    public enum TYPE_COMM
    {
        COM_PORT = 0,
        PORT_USB = 1,
        MODBUS_TCP = 2,
        MODBUS_TCP_PLA33SLAVE = 3
    }
}
