using System;

namespace PqdifJalviria
{
    /// <summary>
    /// Vendor and equipment ids written into the data source record (tagVendorID, tagEquipmentID).
    /// The standard's tables hold no ids for this vendor, so these are the suite's own.
    /// </summary>
    public static class Constants
    {
        public static readonly Guid ID_VENDOR_JALVIRIA = new Guid("60615421-77a7-4077-bf19-e500abeb568d");
        public static readonly Guid ID_EQUIP_JALVIRIA_PLA33 = new Guid("18d51893-f7fb-4695-91ce-9cf2fb38154e");
        public static readonly Guid ID_EQUIP_JALVIRIA_PLA34 = new Guid("032d3485-1777-44da-86a0-0d7ccdadceee");
        public static readonly Guid ID_EQUIP_JALVIRIA_PLA44 = new Guid("eb890b3c-a22f-401c-8b56-38654dbf8a13");
        public static readonly Guid ID_EQUIP_JALVIRIA_PLA404 = new Guid("758a40f8-1d7b-4a98-ac3d-2803f981666f");
    }
}
