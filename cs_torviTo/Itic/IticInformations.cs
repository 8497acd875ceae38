using System;

namespace cs_torviTo.Itic
{
    /// <summary>
    /// An entry of the ITIC settings file (itic.xml), read and written by
    /// ListofIticInformations with the XML serializer.
    /// </summary>
    [Serializable]
    public class IticInformations
    {
    }
}
