/*
 * Keeps per-device reference counts of open online windows for three device families, each in its
 * own static dictionary keyed by a string identifier. A caller reports each window opening or
 * closing through SetListOfOnlineFiles with the device key, the page and a flag. That method
 * registers an unknown key through AddDevice, maps the page to one counter slot with a switch,
 * moves that slot up or down by one, and returns every slot whose count is above zero. AddDevice
 * may be called up front, but the first report for a key does the same registration itself. The
 * three classes share no state, so a key registered in one is unknown to the other two.
 */
using System;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// Dictionary to COM, List with opened online windows
    /// Each GUID row is list of opened windows identifiers
    /// </summary>
    public static class Pla44OnlineWindows
    {
        /// <summary>
        /// dictionary connecting device with list of opened windows
        /// </summary>
        private static readonly Dictionary<string, int[]> _devices = new Dictionary<string, int[]>();

        /// <summary>
        /// Registers a device with zeroed counters, one per window kind. Calling it again
        /// for a known device keeps its existing counts rather than resetting them. A null key
        /// makes the dictionary throw ArgumentNullException.
        /// </summary>
        public static void AddDevice(string guid)
        {
            // Returning early keeps the existing array; without this check Dictionary.Add would
            // throw ArgumentException for a key that is already present.
            if (_devices.ContainsKey(guid)) return;

            //Add window
            _devices.Add(guid, new int[Enum.GetValues(typeof(Pla44SelectedOnlineFile)).Length]);
        }



        /// <summary>
        /// Records one opening or closing of a page for a device and reports which slots are now
        /// open. The switch translates each page into its slot by name rather than by casting, so
        /// the page enum and the slot enum need not share numeric values. A page value with no case
        /// changes nothing but still gets the current list back. Example: METER opened twice and
        /// closed once leaves that slot at 1, so PLA44_METER is in the result.
        /// </summary>
        public static List<Pla44SelectedOnlineFile> SetListOfOnlineFiles(string guid, PLA44Enum.ONLINE_PAGE page, bool add)
        {
            //it is not necessary add it to log file

            if (!_devices.ContainsKey(guid))
            {
                // Registering here lets a caller report a page without calling AddDevice first; a
                // null key throws from ContainsKey just above before any counter changes.
                AddDevice(guid);
            }

            //mark window as opened
            switch (page)
            {
                // Counts are not clamped at zero: a close with no earlier open takes this slot
                // from 0 to -1, and the next open only brings it back to 0, so the slot stays out
                // of the list until one more open.
                case PLA44Enum.ONLINE_PAGE.PLA44_METE_LIMIT: //meter
                    // add true counts an opening and false a closing; every case below follows
                    // this same pattern on its own slot.
                    if(add)
                    {
                        // Indexes the device's array by the slot enum's numeric value, so the
                        // array must have been sized from that same enum, as AddDevice does.
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_METE_LIMIT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_METE_LIMIT]--;
                    }
                    
                    break;

                // The two generator pages keep separate slots, VFGEN here and VFGENMULT next, so
                // opening one never marks the other as open.
                case PLA44Enum.ONLINE_PAGE.PLA44_VFGEN: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGEN]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGEN]--;
                    }
                    break;

                // Counted apart from the single generator page above even though both cases carry
                // the same trailing note.
                case PLA44Enum.ONLINE_PAGE.PLA44_VFGENMULT: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGENMULT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGENMULT]--;
                    }
                    break;

                // Frequency response maps to the slot of the same name; the blank line after the
                // label does not change which case the if belongs to.
                case PLA44Enum.ONLINE_PAGE.PLA44_FREQRESPONSE: // freq resp
                
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_FREQRESPONSE]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_FREQRESPONSE]--;
                    }
                    break;

                // Transfer function pages are counted in a slot of their own.
                case PLA44Enum.ONLINE_PAGE.PLA44_TRANSFER_FUNCTION: //transfer function
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_TRANSFER_FUNCTION]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_TRANSFER_FUNCTION]--;
                    }
                    break;

                // Page and slot names differ here: the AMPP_LIMIT page is counted in the
                // PLA44_AMPP slot, so a caller reading the returned list sees PLA44_AMPP for this
                // window.
                case PLA44Enum.ONLINE_PAGE.PLA44_AMPP_LIMIT: // ampp limit
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_AMPP]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_AMPP]--;
                    }
                    break;

                // Residual U and residual I (next case) are counted in separate slots, so closing
                // one leaves the other's count untouched.
                case PLA44Enum.ONLINE_PAGE.PLA44_RESIDUAL_U: //residual U
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_U]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_U]--;
                    }
                    break;

                // Counterpart of the residual U case, with its own slot.
                case PLA44Enum.ONLINE_PAGE.PLA44_RESIDUAL_I: //residual I
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_I]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_I]--;
                    }
                    break;

                // The slot names are spelled ENERGY_COUTER while the page names are
                // ENERGY_COUNTER; only this case ties them together, so renaming either side means
                // updating it here.
                case PLA44Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SUP: //energy sup
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SUP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SUP]--;
                    }
                    break;

                // The SPI energy counter has a slot apart from the SUP one above.
                case PLA44Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SPI: //energy spi
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SPI]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SPI]--;
                    }
                    break;

                // METER has its own slot, separate from METE_LIMIT at the top of the switch,
                // although both cases carry the same trailing note.
                case PLA44Enum.ONLINE_PAGE.PLA44_METER: //meter
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_METER]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_METER]--;
                    }
                    break;

                // IHARM and VHARM (next case) are tracked independently.
                case PLA44Enum.ONLINE_PAGE.PLA44_IHARM: //harm
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IHARM]--;
                    }
                    break;

                // Counterpart of IHARM, counted in its own slot.
                case PLA44Enum.ONLINE_PAGE.PLA44_VHARM: //harm u
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_VHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_VHARM]--;
                    }
                    break;

                // Unbalance pages map to the slot of the same name.
                case PLA44Enum.ONLINE_PAGE.PLA44_AMP_UNBAL: //amp unbal
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_AMP_UNBAL]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_AMP_UNBAL]--;
                    }
                    break;

                // Phasor pages map to the slot of the same name.
                case PLA44Enum.ONLINE_PAGE.PLA44_PHASOR: // phasor
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_PHASOR]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_PHASOR]--;
                    }
                    break;

                // FREQ and FREQDEV (next case) are separate slots; one being open says nothing
                // about the other.
                case PLA44Enum.ONLINE_PAGE.PLA44_FREQ: // freq
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQ]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQ]--;
                    }
                    break;

                // Counterpart of FREQ, counted in its own slot.
                case PLA44Enum.ONLINE_PAGE.PLA44_FREQDEV: // freqdev
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQDEV]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQDEV]--;
                    }
                    break;

                // LOOP maps to the slot of the same name.
                case PLA44Enum.ONLINE_PAGE.PLA44_LOOP: //rosρίξν
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_LOOP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_LOOP]--;
                    }
                    break;

                // BINARY and ANALOG (next case) have separate slots.
                case PLA44Enum.ONLINE_PAGE.PLA44_BINARY: //binary
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_BINARY]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_BINARY]--;
                    }
                    break;

                // Counterpart of BINARY, counted in its own slot.
                case PLA44Enum.ONLINE_PAGE.PLA44_ANALOG: //analog
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ANALOG]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ANALOG]--;
                    }
                    break;

                // CCBRW and IECBRW (next case) have separate slots.
                case PLA44Enum.ONLINE_PAGE.PLA44_CCBRW: //ccbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_CCBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_CCBRW]--;
                    }
                    break;

                // Counterpart of CCBRW, counted in its own slot.
                case PLA44Enum.ONLINE_PAGE.PLA44_IECBRW: //iecbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IECBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IECBRW]--;
                    }
                    break;

                // Last case; a page value not listed in this switch falls through without a
                // default, so the method still returns the list but that window is never counted.
                case PLA44Enum.ONLINE_PAGE.PLA44_RIO: //rio
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_RIO]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_RIO]--;
                    }
                    break;
               
            }

            // Built after the update so it reflects the count just changed; it is a new list on
            // each call, so a caller editing it never touches the stored counters.
            List<Pla44SelectedOnlineFile> top = new List<Pla44SelectedOnlineFile>();

            // Counts are indexed by the numeric value of the selected-file enum, so every index
            // stored in a case has its counter in each device's array, one per enum value.
            for (int i = 0; i < _devices[guid].Length; i++)
            {
                // Only strictly positive counts mark a slot as open; zero and negative values are
                // left out.
                if (_devices[guid][i] > 0)
                {
                    // The slot index is cast back to the enum, so entries come out in ascending
                    // numeric order of the enum, not in the order pages were opened.
                    top.Add((Pla44SelectedOnlineFile)i);
                }
            }

            // With no positive slot the result is an empty list, not null.
            return top;
        }
    }

    /// <summary>
    /// Same counting scheme for the PLA34 family with its own dictionary; its page enum's members
    /// carry PLA44_ names and are mapped onto the Pla44SelectedOnlineFile slots, so its results
    /// share the first family's slot layout.
    /// </summary>
    public static class Pla34OnlineWindows
    {
        /// <summary>
        /// dictionary connecting device with list of opened windows
        /// </summary>
        private static readonly Dictionary<string, int[]> _devices = new Dictionary<string, int[]>();

        /// <summary>
        /// Same rule as the first family: an existing device keeps its counts and only a new key
        /// gets zeroed counters.
        /// </summary>
        public static void AddDevice(string guid)
        {
            // Sized by Pla44SelectedOnlineFile, matching the enum the switch below indexes with;
            // without the early return Dictionary.Add would throw for a repeated key.
            if (_devices.ContainsKey(guid)) return;

            //Add window
            _devices.Add(guid, new int[Enum.GetValues(typeof(Pla44SelectedOnlineFile)).Length]);
        }



        /// <summary>
        /// Takes a PLA34Enum.ONLINE_PAGE but otherwise runs the first family's steps: register if
        /// unknown, move one slot by one, list the positive slots. Example: PHASOR opened once and
        /// VFGEN opened then closed returns only PLA44_PHASOR.
        /// </summary>
        public static List<Pla44SelectedOnlineFile> SetListOfOnlineFiles(string guid, PLA34Enum.ONLINE_PAGE page, bool add)
        {
            //it is not necessary add it to log file

            if (!_devices.ContainsKey(guid))
            {
                // A key already registered only in another family is still unknown here and gets
                // fresh zeroed counters; a null key has already thrown at ContainsKey.
                AddDevice(guid);
            }

            //mark window as opened
            switch (page)
            {
                // No clamping at zero here either: closing a page that was never opened leaves -1,
                // and the next open only returns the slot to 0, so it stays unlisted.
                case PLA34Enum.ONLINE_PAGE.PLA44_METE_LIMIT: //meter
                    // true counts an opening, false a closing, as in every case of this switch.
                    if(add)
                    {
                        // The slot index is the numeric value of Pla44SelectedOnlineFile, which is
                        // also the enum used to size this family's arrays.
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_METE_LIMIT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_METE_LIMIT]--;
                    }
                    
                    break;

                // VFGEN and VFGENMULT (next case) keep separate counts.
                case PLA34Enum.ONLINE_PAGE.PLA44_VFGEN: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGEN]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGEN]--;
                    }
                    break;

                // Counted apart from the single generator page above.
                case PLA34Enum.ONLINE_PAGE.PLA44_VFGENMULT: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGENMULT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_VFGENMULT]--;
                    }
                    break;

                // Frequency response maps to the slot of the same name.
                case PLA34Enum.ONLINE_PAGE.PLA44_FREQRESPONSE: // freq resp
                
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_FREQRESPONSE]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_FREQRESPONSE]--;
                    }
                    break;

                // Transfer function pages get their own slot.
                case PLA34Enum.ONLINE_PAGE.PLA44_TRANSFER_FUNCTION: //transfer function
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_TRANSFER_FUNCTION]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_TRANSFER_FUNCTION]--;
                    }
                    break;

                // The AMPP_LIMIT page is counted under the PLA44_AMPP slot, so that is the value
                // the returned list shows for it.
                case PLA34Enum.ONLINE_PAGE.PLA44_AMPP_LIMIT: // ampp limit
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_AMPP]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_AMPP]--;
                    }
                    break;

                // Residual U and residual I (next case) are separate slots.
                case PLA34Enum.ONLINE_PAGE.PLA44_RESIDUAL_U: //residual U
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_U]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_U]--;
                    }
                    break;

                // Counterpart of the residual U case.
                case PLA34Enum.ONLINE_PAGE.PLA44_RESIDUAL_I: //residual I
                    if (add)
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_I]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla44SelectedOnlineFile.PLA44_RESIDUAL_I]--;
                    }
                    break;

                // Page names say COUNTER and slot names COUTER; this case is the only link between
                // them.
                case PLA34Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SUP: //energy sup
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SUP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SUP]--;
                    }
                    break;

                // The SPI counter is tracked apart from the SUP one.
                case PLA34Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SPI: //energy spi
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SPI]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ENERGY_COUTER_SPI]--;
                    }
                    break;

                // METER is separate from METE_LIMIT at the top of this switch.
                case PLA34Enum.ONLINE_PAGE.PLA44_METER: //meter
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_METER]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_METER]--;
                    }
                    break;

                // IHARM and VHARM (next case) are counted independently.
                case PLA34Enum.ONLINE_PAGE.PLA44_IHARM: //harm
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IHARM]--;
                    }
                    break;

                // Counterpart of IHARM.
                case PLA34Enum.ONLINE_PAGE.PLA44_VHARM: //harm u
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_VHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_VHARM]--;
                    }
                    break;

                // Unbalance pages map to the slot of the same name.
                case PLA34Enum.ONLINE_PAGE.PLA44_AMP_UNBAL: //amp unbal
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_AMP_UNBAL]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_AMP_UNBAL]--;
                    }
                    break;

                // Phasor pages map to the slot of the same name.
                case PLA34Enum.ONLINE_PAGE.PLA44_PHASOR: // phasor
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_PHASOR]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_PHASOR]--;
                    }
                    break;

                // FREQ and FREQDEV (next case) are separate slots.
                case PLA34Enum.ONLINE_PAGE.PLA44_FREQ: // freq
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQ]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQ]--;
                    }
                    break;

                // Counterpart of FREQ.
                case PLA34Enum.ONLINE_PAGE.PLA44_FREQDEV: // freqdev
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQDEV]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_FREQDEV]--;
                    }
                    break;

                // LOOP maps to the slot of the same name.
                case PLA34Enum.ONLINE_PAGE.PLA44_LOOP: //rosρίξν
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_LOOP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_LOOP]--;
                    }
                    break;

                // BINARY and ANALOG (next case) have separate slots.
                case PLA34Enum.ONLINE_PAGE.PLA44_BINARY: //binary
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_BINARY]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_BINARY]--;
                    }
                    break;

                // Counterpart of BINARY.
                case PLA34Enum.ONLINE_PAGE.PLA44_ANALOG: //analog
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ANALOG]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_ANALOG]--;
                    }
                    break;

                // CCBRW and IECBRW (next case) have separate slots.
                case PLA34Enum.ONLINE_PAGE.PLA44_CCBRW: //ccbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_CCBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_CCBRW]--;
                    }
                    break;

                // Counterpart of CCBRW.
                case PLA34Enum.ONLINE_PAGE.PLA44_IECBRW: //iecbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IECBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_IECBRW]--;
                    }
                    break;

                // Last case of this switch; any page value without a case leaves every counter as
                // it was and the current list is still returned.
                case PLA34Enum.ONLINE_PAGE.PLA44_RIO: //rio
                    if (add)
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_RIO]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla44SelectedOnlineFile.PLA44_RIO]--;
                    }
                    break;

            }

            // Fresh list per call, built after the count was moved so the page just opened or
            // closed is already reflected.
            List<Pla44SelectedOnlineFile> top = new List<Pla44SelectedOnlineFile>();

            // Walks every slot of this device's array, whose length is the number of
            // Pla44SelectedOnlineFile values.
            for (int i = 0; i < _devices[guid].Length; i++)
            {
                // Zero or negative means closed; only a positive count puts the slot in the
                // result.
                if (_devices[guid][i] > 0)
                {
                    // Entries appear in ascending slot index order.
                    top.Add((Pla44SelectedOnlineFile)i);
                }
            }

            // An empty list, not null, when no slot is open.
            return top;
        }
    }

    /// <summary>
    /// Third family, counting in Pla404SelectedOnlineFile slots with its own dictionary; its page
    /// names still carry the PLA44_ prefix while most slot names carry PLA404_.
    /// </summary>
    public static class Pla404OnlineWindows
    {
        /// <summary>
        /// dictionary connecting device with list of opened windows
        /// </summary>
        private static readonly Dictionary<string, int[]> _devices = new Dictionary<string, int[]>();

        /// <summary>
        /// A device already present keeps its counts; a new one gets zeroed counters.
        /// </summary>
        public static void AddDevice(string guid)
        {
            // Without the early return Dictionary.Add would throw ArgumentException for a key
            // already present.
            if (_devices.ContainsKey(guid)) return;

            //Add window
            _devices.Add(guid, new int[Enum.GetValues(typeof(Pla404SelectedOnlineFile)).Length]);
        }



        /// <summary>
        /// Counts by this family's own slot enum, so slot positions follow that enum's numeric
        /// values.
        /// </summary>
        public static List<Pla44SelectedOnlineFile> SetListOfOnlineFiles(string guid, PLA404Enum.ONLINE_PAGE page, bool add)
        {
            //it is not necessary add it to log file

            if (!_devices.ContainsKey(guid))
            {
                // Lets the first report for a key register it; a key known only to another family
                // starts here at all zeros.
                AddDevice(guid);
            }

            //mark window as opened
            switch (page)
            {
                // Maps to the one slot in this family named with the PLA44_ prefix,
                // PLA44_METE_LIMIT of Pla404SelectedOnlineFile.
                case PLA404Enum.ONLINE_PAGE.PLA44_METE_LIMIT: //meter
                    // true counts an opening, false a closing; a close without an open leaves -1,
                    // and the next open only brings the slot back to 0.
                    if(add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA44_METE_LIMIT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA44_METE_LIMIT]--;
                    }
                    
                    break;

                // VFGEN and VFGENMULT (next case) map to separate PLA404_ slots.
                case PLA404Enum.ONLINE_PAGE.PLA44_VFGEN: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_VFGEN]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_VFGEN]--;
                    }
                    break;

                // Counted apart from the single generator page above.
                case PLA404Enum.ONLINE_PAGE.PLA44_VFGENMULT: //generator
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_VFGENMULT]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_VFGENMULT]--;
                    }
                    break;

                // Frequency response maps to PLA404_FREQRESPONSE.
                case PLA404Enum.ONLINE_PAGE.PLA44_FREQRESPONSE: // freq resp
                
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_FREQRESPONSE]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_FREQRESPONSE]--;
                    }
                    break;

                // Transfer function pages map to PLA404_TRANSFER_FUNCTION.
                case PLA404Enum.ONLINE_PAGE.PLA44_TRANSFER_FUNCTION: //transfer function
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_TRANSFER_FUNCTION]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_TRANSFER_FUNCTION]--;
                    }
                    break;

                // The AMPP_LIMIT page is counted under the PLA404_AMPP slot.
                case PLA404Enum.ONLINE_PAGE.PLA44_AMPP_LIMIT: // ampp limit
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_AMPP]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_AMPP]--;
                    }
                    break;

                // Residual U and residual I (next case) are separate slots.
                case PLA404Enum.ONLINE_PAGE.PLA44_RESIDUAL_U: //residual U
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_RESIDUAL_U]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_RESIDUAL_U]--;
                    }
                    break;

                // Counterpart of the residual U case.
                case PLA404Enum.ONLINE_PAGE.PLA44_RESIDUAL_I: //residual I
                    if (add)
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_RESIDUAL_I]++;
                    }
                    else
                    {
                        _devices[guid][(int)Pla404SelectedOnlineFile.PLA404_RESIDUAL_I]--;
                    }
                    break;

                // Page names say COUNTER and slot names COUTER; only this case ties them together.
                case PLA404Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SUP: //energy sup
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ENERGY_COUTER_SUP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ENERGY_COUTER_SUP]--;
                    }
                    break;

                // The SPI counter is tracked apart from the SUP one.
                case PLA404Enum.ONLINE_PAGE.PLA44_ENERGY_COUNTER_SPI: //energy spi
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ENERGY_COUTER_SPI]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ENERGY_COUTER_SPI]--;
                    }
                    break;

                // METER is separate from the METE_LIMIT slot at the top of this switch.
                case PLA404Enum.ONLINE_PAGE.PLA44_METER: //meter
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_METER]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_METER]--;
                    }
                    break;

                // IHARM and VHARM (next case) are counted independently.
                case PLA404Enum.ONLINE_PAGE.PLA44_IHARM: //harm
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_IHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_IHARM]--;
                    }
                    break;

                // Counterpart of IHARM.
                case PLA404Enum.ONLINE_PAGE.PLA44_VHARM: //harm u
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_VHARM]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_VHARM]--;
                    }
                    break;

                // Unbalance pages map to PLA404_AMP_UNBAL.
                case PLA404Enum.ONLINE_PAGE.PLA44_AMP_UNBAL: //amp unbal
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_AMP_UNBAL]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_AMP_UNBAL]--;
                    }
                    break;

                // Phasor pages map to PLA404_PHASOR.
                case PLA404Enum.ONLINE_PAGE.PLA44_PHASOR: // phasor
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_PHASOR]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_PHASOR]--;
                    }
                    break;

                // FREQ and FREQDEV (next case) are separate slots.
                case PLA404Enum.ONLINE_PAGE.PLA44_FREQ: // freq
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_FREQ]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_FREQ]--;
                    }
                    break;

                // Counterpart of FREQ.
                case PLA404Enum.ONLINE_PAGE.PLA44_FREQDEV: // freqdev
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_FREQDEV]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_FREQDEV]--;
                    }
                    break;

                // LOOP maps to PLA404_LOOP.
                case PLA404Enum.ONLINE_PAGE.PLA44_LOOP: //rosρίξν
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_LOOP]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_LOOP]--;
                    }
                    break;

                // BINARY and ANALOG (next case) have separate slots.
                case PLA404Enum.ONLINE_PAGE.PLA44_BINARY: //binary
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_BINARY]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_BINARY]--;
                    }
                    break;

                // Counterpart of BINARY.
                case PLA404Enum.ONLINE_PAGE.PLA44_ANALOG: //analog
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ANALOG]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_ANALOG]--;
                    }
                    break;

                // CCBRW and IECBRW (next case) have separate slots.
                case PLA404Enum.ONLINE_PAGE.PLA44_CCBRW: //ccbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_CCBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_CCBRW]--;
                    }
                    break;

                // Last case; unlike the other two switches there is no RIO case here, and any page
                // value without a case leaves every counter unchanged.
                case PLA404Enum.ONLINE_PAGE.PLA44_IECBRW: //iecbrw
                    if (add)
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_IECBRW]++;
                    }
                    else
                    {
                        _devices[guid][(int) Pla404SelectedOnlineFile.PLA404_IECBRW]--;
                    }
                    break;

            }

            // Counts here are indexed by Pla404SelectedOnlineFile, while the list holds
            // Pla44SelectedOnlineFile; each entry is the Pla44SelectedOnlineFile value whose
            // number equals the slot index.
            List<Pla44SelectedOnlineFile> top = new List<Pla44SelectedOnlineFile>();

            // Walks every slot of this device's array, whose length is the number of
            // Pla404SelectedOnlineFile values.
            for (int i = 0; i < _devices[guid].Length; i++)
            {
                // Only a strictly positive count marks a slot as open.
                if (_devices[guid][i] > 0)
                {
                    // Cast by number alone; the result carries the slot index i in the return
                    // type, in ascending order.
                    top.Add((Pla44SelectedOnlineFile)i);
                }
            }

            // An empty list, not null, when no slot is open; each call returns a new list.
            return top;
        }
    }
}
