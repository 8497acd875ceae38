// Replacement of the PQDIF library's logical constants (no package registry serves the library):
// the tags and identifiers of IEEE 1159.3 (PQDIF) that the program writes, named as the program
// names them. Record, container, data source, observation, quantity type, value type and data
// source type values are those of the standard's tag and identifier tables, as recalled here: no
// copy of the tables could be reached from this machine to check them against. The quantity
// characteristic identifiers and the two series quantity tags marked below could not be recalled
// at all; they hold new GUIDs, distinct from every standard value, until the standard's values
// are put in.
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
        public static readonly Guid tagApplication = new Guid("89738613-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOwner = new Guid("89738615-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagCopyright = new Guid("89738616-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagTrademarks = new Guid("89738617-f1c3-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagNotes = new Guid("89738618-f1c3-11cf-9d89-0080c72e70a3");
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
        public static readonly Guid tagSeriesDefns = new Guid("b48d8593-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagOneSeriesDefn = new Guid("b48d8594-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagValueTypeID = new Guid("b48d8596-f5f5-11cf-9d89-0080c72e70a3");
        public static readonly Guid tagQuantityUnitsID = new Guid("b48d8598-f5f5-11cf-9d89-0080c72e70a3");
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

        // Not recalled: new GUIDs until the standard's values are put in
        public static readonly Guid tagSeriesNominalQuantity = new Guid("5aa9184e-d926-4f23-a45e-cea3e5124f20");
        public static readonly Guid tagSeriesBaseQuantity = new Guid("b29bdbb1-b7d4-4fae-bd9d-a0e485aa8a28");

        // Data source type
        public static readonly Guid ID_DS_TYPE_MEASURE = new Guid("e6b51730-f747-11cf-9d89-0080c72e70a3");

        // Quantity type
        public static readonly Guid ID_QT_WAVEFORM = new Guid("67f6af80-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_QT_VALUELOG = new Guid("67f6af81-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_QT_PHASOR = new Guid("67f6af82-f753-11cf-9d89-0080c72e70a3");

        // Series value type
        public static readonly Guid ID_SERIES_VALUE_TYPE_VAL = new Guid("67f6af97-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_SERIES_VALUE_TYPE_AVG = new Guid("67f6af9a-f753-11cf-9d89-0080c72e70a3");
        public static readonly Guid ID_SERIES_VALUE_TYPE_TIME = new Guid("c690e862-f755-11cf-9d89-0080c72e70a3");

        // Quantity characteristic. Not recalled: new GUIDs until the standard's values are put in
        public static readonly Guid ID_QC_INSTANTANEOUS = new Guid("b06ea4c1-94d6-4e67-b7af-6dae2d688a9a");
        public static readonly Guid ID_QC_RMS = new Guid("5473715c-433d-4615-81cd-92e5bfb4622d");
        public static readonly Guid ID_QC_HRMS = new Guid("3ca06dde-0c9b-4f24-8c26-41e5bd1700a1");
        public static readonly Guid ID_QC_IHRMS = new Guid("8f1d1fe7-06f9-48ca-a08c-b1abbbe873d8");
        public static readonly Guid ID_QC_FREQUENCY = new Guid("ff0fc6bc-9e0e-4fbc-ac33-063b830ebc83");
        public static readonly Guid ID_QC_TOTAL_THD = new Guid("8884720a-a53d-426f-a810-f2f73b0b834f");
        public static readonly Guid ID_QC_TDD = new Guid("cc0a4677-18a2-4053-aad6-a22e19126527");
        public static readonly Guid ID_QC_K_FACTOR = new Guid("9e9717cd-b1d0-4a77-bb22-4c74c353dc5f");
        public static readonly Guid ID_QC_P = new Guid("44931bf3-e3b1-46de-a733-dd4b14315a41");
        public static readonly Guid ID_QC_Q = new Guid("38f28619-c414-4af0-946f-65f6ccdf711f");
        public static readonly Guid ID_QC_S = new Guid("93d397d6-146b-49d6-bbab-067e72e44bef");
        public static readonly Guid ID_QC_DF = new Guid("9f56b8d0-d154-43c4-a464-2a97c9fbcaee");
        public static readonly Guid ID_QC_PF = new Guid("0428a575-9637-495b-bb20-5d598df4ea62");
        public static readonly Guid ID_QC_P_INTG_POS = new Guid("33d19706-6f03-4833-9687-3edd5ab6568d");
        public static readonly Guid ID_QC_P_INTG_NEG = new Guid("82bf3666-b411-4f23-adbd-2240eb3e3912");
        public static readonly Guid ID_QC_Q_INTG_POS = new Guid("abd825db-2f4f-4b9e-98ec-a010aa1a3feb");
        public static readonly Guid ID_QC_Q_INTG_NEG = new Guid("1c5bc666-4490-4aa4-a62e-101a2c94753a");
        public static readonly Guid ID_QC_FLKR_PST = new Guid("2b1b33c8-1215-4d58-b444-f90400afccd9");
        public static readonly Guid ID_QC_FLKR_PLT = new Guid("780ae1a8-0619-4297-9dc8-c3742737d7aa");
        public static readonly Guid ID_QC_TEMPERATURE = new Guid("374f34b1-b650-4211-bc75-a96f786b90cc");
    }
}
