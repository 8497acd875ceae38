
namespace PMS
{
    /// <summary>
    /// Kind of an online graph window.
    /// </summary>
    public enum GRAPH_TYPE
    {
        UNI, UNIHARM, VOLT1, VOLT2, THDU, COSFI, FREQ, POWERFACTOR, THDU3, THDI, CURRNULL, VOLTHARM, CURRHARM,
        APPPOWER, ACTPOWERCON, REACTPOWERCON, REACTPOWERSUP, APPPOWERSUM, ACTPOWERSUM, REACTPOWERSUM,
        COSFISUM, APPCURRSUM, THDISUM, VOLTSUM, THDUSUM
    }

    /// <summary>
    /// View of an online graph window; no view is defined yet.
    /// </summary>
    public enum GRAPH_VIEW
    {
    }
}
