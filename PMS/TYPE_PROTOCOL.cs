
namespace PMS
{
    /// <summary>
    /// Protocol of a communication channel, stored as a number in DataTableComm.PROTOCOL.
    /// </summary>
    public enum TYPE_PROTOCOL
    {
        RTU = 0,
        TCP = 1,
        FTP = 2,
        MGSLIV = 3,
        FTP_MGSLIV = 4,
        USB = 5
    }
}
