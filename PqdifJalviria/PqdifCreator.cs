/*
 * Builds a PQDIF file from a DataSet of recorded measurements, energy counters and captured events
 * and transients. CreatePqdifFile first walks the measured-value list. For each identifier and
 * save interval it gets channel definitions from CreateChannelsForOneObservation and fills a
 * parallel ChannelInfo list, whose positions are the channel indexes used from then on. The data
 * source record is built from those definitions. Then the GetSeparatedChannels methods turn table
 * rows and EventTransientData captures into groups of channel instances, looking each channel up
 * in that ChannelInfo list. The groups become periodic or triggered observation records, and the
 * container, data source and observations are written in that order, each header chained to the
 * previous record's next-tag address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using Pqdif;

namespace PqdifJalviria
{
    public static class PqdifCreator
    {
        /// <summary>
        /// Entry point. measuredValues needs an int Id and a string Name column, plus an int CountL
        /// column that GetSeparatedChannels reads. The first loop reads the tables MeasuredData,
        /// Energies, Events and Transients of ds by name, so each must exist as soon as an Id in
        /// its range occurs. phaseNames must hold at least four entries for phase channels and at
        /// least seven for line channels, which use indexes 4 to 6. When no observation results,
        /// nothing is written and any existing file of that name is left as it was.
        /// </summary>
        public static void CreatePqdifFile(
            string fileName,
            DataSet ds,
            DataTable measuredValues,
            List<string> phaseNames,
            string intervalName,
            Devices device,
            ObservationTypes observationType,
            List<EventTransientData> etds)
        {
            // create container
            PqdifCollection container = CreateContainer(fileName);

            // create channel defs
            List<ChannelDefinition> channelDefs = new List<ChannelDefinition>();
            // save ids are parsed into more different channels
            List<ChannelInfo> chs = new List<ChannelInfo>();
            // Each Id is routed by range: below 10000 are periodic measurements, 10000 to 10099
            // energies, 10100 to 10199 events and 10200 to 10299 transients, while 10300 and above
            // add no channel. A range only defines channels when its table has rows, so no channel
            // is declared without data to reference it. The order of this loop fixes the order of
            // channelDefs and chs, and with it every channel index written to the file.
            for (int i = 0; i < measuredValues.Rows.Count; i++)
            {
                // Negative Ids also land in this branch; they match no case in
                // CreateChannelsForOneObservation and so add nothing.
                if ((int)measuredValues.Rows[i]["Id"] < 10000)
                {
                    if (ds.Tables["MeasuredData"].Rows.Count > 0) // there is some data with this interval
                    {
                        // One Id can be stored with several save intervals, and each distinct
                        // SAVE_INTERVAL gets its own set of channels so that series of different
                        // spacing are never mixed. TYPE_VALUE must be stored as int and
                        // SAVE_INTERVAL as decimal, because the casts unbox them directly.
                        List<decimal> distinctIntervals = ds.Tables["MeasuredData"].Rows.Cast<DataRow>().
                            Where(row => (int)row["TYPE_VALUE"] == (int)measuredValues.Rows[i]["Id"]).
                            Select(row => (decimal)row["SAVE_INTERVAL"]).Distinct().ToList();
                        for (int j = 0; j < distinctIntervals.Count; j++)
                        {
                            // lt holds the timestamps of this Id and interval in table order. It
                            // is never empty, because distinctIntervals was taken from these same
                            // rows.
                            List <DateTime> lt = ds.Tables["MeasuredData"].Rows.Cast<DataRow>().
                            Where(row => (int)row["TYPE_VALUE"] == (int)measuredValues.Rows[i]["Id"] && (decimal)row["SAVE_INTERVAL"] == distinctIntervals[j]).
                            Select(row => (DateTime)row["RECORD_DATETIME"]).ToList();

                            // The series counts as evenly spaced when the first timestamp plus
                            // (count − 1) steps lands exactly on the last one. Example: 4 rows,
                            // interval 60, first 10:00:00 and last 10:03:00 give 10:00:00 + 180 s
                            // = 10:03:00, a difference of zero, so true. If the last row were
                            // 10:04:00, the difference is −60 s and the channels store every
                            // timestamp instead. Only the end points are compared, and they must
                            // match to the tick.
                            bool isTimeIncrement = lt[0].AddSeconds(((double)(lt.Count - 1) * (double)distinctIntervals[j])) - lt[lt.Count - 1] == TimeSpan.FromMilliseconds(0);

                            // Passing chs by ref lets the callee append one ChannelInfo per
                            // definition it returns, which keeps chs index-aligned with
                            // channelDefs.
                            channelDefs.AddRange(CreateChannelsForOneObservation(
                                (int)measuredValues.Rows[i]["Id"],
                                (string)measuredValues.Rows[i]["Name"],
                                distinctIntervals[j],
                                phaseNames,
                                intervalName,
                                isTimeIncrement,
                                ref chs
                                ));
                        }
                    }
                }
                else if ((int)measuredValues.Rows[i]["Id"] < 10000 + 100)
                {
                    // energies
                    if (ds.Tables["Energies"].Rows.Count > 0) // there is some data with this interval
                    {
                        // calculate the interval (a single row has no step: 0)
                        int interval = ds.Tables["Energies"].Rows.Count < 2 ? 0 : (int)((DateTime)ds.Tables["Energies"].Rows[1]["RECORD_DATETIME"] - 
                            (DateTime)ds.Tables["Energies"].Rows[0]["RECORD_DATETIME"]).TotalSeconds;

                        // This is the same end-point check as for measured data, but it allows 100
                        // ms on the absolute difference, because interval was cut to whole
                        // seconds. Example: 97 rows spaced 900 s from 00:00 end exactly 96 × 900 s
                        // = 24 h later, so the result is true. With a single row, interval is 0
                        // and the difference is zero, which is also true.
                        bool isTimeIncrement = (((DateTime)ds.Tables["Energies"].Rows[0]["RECORD_DATETIME"]).AddSeconds((ds.Tables["Energies"].Rows.Count - 1) * interval) -
                            (DateTime)ds.Tables["Energies"].Rows[ds.Tables["Energies"].Rows.Count - 1]["RECORD_DATETIME"]).Duration() < TimeSpan.FromMilliseconds(100);

                        // Energies pass 0 as the interval, so their ChannelInfo entries carry
                        // interval 0. GetSeparatedChannelsEnergies finds them by save value and
                        // phase only, never by interval.
                        channelDefs.AddRange(CreateChannelsForOneObservation(
                            (int)measuredValues.Rows[i]["Id"],
                            (string)measuredValues.Rows[i]["Name"],
                            0, // 0 = not exists
                            phaseNames,
                            intervalName,
                            isTimeIncrement,
                            ref chs
                            ));
                    }
                }
                else if ((int)measuredValues.Rows[i]["Id"] < 10000 + 200)
                {
                    // events
                    if (ds.Tables["Events"].Rows.Count > 0) // there is some data with this interval
                    {
                        // Event channels use the fixed interval 0.01 and an empty interval name,
                        // and they are always marked evenly spaced. GetSeparatedChannelsEvents
                        // looks these channels up with the same 0.01, so the two constants must
                        // stay equal or no channel will match.
                        channelDefs.AddRange(CreateChannelsForOneObservation(
                            (int)measuredValues.Rows[i]["Id"],
                            (string)measuredValues.Rows[i]["Name"],
                            0.01M,
                            phaseNames,
                            "",
                            true,
                            ref chs
                            ));
                    }
                }
                else if ((int)measuredValues.Rows[i]["Id"] < 10000 + 300)
                {
                    // transients
                    if (ds.Tables["Transients"].Rows.Count > 0) // there is some data with this interval
                    {
                        // Transient channels use 0.000024, which must equal the interval
                        // GetSeparatedChannelsEvents assigns to transient groups, for the same
                        // lookup reason as the events above.
                        channelDefs.AddRange(CreateChannelsForOneObservation(
                            (int)measuredValues.Rows[i]["Id"],
                            (string)measuredValues.Rows[i]["Name"],
                            0.000024M,
                            phaseNames,
                            "",
                            true,
                            ref chs
                            ));
                    }
                }

            }

            // create data source
            DateTime startTime = GetStartDateTime(ds);
            // The data source needs the complete channelDefs list, so it can only be built after
            // the loop. startTime is the earliest first-row timestamp across all tables, and
            // DateTime.MaxValue when every table is empty.
            PqdifCollection dataSource = CreateDataSource(device, channelDefs, startTime);

            // create observations
            List<PqdifCollection> observations = new List<PqdifCollection>();

            // Each SeparatedChannels entry is one group: the instances of one profile, save value
            // and interval, or of one captured event or transient, together with its start time.
            List<SeparatedChannels> separatedChannels = new List<SeparatedChannels>();

            // processing of "normal" data
            if (ds.Tables["MeasuredData"] != null && ds.Tables["MeasuredData"].Rows.Count > 0)
            {
                // The null and row checks here mirror the ones that decided whether channels were
                // created, so every group built below has matching ChannelInfo entries.
                separatedChannels.AddRange(GetSeparatedChannels(ds.Tables["MeasuredData"], measuredValues, chs));
            }

            // processing of Energies
            if (ds.Tables["Energies"] != null && ds.Tables["Energies"].Rows.Count > 0)
            {
                separatedChannels.AddRange(GetSeparatedChannelsEnergies(ds.Tables["Energies"], measuredValues, chs));
            }

            // processing of Events
            if (ds.Tables["Events"] != null && ds.Tables["Events"].Rows.Count > 0)
            {
                // Null captures are dropped and the list is split by IsEvent, so events and
                // transients reach GetSeparatedChannelsEvents in separate calls. The Events table
                // only decides whether captures are used; their values come from etds.
                List<EventTransientData> eTd = etds.Where(etd => etd != null && etd.IsEvent).ToList();
                separatedChannels.AddRange(GetSeparatedChannelsEvents(eTd, measuredValues, chs));
            }

            // processing of Transients
            if (ds.Tables["Transients"] != null && ds.Tables["Transients"].Rows.Count > 0)
            {
                List<EventTransientData> tTd = etds.Where(etd => etd != null && !etd.IsEvent).ToList();
                // Same as for events, with the captures whose IsEvent is false.
                separatedChannels.AddRange(GetSeparatedChannelsEvents(tTd, measuredValues, chs));
            }

            // With no groups, no observation is created and the file step below is skipped.
            if (separatedChannels.Any())
            {
                // Only SeparateTimes builds observations. For any other ObservationTypes value the
                // list stays empty and no file is created.
                switch (observationType)
                {
                    case ObservationTypes.SeparateTimes:
                        {
                            // Periodic groups are merged by an identical (Profile, SaveValue,
                            // Interval). Tuple equality compares the three values, so separate
                            // groups with the same key end up in one observation, while events and
                            // transients are handled one by one further down.
                            var profiles = separatedChannels.Where(sCh => !sCh.IsEvent && !sCh.IsTransient).Select(sCh => Tuple.Create(sCh.Profile, sCh.SaveValue, sCh.Interval)).Distinct().ToList();
                            for (int i = 0; i < profiles.Count; i++)
                            {
                                // Every group with this key is collected. Their instances go into
                                // one observation in list order, and the earliest start among them
                                // becomes the observation start.
                                List<SeparatedChannels> sChs = separatedChannels.Cast<SeparatedChannels>().Where(sCh => sCh.Profile == profiles[i].Item1 && sCh.SaveValue == profiles[i].Item2 && sCh.Interval == profiles[i].Item3).ToList();

                                // MaxValue is only a seed. sChs always holds at least the group
                                // that produced this key, so it is always replaced.
                                DateTime earliestDateTime = DateTime.MaxValue;
                                List<ChannelInstance> instances = new List<ChannelInstance>();
                                for (int j = 0; j < sChs.Count; j++)
                                {
                                    instances.AddRange(sChs[j].Instances);

                                    if (earliestDateTime > sChs[j].Start)
                                    {
                                        earliestDateTime = sChs[j].Start;
                                    }
                                }

                                // With SeparateTimes, CreateChannelInstances stores times only for
                                // the first instance and makes the rest refer to them, so the
                                // instances merged here are expected to share one time axis.
                                observations.Add(CreatePeriodicObservation("Measurement", earliestDateTime, instances, observationType));
                            }
                        }
                        // Each event becomes its own triggered observation, named from its trigger
                        // time and event name, with the single trigger channel index found in
                        // GetSeparatedChannelsEvents. The DateTime is turned into text with the
                        // current culture.
                        var events = separatedChannels.Where(sCh => sCh.IsEvent);
                        foreach (SeparatedChannels sCh in events)
                        {
                            observations.Add(CreateTriggeredObservation(sCh.TriggeredTime + " - " + sCh.Name, sCh.Start, sCh.TriggeredTime, new uint[] { (uint)sCh.TriggerChannel }, sCh.Instances, observationType));
                        }
                        // Transients are written the same way, each as its own triggered
                        // observation after all events.
                        var transients = separatedChannels.Where(sCh => sCh.IsTransient);
                        foreach (SeparatedChannels sCh in transients)
                        {
                            observations.Add(CreateTriggeredObservation(sCh.TriggeredTime + " - " + sCh.Name, sCh.Start, sCh.TriggeredTime, new uint[] { (uint)sCh.TriggerChannel }, sCh.Instances, observationType));
                        }

                        break;
                }
            }
            // Without observations nothing is written and FileMode.Create is never reached, so no
            // empty or partial file is produced.
            if (observations.Any())
            {

                // create file
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    // The writing order matters. Each header is built from the preceding record's
                    // GetNextTagAddress, so the container comes first, then the data source, then
                    // the observations in list order.
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(container.GetHeader(0, false)); // in case of container, address of next is zero
                        bw.Write(container.GetBody());

                        // The data source header takes the container's next-tag address, so it
                        // must directly follow the container body.
                        bw.Write(dataSource.GetHeader(container.GetNextTagAddress(), false));
                        bw.Write(dataSource.GetBody());

                        if (observations.Any())
                        {
                            // The second GetHeader argument is true only for the final record,
                            // which here is observation 0 when it is the only one.
                            bw.Write(observations[0].GetHeader(
                                dataSource.GetNextTagAddress(),
                                observations.Count == 1));
                            bw.Write(observations[0].GetBody());

                            // Each later observation chains to the previous observation's next-tag
                            // address. With three observations the last-record flags are false,
                            // false, true.
                            for (int i = 1; i < observations.Count; i++)
                            {
                                bw.Write(observations[i].GetHeader(
                                    observations[i - 1].GetNextTagAddress(),
                                    i == observations.Count - 1));
                                bw.Write(observations[i].GetBody());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty fileName before any element is built. File name,
        /// creation time (now), version, application name and the two compression ids are always
        /// present, in this order. Each optional metadata element is added only when its string is
        /// non-empty. CreatePqdifFile passes only fileName, so the optional tags stay out of the
        /// file.
        /// </summary>
        private static PqdifCollection CreateContainer(
            string fileName,
            string author = null,
            string keywords = null,
            string owner = null,
            string copyright = null,
            string trademarks = null,
            string notes = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            List<PqdifCollectionElement> elements = new List<PqdifCollectionElement>();
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagFileName, fileName));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagCreation, DateTime.Now));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagVersionInfo, new uint[] { 1, 5, 1, 5 }));
            if (!string.IsNullOrEmpty(author))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagAuthor, author));
            }
            if (!string.IsNullOrEmpty(keywords))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagKeywords, keywords));
            }
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagApplication, "PMS Data Evaluation"));
            if (!string.IsNullOrEmpty(owner))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOwner, owner));
            }
            if (!string.IsNullOrEmpty(copyright))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagCopyright, copyright));
            }
            if (!string.IsNullOrEmpty(trademarks))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTrademarks, trademarks));
            }
            if (!string.IsNullOrEmpty(notes))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagNotes, notes));
            }
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagCompressionStyleID, 2u));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagCompressionAlgorithmID, 1u));

            return new PqdifCollection(PqdifConstantsLogical.tagContainer, elements, true); // always TRUE according to PQDIF standard
        }

        /// <summary>
        /// Writes the device identity, one channel definition per entry of channels in list order,
        /// and the effective time. The position of a definition in this list is the channel index
        /// that ChannelInstance.ChannelNumber and the trigger indexes refer to. For a Devices value
        /// outside the four switch cases no equipment id is added, while the name tag is always
        /// device.ToString().
        /// </summary>
        private static PqdifCollection CreateDataSource(Devices device, List<ChannelDefinition> channels, DateTime startTime, string deviceOwner = null)
        {
            List<PqdifCollectionElement> elements = new List<PqdifCollectionElement>();
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagDataSourceTypeID, PqdifConstantsLogical.ID_DS_TYPE_MEASURE));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagVendorID, Constants.ID_VENDOR_JALVIRIA));
            // Each of the four handled Devices values maps to its own equipment id constant.
            switch (device)
            {
                case Devices.PLA33:
                    elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagEquipmentID, Constants.ID_EQUIP_JALVIRIA_PLA33));
                    break;
                case Devices.PLA34:
                    elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagEquipmentID, Constants.ID_EQUIP_JALVIRIA_PLA34));
                    break;
                case Devices.PLA44:
                    elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagEquipmentID, Constants.ID_EQUIP_JALVIRIA_PLA44));
                    break;
                case Devices.PLA404:
                    elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagEquipmentID, Constants.ID_EQUIP_JALVIRIA_PLA404));
                    break;
            }
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagNameDS, device.ToString()));
            if (!string.IsNullOrEmpty(deviceOwner))
            {
                elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOwnerDS, deviceOwner));
            }

            List<PqdifCollectionElement> elements1 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements2 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements3 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements4 = new List<PqdifCollectionElement>();

            // Each channel definition holds two series definitions, time first and values second.
            // CreateChannelInstances writes its series instances in the same order, so the pairing
            // is by position.
            for (int i = 0; i < channels.Count; i++)
            {
                // elements1
                elements1.Clear();
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityUnitsID, 2u));
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityCharacteristicID, PqdifConstantsLogical.ID_QC_RMS));
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagValueTypeID, PqdifConstantsLogical.ID_SERIES_VALUE_TYPE_TIME));
                // An evenly spaced channel gets storage method 4 for its time series; otherwise it
                // gets method 1. The same IsTimeIncrement flag makes the GetSeparatedChannels
                // methods build either a three-value {1, count, step} array or a full timestamp
                // list.
                if (channels[i].IsTimeIncrement)
                {
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagStorageMethodID, 4u));
                }
                else
                {
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagStorageMethodID, 1u));
                }

                elements2.Clear();
                elements2.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneSeriesDefn, elements1));

                // elements1
                elements1.Clear();
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityUnitsID, channels[i].Units));
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityCharacteristicID, channels[i].Characteristic));
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagValueTypeID, channels[i].ValueType));
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagStorageMethodID, 1u));
                // double.MaxValue marks an absent nominal value, so the tag is left out rather
                // than written with that number.
                if (channels[i].NominalValue != double.MaxValue)
                {
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesNominalQuantity, channels[i].NominalValue));
                }

                elements2.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneSeriesDefn, elements1));

                // elements2
                elements3.Clear();
                if (!string.IsNullOrEmpty(channels[i].Name))
                {
                    elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelName, channels[i].Name));
                }
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagPhaseID, channels[i].Phase));
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityMeasuredID, channels[i].MeasuredQuantity));
                // Waveform comes first: an IsWaveform channel is written as waveform even when
                // IsEvent is set. Non-waveform event channels get the phasor type and all other
                // channels the value-log type.
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagQuantityTypeID, channels[i].IsWaveform ? PqdifConstantsLogical.ID_QT_WAVEFORM : (channels[i].IsEvent ? PqdifConstantsLogical.ID_QT_PHASOR : PqdifConstantsLogical.ID_QT_VALUELOG)));
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesDefns, elements2));

                // elements4 is never cleared inside the loop, so it gathers every channel
                // definition in order, while elements1 to elements3 are cleared and refilled for
                // each channel.
                elements4.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneChannelDefn, elements3));
            }

            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelDefns, elements4));

            // The effective time is the earliest data timestamp passed in by CreatePqdifFile.
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagEffective, startTime));

            return new PqdifCollection(PqdifConstantsLogical.tagRecDataSource, elements, true); // always TRUE according to PQDIF standard
        }

        /// <summary>
        /// Builds an observation record holding a name, the creation time (now), the start time,
        /// trigger method 2u and the channel instances. It differs from CreateTriggeredObservation
        /// only in the trigger method and in having no trigger time or trigger channel tags.
        /// </summary>
        private static PqdifCollection CreatePeriodicObservation(
            string name,
            DateTime startTime,
            List<ChannelInstance> instances,
            ObservationTypes observationType)
        {
            List<PqdifCollectionElement> elements = new List<PqdifCollectionElement>();
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagObservationName, name));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTimeCreate, DateTime.Now));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTimeStart, startTime));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTriggerMethodID, 2u));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelInstances, CreateChannelInstances(instances, observationType)));

            return new PqdifCollection(PqdifConstantsLogical.tagRecObservation, elements, true);
        }

        /// <summary>
        /// triggeredChannels holds the channel definition indexes that caused the capture;
        /// CreatePqdifFile always passes exactly one. Trigger method 1u separates these records
        /// from the periodic ones.
        /// </summary>
        private static PqdifCollection CreateTriggeredObservation(
            string name,
            DateTime startTime,
            DateTime triggeredTime,
            uint[] triggeredChannels,
            List<ChannelInstance> instances,
            ObservationTypes observationType)
        {
            List<PqdifCollectionElement> elements = new List<PqdifCollectionElement>();
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagObservationName, name));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTimeCreate, DateTime.Now));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTimeStart, startTime));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTriggerMethodID, 1u));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagTimeTriggered, triggeredTime));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelTriggerIdx, triggeredChannels));
            elements.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelInstances, CreateChannelInstances(instances, observationType)));

            return new PqdifCollection(PqdifConstantsLogical.tagRecObservation, elements, true);
        }

        /// <summary>
        /// Turns each ChannelInstance into one channel instance element holding two series
        /// instances, times then data, plus its channel definition index. The output follows the
        /// input order, which matters because the time sharing below refers to position 0.
        /// </summary>
        private static List<PqdifCollectionElement> CreateChannelInstances(List<ChannelInstance> instances, ObservationTypes observationType)
        {
            List<PqdifCollectionElement> elements1 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements2 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements3 = new List<PqdifCollectionElement>();
            List<PqdifCollectionElement> elements4 = new List<PqdifCollectionElement>();

            for (int i = 0; i < instances.Count; i++)
            {
                // times
                elements1.Clear();

                // Under SeparateTimes, every instance after the first refers to channel instance
                // 0, series 0 of this same observation instead of storing its own times, so all
                // instances here need the same timestamps. Example: the four phase voltages of one
                // group store one time series and three references. Triggered observations are
                // also built with SeparateTimes, so their eight series share the first series'
                // times.
                if (observationType == ObservationTypes.SeparateTimes && i > 0)
                {
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesShareChannelIdx, 0u));
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesShareSeriesIdx, 0u));
                }
                else
                {
                    // The stored time array is the ushort array when it is non-empty, otherwise
                    // the uint array when non-empty, otherwise the float array. The
                    // GetSeparatedChannels methods choose which array to build from the row count
                    // and step size.
                    if (instances[i].TimeShort == null || instances[i].TimeShort.Length == 0)
                    {
                        if (instances[i].TimeInt == null || instances[i].TimeInt.Length == 0)
                        {
                            elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesValues, instances[i].TimeFloat));
                        }
                        else
                        {
                            elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesValues, instances[i].TimeInt));
                        }
                    }
                    else
                    {
                        elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesValues, instances[i].TimeShort));
                    }
                }

                // data
                elements2.Clear();
                elements2.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneSeriesInstance, elements1));

                elements1.Clear();
                // The data series is always stored as its own values, even when the times are
                // shared.
                elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesValues, instances[i].Data));
                // As with the nominal value, double.MaxValue means no base quantity, and the tag
                // is left out.
                if (instances[i].BaseValue != double.MaxValue)
                {
                    elements1.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesBaseQuantity, instances[i].BaseValue));
                }
                elements2.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneSeriesInstance, elements1));

                // one channel instance
                elements3.Clear();
                // ChannelNumber is the index of the definition in the data source record, taken
                // from the FindIndex lookups in chs.
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagChannelDefnIdx, instances[i].ChannelNumber));
                elements3.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagSeriesInstances, elements2));

                elements4.Add(new PqdifCollectionElement(PqdifConstantsLogical.tagOneChannelInst, elements3));
            }

            return elements4;
        }

        /// <summary>
        /// Maps one measured-value Id to its channel definitions and appends one ChannelInfo per
        /// definition to channels in the same order, so both lists grow by the same count for every
        /// Id and their indexes stay aligned. Phase quantities give four channels (phaseNames 0 to
        /// 3, phases 1 to 4), line quantities three (phaseNames 4 to 6, phases 1 to 3), and totals
        /// and single values one channel with phase 1. Labels read, for example, "U L1 (Interval:
        /// 600)" for name U, phase name L1, interval name Interval and interval 600. An Id that
        /// matches no case or range adds nothing.
        /// </summary>
        private static List<ChannelDefinition> CreateChannelsForOneObservation(
            int id,
            string name,
            decimal interval,
            List<string> phaseNames,
            string intervalName,
            bool isTimeIncrement,
            ref List<ChannelInfo> channels
            )
        {
            List<ChannelDefinition> res = new List<ChannelDefinition>();

            switch (id)
            {
                // Energy channels are labelled with the name only, with no phase name or interval
                // text.
                case 10000:
                    // L in - Active Energy
                    res.Add(ChannelDefinition.CreateActiveEnergyCons(name, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 10001:
                // Two Ids sharing one case produce identical definitions. Only the name passed in
                // and the Id kept in ChannelInfo tell them apart.
                case 10002:
                    // Q ind + cap - Reactive Energy
                    res.Add(ChannelDefinition.CreateReactiveEnergyCons(name, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 10003:
                    // L out - Active Energy
                    res.Add(ChannelDefinition.CreateActiveEnergyDist(name, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 10004:
                case 10005:
                    // Q out - Reactive Energy
                    res.Add(ChannelDefinition.CreateReactiveEnergyDist(name, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                // Event and transient factories take no isTimeIncrement argument, but their
                // ChannelInfo entries still record it, and CreatePqdifFile always passes true for
                // them.
                case 10100:
                    // L1 - L4 - Event Phase Voltage
                    res.Add(ChannelDefinition.CreateEventPhaseVoltage(name + " " + phaseNames[0], 1));
                    res.Add(ChannelDefinition.CreateEventPhaseVoltage(name + " " + phaseNames[1], 2));
                    res.Add(ChannelDefinition.CreateEventPhaseVoltage(name + " " + phaseNames[2], 3));
                    res.Add(ChannelDefinition.CreateEventPhaseVoltage(name + " " + phaseNames[3], 4));
                    // Voltage events use this Id for phases 1 to 4. GetSeparatedChannelsEvents
                    // reaches the current channels through Id + 1, so 10100 and 10101 must keep
                    // adjoining values.
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 10101:
                    // I L1 - I L4 - Event Current
                    res.Add(ChannelDefinition.CreateEventCurrent(name + " " + phaseNames[0], 1));
                    res.Add(ChannelDefinition.CreateEventCurrent(name + " " + phaseNames[1], 2));
                    res.Add(ChannelDefinition.CreateEventCurrent(name + " " + phaseNames[2], 3));
                    res.Add(ChannelDefinition.CreateEventCurrent(name + " " + phaseNames[3], 4));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 10200:
                    // L1 - L4 - Transient Phase Voltage
                    res.Add(ChannelDefinition.CreateTrnasientPhaseVoltage(name + " " + phaseNames[0], 1));
                    res.Add(ChannelDefinition.CreateTrnasientPhaseVoltage(name + " " + phaseNames[1], 2));
                    res.Add(ChannelDefinition.CreateTrnasientPhaseVoltage(name + " " + phaseNames[2], 3));
                    res.Add(ChannelDefinition.CreateTrnasientPhaseVoltage(name + " " + phaseNames[3], 4));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 10201:
                    // I L1 - I L4 - Transient Current
                    res.Add(ChannelDefinition.CreateTransientCurrent(name + " " + phaseNames[0], 1));
                    res.Add(ChannelDefinition.CreateTransientCurrent(name + " " + phaseNames[1], 2));
                    res.Add(ChannelDefinition.CreateTransientCurrent(name + " " + phaseNames[2], 3));
                    res.Add(ChannelDefinition.CreateTransientCurrent(name + " " + phaseNames[3], 4));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                // Phase numbers 1 to 4 let GetSeparatedChannels match data column L(k) to the
                // channel with Phase k.
                case 0:
                    // U L1 - U L4 - Phase voltage
                    res.Add(ChannelDefinition.CreatePhaseVoltage(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseVoltage(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseVoltage(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseVoltage(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                // Line quantities use phaseNames 4 to 6 and phases 1 to 3, so only columns L1 to
                // L3 of such rows find a channel.
                case 1:
                    // U 12 - U 31 - Line Voltage
                    res.Add(ChannelDefinition.CreateLineVoltage(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineVoltage(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineVoltage(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    break;
                case 2:
                    // Uthd L1 - L4 - Total voltage harmonic distortion
                    res.Add(ChannelDefinition.CreatePhaseThdu(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdu(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdu(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdu(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 3:
                    // Uthd 12 - Uthd 31 - Line total voltage harmonic distortion
                    res.Add(ChannelDefinition.CreateLineThdu(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineThdu(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineThdu(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    break;
                case 4:
                    // I L1 - I L4 - Current
                    res.Add(ChannelDefinition.CreateCurrent(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrent(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrent(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrent(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 5:
                    // Ithd L1 - L4 - Total current harmonic distortion
                    res.Add(ChannelDefinition.CreatePhaseThdi(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdi(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdi(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseThdi(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 6:
                    // cos (φ1) L1 - L4 - Displacement factor
                    res.Add(ChannelDefinition.CreateDisplacementFactor(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDisplacementFactor(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDisplacementFactor(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDisplacementFactor(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 7:
                    // PF L1 - L4 - Power factor
                    res.Add(ChannelDefinition.CreatePowerFactor(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePowerFactor(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePowerFactor(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePowerFactor(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                // Ids 8 and 9 give the same single total channel; the same holds for the pairs
                // below and for ids 17, 18, 21 and 22.
                case 8:
                case 9:
                    // PF Σ - Power factor total
                    res.Add(ChannelDefinition.CreatePowerFactorTotal(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                // Frequency is a single channel at phase 1, so only column L1 of its rows is
                // matched.
                case 10:
                    // f - Frequency 
                    res.Add(ChannelDefinition.CreateFrequency(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 11:
                    // S L1 - L4 - Apparent power RMS
                    res.Add(ChannelDefinition.CreateApparentPower(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateApparentPower(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateApparentPower(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateApparentPower(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 12:
                    // P L1 - L4 - Active power RMS
                    res.Add(ChannelDefinition.CreateActivePower(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateActivePower(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateActivePower(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateActivePower(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 13:
                case 14:
                    // Q L1 - L4 - Reactive power RMS
                    res.Add(ChannelDefinition.CreateReactivePower(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateReactivePower(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateReactivePower(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateReactivePower(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 15:
                case 19:
                    // P Σ - Active power RMS total
                    res.Add(ChannelDefinition.CreateActivePowerTotal(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 16:
                case 20:
                    // S Σ - Apparent power RMS total
                    res.Add(ChannelDefinition.CreateApparentPowerTotal(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 17:
                case 18:
                case 21:
                case 22:
                    // Q Σ - Reactive power RMS total
                    res.Add(ChannelDefinition.CreateReactivePowerTotal(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 23:
                    // Usagx L1 - L4 - Phase voltage underdeviation (sag)
                    res.Add(ChannelDefinition.CreatePhaseUnderdeviation(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseUnderdeviation(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseUnderdeviation(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseUnderdeviation(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 24:
                    // L1 - L4 - Phase voltage overdeviation (swell)
                    res.Add(ChannelDefinition.CreatePhaseOverdeviation(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseOverdeviation(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseOverdeviation(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreatePhaseOverdeviation(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 25:
                    // Usagx 12 - 31 - Line voltage underdeviation (sag)
                    res.Add(ChannelDefinition.CreateLineUnderdeviation(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineUnderdeviation(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineUnderdeviation(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    break;
                case 26:
                    // 12 - 31 - Line voltage overdeviation (swell)
                    res.Add(ChannelDefinition.CreateLineOverdeviation(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineOverdeviation(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLineOverdeviation(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    break;
                case 27:
                    // Unum L1 - L4 - Voltage unbalance
                    res.Add(ChannelDefinition.CreateVoltageUnbalance(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 28:
                    // Inum L1 - L4 - Current unbalance
                    res.Add(ChannelDefinition.CreateCurrentUnbalance(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 29:
                    // fsigx L1 - L4 - Ripple control signaling level
                    res.Add(ChannelDefinition.CreateRippleControl(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateRippleControl(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateRippleControl(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateRippleControl(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 30:
                    // Pst L1 - L4 - Short flicker
                    res.Add(ChannelDefinition.CreateShortFlicker(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateShortFlicker(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateShortFlicker(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateShortFlicker(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 31:
                    // Plt L1 - L4 - Long flicker
                    res.Add(ChannelDefinition.CreateLongFlicker(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLongFlicker(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLongFlicker(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateLongFlicker(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 32:
                    // Unum0 L1 - L4 - Voltage unbalance 0
                    res.Add(ChannelDefinition.CreateVoltageUnbalance0(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance0(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance0(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageUnbalance0(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 33:
                    // Inum0 L1 - L4 - Current unbalance 0
                    res.Add(ChannelDefinition.CreateCurrentUnbalance0(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance0(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance0(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentUnbalance0(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 35:
                    // K L1 - L4 - K factor
                    res.Add(ChannelDefinition.CreateKfactor(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateKfactor(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateKfactor(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateKfactor(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 36:
                    // Sd L1 - L4 - Distortion power
                    res.Add(ChannelDefinition.CreateDistortionPower(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDistortionPower(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDistortionPower(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateDistortionPower(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                // Temperature is also a single phase-1 channel without a phase name.
                case 37:
                    // ext 1 - Temperature
                    res.Add(ChannelDefinition.CreateTemperature(name + " (" + intervalName + ": " + interval + ")", isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    break;
                case 38:
                    // φU L1 - L4 - Voltage angle
                    res.Add(ChannelDefinition.CreateVoltageAngle(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageAngle(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageAngle(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateVoltageAngle(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 39:
                    // φI L1 - L4 - Current angle
                    res.Add(ChannelDefinition.CreateCurrentAngle(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentAngle(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentAngle(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentAngle(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                case 56:
                    // TDD L1 - L4 - Total demand distortion
                    res.Add(ChannelDefinition.CreateCurrentTdd(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentTdd(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentTdd(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                    res.Add(ChannelDefinition.CreateCurrentTdd(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    break;
                // Every remaining Id goes through the range checks below; an Id in none of them
                // returns an empty list.
                default:
                    // Harmonic Ids come in blocks of 64 starting at 60, with block = (id − 60) /
                    // 64. Example: id 130 gives (130 − 60) / 64 = 1, the interharmonic block 124
                    // to 187, and id 700 falls in block 10 (700 to 763). Ids of 764 and above
                    // create no channel, and neither do 34, 40 to 55 and 57 to 59, which match no
                    // case.
                    if (id >= 60 && id < 60 + 64)
                    {
                        // Uharm L1 - L4 - Phase voltage harmonics
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 64 && id < 60 + 2 * 64)
                    {
                        // Uinh L1 - L4 - Phase voltage interharmonics
                        res.Add(ChannelDefinition.CreatePhaseVoltageInterharmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageInterharmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageInterharmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageInterharmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 2 * 64 && id < 60 + 3 * 64)
                    {
                        // Uahm L1 - L4 - Phase voltage amplitudes
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseVoltageHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 3 * 64 && id < 60 + 4 * 64)
                    {
                        // Iharm L1 - L4 - Current harmonics
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 4 * 64 && id < 60 + 5 * 64)
                    {
                        // Iinh L1 - L4 - Current interharmonics
                        res.Add(ChannelDefinition.CreatePhaseCurrentInterharmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentInterharmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentInterharmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentInterharmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 5 * 64 && id < 60 + 6 * 64)
                    {
                        // Iahm L1 - L4 - Current amplitudes
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePhaseCurrentHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 6 * 64 && id < 60 + 7 * 64)
                    {
                        // Phnh L1 - L4 - Active power harmonics
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 7 * 64 && id < 60 + 8 * 64)
                    {
                        // Qhrm L1 - L4 - Reactive power harmonics
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[0] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[1] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[2] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        res.Add(ChannelDefinition.CreatePowerHarmonic(name + " " + phaseNames[3] + " (" + intervalName + ": " + interval + ")", 4, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 4, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 8 * 64 && id < 60 + 9 * 64)
                    {
                        // Uharm 12 - 31 - Line voltage harmonics
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 9 * 64 && id < 60 + 10 * 64)
                    {
                        // Uinhr 12 - 31 - Line voltage interharmonics
                        res.Add(ChannelDefinition.CreateLineVoltageInterharmonic(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageInterharmonic(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageInterharmonic(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    }
                    else if (id >= 60 + 10 * 64 && id < 60 + 11 * 64)
                    {
                        // 12 - 31 - Line voltage amplitudes
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[4] + " (" + intervalName + ": " + interval + ")", 1, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[5] + " (" + intervalName + ": " + interval + ")", 2, isTimeIncrement));
                        res.Add(ChannelDefinition.CreateLineVoltageHarmonic(name + " " + phaseNames[6] + " (" + intervalName + ": " + interval + ")", 3, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 1, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 2, interval, isTimeIncrement));
                        channels.Add(new ChannelInfo(id, 3, interval, isTimeIncrement));
                    }
                    break;
            }

            return res;
        }

        /// <summary>
        /// Returns the earliest RECORD_DATETIME across all tables of ds, looking only at row 0 of
        /// each non-empty table. The result is the true earliest time only when each table is
        /// sorted ascending. Every non-empty table needs a DateTime RECORD_DATETIME column. With
        /// all tables empty, DateTime.MaxValue is returned.
        /// </summary>
        private static DateTime GetStartDateTime(DataSet ds)
        {
            DateTime res = DateTime.MaxValue;

            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (ds.Tables[i] != null && ds.Tables[i].Rows.Count > 0)
                {
                    if (res > (DateTime)ds.Tables[i].Rows[0]["RECORD_DATETIME"])
                    {
                        res = (DateTime)ds.Tables[i].Rows[0]["RECORD_DATETIME"];
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Splits the measured-data table into groups and fills each with channel instances and its
        /// start time. The table needs int PROFILE and TYPE_VALUE columns, a decimal SAVE_INTERVAL,
        /// a DateTime RECORD_DATETIME and float columns L1, L2 and so on. measuredValues supplies
        /// CountL, the number of L columns to try for each Id.
        /// </summary>
        private static List<SeparatedChannels> GetSeparatedChannels(DataTable table, DataTable measuredValues, List<ChannelInfo> channels)
        {
            // SeparatedChannelsComparer decides which (profile, type value, interval) entries
            // count as duplicates in the Distinct below.
            SeparatedChannelsComparer sChComparer = new SeparatedChannelsComparer();

            // because there are more kinds of Save values and intervals in one table, we have to select just one profile - identical save values lead to identical timestamps
            var sChs = table.AsEnumerable().Select(row => new SeparatedChannels((int)row["PROFILE"], (int)row["TYPE_VALUE"], (decimal)row["SAVE_INTERVAL"])).Distinct(sChComparer).ToList();

            // now for every savevalue and interval create lists with time and data, and add them to sChs
            for (int i = 0; i < sChs.Count; i++)
            {
                // Rows are taken in table order, so the first matching row's timestamp becomes
                // Start and the time list keeps that order.
                List<DataRow> rows = table.Rows.Cast<DataRow>().Where(
                    row => (int)row["PROFILE"] == sChs[i].Profile &&
                    (int)row["TYPE_VALUE"] == sChs[i].SaveValue &&
                    (decimal)row["SAVE_INTERVAL"] == sChs[i].Interval).ToList();

                // First throws InvalidOperationException when measuredValues has no row for this
                // TYPE_VALUE; CountL must be an int column.
                int countL = measuredValues.Rows.Cast<DataRow>().Where(row => (int)row["Id"] == sChs[i].SaveValue).Select(row => (int)row["CountL"]).First();
                List<List<float>> data = new List<List<float>>();
                for (int j = 0; j < countL; j++)
                {
                    data.Add(new List<float>(rows.Count));
                }

                List<DateTime> time = new List<DateTime>(rows.Count);

                for (int j = 0; j < rows.Count; j++)
                {
                    time.Add((DateTime)rows[j]["RECORD_DATETIME"]);
                    for (int k = 0; k < data.Count; k++)
                    {
                        // A missing L column leaves its list empty, and empty lists are skipped
                        // below, so a CountL larger than the table's columns adds no instance. The
                        // value is unboxed straight to float, so the column must hold float values
                        // or the cast throws InvalidCastException.
                        if (rows[j].Table.Columns.Contains("L" + (k + 1)))
                        {
                            data[k].Add(((float)rows[j]["L" + (k + 1)]));
                        }
                    }
                }

                List<ChannelInstance> instances = new List<ChannelInstance>();
                for (int j = 0; j < data.Count; j++)
                {
                    if (!data[j].Any())
                    {
                        continue;
                    }
                    // The channel index is the position in chs that matches the save value, the
                    // phase (list j gives phase j + 1) and the interval. Because chs mirrors the
                    // data source definitions, this is the ChannelDefnIdx written to the file.
                    int channelNum = channels.FindIndex(x => x.SaveValue == sChs[i].SaveValue && x.Phase == j + 1 && x.Interval == sChs[i].Interval);

                    if (channels[channelNum].IsTimeIncrement)
                    {
                        // An even series stores only {1, count, step}. If both count and step fit
                        // 65535 and the step is whole, the ushort form is used; a fractional step
                        // uses float, and a larger count or step uses uint. Examples: 1440 rows at
                        // 600 s give ushort {1, 1440, 600}; 3000 rows at 0.2 s give float {1,
                        // 3000, 0.2}; 70000 rows at 1 s give uint {1, 70000, 1}.
                        bool isOk = rows.Count <= 65535 && sChs[i].Interval <= 65535;
                        if (isOk && (sChs[i].Interval % 1) == 0)
                        {
                            // short
                            ushort[] time_short = new ushort[] { 1, (ushort)rows.Count, (ushort)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_short, data[j]));
                        }
                        else if (isOk)
                        {
                            // float
                            float[] time_float = new float[] { 1, (float)rows.Count, (float)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_float, data[j]));
                        }
                        else
                        {
                            // int
                            uint[] time_int = new uint[] { 1, (uint)rows.Count, (uint)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_int, data[j]));
                        }
                    }
                    else
                    {
                        // A series that is not evenly spaced stores the full timestamp list with
                        // each instance.
                        instances.Add(new ChannelInstance((uint)channelNum, time, false, data[j]));
                    }
                }
                // Instances and Start are set on the group objects returned by Distinct, and
                // CreatePqdifFile reads them from there.
                sChs[i].Instances = instances;
                sChs[i].Start = (DateTime)rows[0]["RECORD_DATETIME"];
            }

            return sChs;
        }
        /// <summary>
        /// Builds one group per profile and per energy Id that has a channel, each holding a single
        /// value series read from that Id's column. The step comes from the first two rows of the
        /// whole table, as in CreatePqdifFile, so both agree on the spacing. measuredValues is not
        /// read here.
        /// </summary>
        private static List<SeparatedChannels> GetSeparatedChannelsEnergies(DataTable table, DataTable measuredValues, List<ChannelInfo> channels)
        {
            SeparatedChannelsComparer sChComparer = new SeparatedChannelsComparer();

            // because there are more kinds of Save values and intervals in one table, we have to select just one profile - identical save values lead to identical timestamps
            var profs = table.AsEnumerable().Select(row => (int)row["PROFILE"]).Distinct().ToList();
            // Same whole-second step as in CreatePqdifFile, computed from the first two rows of
            // the whole table (0 for a single row).
            int interval = table.Rows.Count < 2 ? 0 : (int)((DateTime)table.Rows[1]["RECORD_DATETIME"] - (DateTime)table.Rows[0]["RECORD_DATETIME"]).TotalSeconds;
            List<SeparatedChannels> sChs = new List<SeparatedChannels>();

            for (int k = 0; k < profs.Count; k++)
            {
                // Only energy Ids for which CreatePqdifFile defined a channel get a group, so the
                // FindIndex below has an entry to find. Example: with Ids 10000 and 10003 defined
                // and profiles 1 and 2 present, there are four groups.
                if (channels.FindIndex(ch => ch.SaveValue == 10000) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10000, interval));
                if (channels.FindIndex(ch => ch.SaveValue == 10001) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10001, interval));
                if (channels.FindIndex(ch => ch.SaveValue == 10002) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10002, interval));
                if (channels.FindIndex(ch => ch.SaveValue == 10003) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10003, interval));
                if (channels.FindIndex(ch => ch.SaveValue == 10004) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10004, interval));
                if (channels.FindIndex(ch => ch.SaveValue == 10005) > -1)
                    sChs.Add(new SeparatedChannels(profs[k], 10005, interval));
            }

            // now for every savevalue and interval create lists with time and data, and add them to sChs
            for (int i = 0; i < sChs.Count; i++)
            {
                // Every row of the profile is used, because each energy row holds every energy
                // quantity in its own column.
                List<DataRow> rows = table.Rows.Cast<DataRow>().Where(
                    row => (int)row["PROFILE"] == sChs[i].Profile).ToList();

                List<List<float>> data = new List<List<float>>();
                data.Add(new List<float>(rows.Count));

                List<DateTime> time = new List<DateTime>(rows.Count);

                for (int j = 0; j < rows.Count; j++)
                {
                    time.Add((DateTime)rows[j]["RECORD_DATETIME"]);
                    // Energy columns are decimal in the table; each value is unboxed as decimal
                    // and then narrowed to float.
                    switch (sChs[i].SaveValue)
                    {
                        case 10000:
                            data[0].Add((float)(decimal)rows[j]["ACTIVE_CONSUMPTION"]);
                            break;
                        case 10001:
                            data[0].Add((float)(decimal)rows[j]["IND_CONSUMPTION"]);
                            break;
                        case 10002:
                            data[0].Add((float)(decimal)rows[j]["CAP_CONSUMPTION"]);
                            break;
                        case 10003:
                            data[0].Add((float)(decimal)rows[j]["ACTIVE_DISTRIBUTION"]);
                            break;
                        case 10004:
                            data[0].Add((float)(decimal)rows[j]["IND_DISTRIBUTION"]);
                            break;
                        case 10005:
                            data[0].Add((float)(decimal)rows[j]["CAP_DISTRIBUTION"]);
                            break;
                    }
                }

                List<ChannelInstance> instances = new List<ChannelInstance>();
                for (int j = 0; j < data.Count; j++)
                {
                    // Energy channels only have phase 1, and the interval is not matched, because
                    // their ChannelInfo entries carry interval 0.
                    int channelNum = channels.FindIndex(x => x.SaveValue == sChs[i].SaveValue && x.Phase == j + 1);

                    if (channels[channelNum].IsTimeIncrement)
                    {
                        // The step here is whole seconds, so the ushort form applies unless the
                        // row count or step exceeds 65535. Example: 96 rows at 900 s give {1, 96,
                        // 900}.
                        bool isOk = rows.Count <= 65535 && sChs[i].Interval <= 65535;
                        if (isOk && (sChs[i].Interval % 1) == 0)
                        {
                            // short
                            ushort[] time_short = new ushort[] { 1, (ushort)rows.Count, (ushort)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_short, data[j]));
                        }
                        else if (isOk)
                        {
                            // float
                            float[] time_float = new float[] { 1, (float)rows.Count, (float)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_float, data[j]));
                        }
                        else
                        {
                            // int
                            uint[] time_int = new uint[] { 1, (uint)rows.Count, (uint)sChs[i].Interval };
                            instances.Add(new ChannelInstance((uint)channelNum, time_int, data[j]));
                        }
                    }
                    else
                    {
                        // A series that is not evenly spaced stores the full timestamp list
                        // alongside the single value series.
                        instances.Add(new ChannelInstance((uint)channelNum, time, false, data[0]));
                    }
                }
                sChs[i].Instances = instances;
                sChs[i].Start = (DateTime)rows[0]["RECORD_DATETIME"];
            }

            return sChs;
        }
        /// <summary>
        /// Turns captured events or transients into one group each, with eight value series per
        /// capture: four voltages followed by four currents. Groups and captures are paired by
        /// position, so events[i] feeds sChs[i]. Every capture becomes its own triggered
        /// observation in CreatePqdifFile.
        /// </summary>
        private static List<SeparatedChannels> GetSeparatedChannelsEvents(List<EventTransientData> events, DataTable measuredValues, List<ChannelInfo> channels)
        {
            SeparatedChannelsComparer sChComparer = new SeparatedChannelsComparer();

            List<SeparatedChannels> sChs = new List<SeparatedChannels>();
            foreach (EventTransientData etd in events)
            {
                // The save value and interval must equal those used when the event channels were
                // created in CreatePqdifFile (10100 with 0.01, 10200 with 0.000024), or the
                // FindIndex below finds no channel.
                sChs.Add(new SeparatedChannels(-1, etd.IsEvent ? 10100 : 10200, etd.IsEvent ? 0.01M : 0.000024M) { Name = etd.TextType, IsEvent = etd.IsEvent, IsTransient = !etd.IsEvent });
            }

            // now for every savevalue and interval create lists with time and data, and add them to sChs
            for (int i = 0; i < sChs.Count; i++)
            {
                List<List<float>> data = new List<List<float>>();
                // Each capture's DataSet must hold at least eight tables, each with at least
                // rowCount rows. Table k supplies column 1 for series k, and rowCount is taken
                // from table 0.
                int countL = 8;
                int rowCount = events[i].Data.Tables[0].Rows.Count;
                for (int j = 0; j < countL; j++)
                {
                    data.Add(new List<float>(rowCount));
                }

                for (int j = 0; j < rowCount; j++)
                {
                    for (int k = 0; k < data.Count; k++)
                    {
                        // Column 1 is unboxed straight to float, so it must hold float values.
                        data[k].Add((float)events[i].Data.Tables[k].Rows[j][1]);
                    }
                }

                List<ChannelInstance> instances = new List<ChannelInstance>();
                for (int j = 0; j < data.Count; j++)
                {
                    // An empty series, which happens when the capture has no rows, adds no
                    // instance and cannot become the trigger channel.
                    if (!data[j].Any())
                    {
                        continue;
                    }

                    // Series 0 to 3 map to the save value itself and series 4 to 7 to the save
                    // value + 1, with phase j % 4 + 1. Example: j = 5 for an event gives 10100 + 1
                    // = 10101 and phase 2, the second current channel.
                    int channelNum = channels.FindIndex(x => 
                        x.SaveValue == sChs[i].SaveValue + j / 4 && 
                        x.Phase == j % 4 + 1 && 
                        x.Interval == sChs[i].Interval);
                    // Captures are always treated as evenly spaced, so a float {1, rowCount,
                    // interval} array is used, for example {1, 2000, 0.01} for a 2000-sample
                    // event.
                    float[] time_float = new float[] { 1, rowCount, (float)sChs[i].Interval };
                    instances.Add(new ChannelInstance((uint)channelNum, time_float, data[j]));

                    //not so healthy solution (for wrong meter configuration - f.e. IMAX on Wrong Phase)
                    if (
                        (events[i].IsEvent &&
                        ((events[i].TextType != "IMAX" && events[i].Phase == j + 1)
                        || (events[i].TextType == "IMAX" && events[i].Phase + 4 == j + 1)))
                        ||
                        (!events[i].IsEvent &&
                        ((events[i].TextType == "ABS-U" && events[i].Phase == j + 1)
                        || (events[i].TextType == "DIF-U" && events[i].Phase == j + 1)
                        || (events[i].TextType == "ABS-I" && events[i].Phase + 4 == j + 1)
                        || (events[i].TextType == "DIF-I" && events[i].Phase + 4 == j + 1)))
                        )                        
                    {
                        // The trigger channel is chosen as follows. For events it is the voltage
                        // series of the event's phase, or for IMAX the current series (phase + 4).
                        // For transients, ABS-U and DIF-U pick the voltage series, and ABS-I and
                        // DIF-I the current series. Example: IMAX on phase 2 matches j = 5. When
                        // no series matches, TriggerChannel is not set here.
                        sChs[i].TriggerChannel = channelNum;
                    }

                }
                sChs[i].Instances = instances;
                // Start and trigger times come straight from the capture and become the time-start
                // and time-triggered tags of the observation.
                sChs[i].Start = events[i].StartTime;
                sChs[i].TriggeredTime = events[i].TriggerTime;
            }

            return sChs;
        }
    }
}
