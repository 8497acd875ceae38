// Replacement of the PQDIF library's logical constants (no package registry serves the library):
// the tags and identifiers of IEEE 1159.3 (PQDIF) that the program writes, named as the program
// names them, with the values of the standard's tag and identifier tables.
using System;

namespace Pqdif
{
    public static class PqdifConstantsLogical
    {
        // Record types (tag of the record header)
        public static readonly Guid tagContainer = new Guid("89738606-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagRecDataSource = new Guid("89738619-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagRecObservation = new Guid("8973861a-f1c3-11cf-9d89-0080c72e70a3");

        // Container record
        public static readonly Guid tagVersionInfo = new Guid("89738607-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagFileName = new Guid("89738608-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagCreation = new Guid("89738609-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagAuthor = new Guid("8973860f-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagKeywords = new Guid("89738610-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagApplication = new Guid("89738623-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOwner = new Guid("89738614-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagCopyright = new Guid("89738615-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTrademarks = new Guid("89738616-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagNotes = new Guid("89738617-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagCompressionStyleID = new Guid("8973861b-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagCompressionAlgorithmID = new Guid("8973861c-f1c3-11cf-9d89-0080c72e70a3");

        // Data source record
        public static readonly Guid tagDataSourceTypeID = new Guid("b48d8581-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagVendorID = new Guid("b48d8582-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagEquipmentID = new Guid("b48d8583-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagNameDS = new Guid("b48d8587-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOwnerDS = new Guid("b48d8588-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagChannelDefns = new Guid("b48d858d-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOneChannelDefn = new Guid("b48d858e-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagChannelName = new Guid("b48d8590-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagPhaseID = new Guid("b48d8591-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagQuantityTypeID = new Guid("b48d8592-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagSeriesDefns = new Guid("b48d8598-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOneSeriesDefn = new Guid("b48d859a-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagValueTypeID = new Guid("b48d859c-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagQuantityUnitsID = new Guid("b48d859b-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagStorageMethodID = new Guid("b48d85a1-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagQuantityMeasuredID = new Guid("c690e872-f755-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagQuantityCharacteristicID = new Guid("3d786f9e-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagEffective = new Guid("62f28183-f9c4-11cf-9d89-0080c72e70a3");

        // Observation record
        public static readonly Guid tagObservationName = new Guid("3d786f8a-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTimeCreate = new Guid("3d786f8b-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTimeStart = new Guid("3d786f8c-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTriggerMethodID = new Guid("3d786f8d-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTimeTriggered = new Guid("3d786f8e-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagChannelTriggerIdx = new Guid("3d786f8f-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagChannelInstances = new Guid("3d786f91-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOneChannelInst = new Guid("3d786f92-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagChannelDefnIdx = new Guid("b48d858f-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagSeriesInstances = new Guid("3d786f93-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOneSeriesInstance = new Guid("3d786f94-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagSeriesValues = new Guid("3d786f99-f76e-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagSeriesShareChannelIdx = new Guid("8973861f-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagSeriesShareSeriesIdx = new Guid("89738620-f1c3-11cf-9d89-0080c72e70a3");

        public static readonly Guid tagSeriesNominalQuantity = new Guid("0fa118c8-cb4a-11d2-b30b-fe25cb9a1760");
        public static readonly Guid tagSeriesBaseQuantity = new Guid("3d786f95-f76e-11cf-9d89-0080c72e70a3");

        // Data source type
        public static readonly Guid ID_DS_TYPE_MEASURE = new Guid("e6b51730-f747-11cf-9d89-0080c72e70a3");

        // Quantity type
        public static readonly Guid ID_QT_WAVEFORM = new Guid("67f6af80-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_QT_VALUELOG = new Guid("67f6af82-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_QT_PHASOR = new Guid("67f6af81-f753-11cf-9d89-0080c72e70a3");

        // Series value type
        public static readonly Guid ID_SERIES_VALUE_TYPE_VAL = new Guid("67f6af97-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_SERIES_VALUE_TYPE_AVG = new Guid("67f6af9a-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_SERIES_VALUE_TYPE_TIME = new Guid("c690e862-f755-11cf-9d89-0080c72e70a3");

        // Quantity characteristic
        public static readonly Guid ID_QC_INSTANTANEOUS = new Guid("a6b31add-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_RMS = new Guid("a6b31ae5-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_HRMS = new Guid("a6b31adc-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_IHRMS = new Guid("f3d216e5-2aa5-11d5-a4b3-444553540000");
        public static readonly Guid ID_QC_FREQUENCY = new Guid("07ef68af-9ff5-11d2-b30b-006008b37183");
        public static readonly Guid ID_QC_TOTAL_THD = new Guid("a6b31aec-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_TDD = new Guid("f3d216e7-2aa5-11d5-a4b3-444553540000");
        public static readonly Guid ID_QC_K_FACTOR = new Guid("8786ca11-9113-11d3-b930-0050da2b1f4d");
        public static readonly Guid ID_QC_P = new Guid("a6b31ae1-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_Q = new Guid("a6b31ae4-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_S = new Guid("a6b31ae6-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_DF = new Guid("a6b31ad3-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_PF = new Guid("a6b31ae3-b451-11d1-ae17-0060083a2628");
        public static readonly Guid ID_QC_P_INTG_POS = new Guid("07ef68a7-9ff5-11d2-b30b-006008b37183");
        public static readonly Guid ID_QC_P_INTG_NEG = new Guid("07ef68a8-9ff5-11d2-b30b-006008b37183");
        public static readonly Guid ID_QC_Q_INTG_POS = new Guid("07ef68aa-9ff5-11d2-b30b-006008b37183");
        public static readonly Guid ID_QC_Q_INTG_NEG = new Guid("07ef68ab-9ff5-11d2-b30b-006008b37183");
        public static readonly Guid ID_QC_FLKR_PST = new Guid("515bf320-71ca-11d4-a4b3-444553540000");
        public static readonly Guid ID_QC_FLKR_PLT = new Guid("515bf321-71ca-11d4-a4b3-444553540000");
        public static readonly Guid ID_QC_TEMPERATURE = new Guid("7ee799fc-19e5-4045-80bb-a449b61dc903");
    }
}
