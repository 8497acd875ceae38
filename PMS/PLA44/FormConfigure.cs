namespace PMS.PLA44
{
    /// <summary>
    /// The PLA44's configuration page is the screen of its family's PLA34 (the same configuration
    /// file and pages); FrmMain hands it the same members, with DeviceType PLA44.
    /// </summary>
    public class FormConfigure : PLA34.FormConfigure
    {
    }
}
