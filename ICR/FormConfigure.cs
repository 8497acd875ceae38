namespace ICR
{
    /// <summary>
    /// The ICR's configuration page is the GCR's screen: FrmMain reads an ICR as it reads a GCR of
    /// the first generation (registers 20-21, no version registers) and hands the page the same
    /// members, so the screen takes the GCR's 1.x path.
    /// </summary>
    public class FormConfigure : GCR.FormConfigure
    {
    }
}
