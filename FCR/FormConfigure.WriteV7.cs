/*
 * Pushes the configuration held in _device, viewed as FCRdevice_V6, to the device by writing each
 * setting as an integer to a fixed register address through writeInt32Values, then calls
 * writeReset. The register map depends on DevVersion.Minor: below 2, from 2 to 5, and 6 or above.
 * The later maps are shifted up, and the last one carries two extra settings. Scalar settings are
 * written first, then five per-stage arrays, each laid out as NUM_STAGES values two addresses
 * apart. Progress is reported through bgw at fixed milestones from 1 to 99 as the writes go on.
 */
using System;

namespace FCR
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {
        /// <summary>
        /// Runs every write in sequence with no error handling, so an exception from a cast, a
        /// conversion or writeInt32Values ends the method early and leaves the remaining registers
        /// and the reset unwritten. _device must be an FCRdevice_V6 instance, or the first cast
        /// throws InvalidCastException before any register is written.
        /// </summary>
        private void threadWriteConfigure_V7()
        {
            // First milestone; nothing more is reported until the 20 that follows the first run of
            // scalar writes in whichever branch runs.
            bgw.ReportProgress(1);

            // Selects the register map by minor version only. Minor 0 and 1 use the map starting
            // at 300, 2 through 5 use the same layout moved up by 20 addresses, and 6 and above
            // add REG_M_CU and REG_FREQ. Example: Minor 4 fails this test, passes the next one and
            // writes REG_COS1 to 320.
            if (DevVersion.Minor < 2)
            {
                // Power-factor settings are multiplied by 100 before conversion, so the device
                // receives hundredths; if REG_COS1 holds 0.95 the register gets 95. For a
                // floating-point value, Convert.ToInt32 rounds to the nearest integer with ties to
                // even and throws OverflowException outside the Int32 range.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS1 * 100), 300);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS2 * 100), 302);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_I_TR), 304);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_U_TR), 306);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_SHTD), 310);
                // Addresses jump here from 310 to 432, past the 312 to 431 range that the
                // per-stage loops below fill.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COCO), 432);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__COS), 436);
                // Writes are not in address order: REG__COS goes to 436 before REG_RCPO goes to
                // 434. Each call names its own address, so reordering calls changes the order of
                // transmission, not the address each value is written to.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RCPO), 434);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TACO), 438);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_C_ST), 440);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_E_IC), 442);
                // REG_CASC sits apart from its neighbours at 518, after the grouped settings that
                // end with REG_TEPV at 510.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_CASC), 518);
                // From here settings come in groups of four values at addresses two apart, e.g.
                // 444, 446, 448, 450 for REG_ULAL, REG_UL, REG_T_UL, REG_O_UL; each later group
                // starts 8 addresses after the previous one.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ULAL), 444);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UL), 446);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UL), 448);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UL), 450);
                // Progress rises by 5 after each four-value group, from 20 here to 55 after the
                // REG_OTAL group.
                bgw.ReportProgress(20);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UHAL), 452);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UH), 454);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UH), 456);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UH), 458);
                bgw.ReportProgress(25);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ILAL), 460);
                // REG_IL and REG_IH are scaled by 10, so the device receives tenths; a setting of
                // 5.5 would be written as 55.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IL * 10), 462);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IL), 464);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IL), 466);
                bgw.ReportProgress(30);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IHAL), 468);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IH * 10), 470);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IH), 472);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IH), 474);
                bgw.ReportProgress(35);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COAL), 476);
                // REG__CO is scaled by 100 like the power-factor settings at the top, while
                // REG_T_CO and REG_O_CO in the same group are written unscaled.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__CO * 100), 478);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_CO), 480);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_CO), 482);
                bgw.ReportProgress(40);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HUAL), 484);
                // Only REG_THDU is scaled, by 10; the matching REG_THDI at 494 is written as it
                // is.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDU * 10), 486);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HU), 488);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HU), 490);
                bgw.ReportProgress(45);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HIAL), 492);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDI), 494);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HI), 496);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HI), 498);
                bgw.ReportProgress(50);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_OTAL), 500);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPA), 502);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_TE), 504);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_TE), 506);
                bgw.ReportProgress(55);
                // This last group has two values, REG_RSAL at 508 and REG_TEPV at 510, closing the
                // grouped range below REG_CASC at 518.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSAL), 508);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPV), 510);
                // regi_p is a ushort holding the next register address and is reset to each
                // block's start. Blocks begin 24 addresses apart (312, 336, 360, 384, 408), room
                // for 12 stages at 2 addresses each, and the fifth block ends at 431, just below
                // REG_COCO at 432. A NUM_STAGES above 12 would carry one block's writes onto the
                // next block's addresses.
                ushort regi_p = 312;
                // The loop count comes from _device.NUM_STAGES while the arrays are read through
                // the FCRdevice_V6 cast, so each of the five arrays needs at least NUM_STAGES
                // elements or the indexing fails. With NUM_STAGES at 0 nothing is written here,
                // but progress still advances.
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ST_P[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(60);
                // Stage i of REG_DITI lands at 336 + 2*i; for the third stage, i = 2, that is 340.
                regi_p = 336;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DITI[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(65);
                regi_p = 360;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DIPA[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(70);
                regi_p = 384;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSST[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(75);
                regi_p = 408;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_FIST[i]), regi_p);
                    regi_p += 2;
                }
                // Every branch ends at 80; the jump to 99 happens only after the branch, just
                // before the reset.
                bgw.ReportProgress(80);
            }
            else if (DevVersion.Minor < 6)
            {
                // Same settings, order and scaling as the first branch, each address 20 higher:
                // REG_COS1 at 320 instead of 300, and REG_COCO at 452 instead of 432.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS1 * 100), 320);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS2 * 100), 322);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_I_TR), 324);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_U_TR), 326);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_SHTD), 330);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COCO), 452);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__COS), 456);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RCPO), 454);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TACO), 458);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_C_ST), 460);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_E_IC), 462);
                // REG_CASC moves from 518 to 538, again just above the grouped range, which now
                // ends with REG_TEPV at 530.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_CASC), 538);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ULAL), 464);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UL), 466);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UL), 468);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UL), 470);
                bgw.ReportProgress(20);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UHAL), 472);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UH), 474);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UH), 476);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UH), 478);
                bgw.ReportProgress(25);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ILAL), 480);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IL * 10), 482);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IL), 484);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IL), 486);
                bgw.ReportProgress(30);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IHAL), 488);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IH * 10), 490);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IH), 492);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IH), 494);
                bgw.ReportProgress(35);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COAL), 496);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__CO * 100), 498);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_CO), 500);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_CO), 502);
                bgw.ReportProgress(40);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HUAL), 504);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDU * 10), 506);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HU), 508);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HU), 510);
                bgw.ReportProgress(45);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HIAL), 512);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDI), 514);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HI), 516);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HI), 518);
                bgw.ReportProgress(50);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_OTAL), 520);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPA), 522);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_TE), 524);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_TE), 526);
                bgw.ReportProgress(55);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSAL), 528);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPV), 530);
                // Stage blocks start at 332, 356, 380, 404 and 428, still 24 apart, so the last
                // block ends at 451 just below REG_COCO at 452.
                ushort regi_p = 332;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ST_P[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(60);
                regi_p = 356;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DITI[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(65);
                regi_p = 380;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DIPA[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(70);
                regi_p = 404;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSST[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(75);
                regi_p = 428;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_FIST[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(80);
            }
            else
            {
                // The first eleven settings keep the addresses of the 2-to-5 map. The difference
                // begins with REG_M_CU at 464, which pushes every four-value group two addresses
                // higher than in that map.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS1 * 100), 320);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COS2 * 100), 322);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_I_TR), 324);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_U_TR), 326);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_SHTD), 330);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COCO), 452);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__COS), 456);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RCPO), 454);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TACO), 458);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_C_ST), 460);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_E_IC), 462);
                // REG_M_CU takes 464, the address REG_ULAL had in the previous map; REG_ULAL moves
                // to 466.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_M_CU), 464);
                // REG_CASC shifts from 538 to 540 to keep its place just above the grouped range,
                // which now ends with REG_TEPV at 532.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_CASC), 540);
                // REG_FREQ at 542 directly follows REG_CASC at 540. It exists only in this map, so
                // older minor versions never receive it.
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_FREQ), 542);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ULAL), 466);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UL), 468);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UL), 470);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UL), 472);
                bgw.ReportProgress(20);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UHAL), 474);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_UH), 476);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_UH), 478);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_UH), 480);
                bgw.ReportProgress(25);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ILAL), 482);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IL * 10), 484);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IL), 486);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IL), 488);
                bgw.ReportProgress(30);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IHAL), 490);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_IH * 10), 492);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_IH), 494);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_IH), 496);
                bgw.ReportProgress(35);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_COAL), 498);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG__CO * 100), 500);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_CO), 502);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_CO), 504);
                bgw.ReportProgress(40);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HUAL), 506);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDU * 10), 508);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HU), 510);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HU), 512);
                bgw.ReportProgress(45);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_HIAL), 514);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_THDI), 516);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_HI), 518);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_HI), 520);
                bgw.ReportProgress(50);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_OTAL), 522);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPA), 524);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_T_TE), 526);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_O_TE), 528);
                bgw.ReportProgress(55);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSAL), 530);
                this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_TEPV), 532);
                // The per-stage blocks keep the same start addresses as the 2-to-5 map. Only the
                // scalar settings from REG_M_CU onward moved, so the last stage block still ends
                // just below REG_COCO at 452.
                ushort regi_p = 332;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_ST_P[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(60);
                regi_p = 356;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DITI[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(65);
                regi_p = 380;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_DIPA[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(70);
                regi_p = 404;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_RSST[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(75);
                regi_p = 428;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    this.writeInt32Values(Convert.ToInt32(((FCRdevice_V6)_device).REG_FIST[i]), regi_p);
                    regi_p += 2;
                }
                bgw.ReportProgress(80);

            }
            // Reached only if every write in the chosen branch completed; all three branches
            // converge here.
            bgw.ReportProgress(99);
            // Called once, after every configuration register for the selected map. Moving it
            // above the branch would put it ahead of writes that are still pending.
            this.writeReset();
            // Blocks the current thread for 2000 ms before the method returns. Anything waiting on
            // this method's completion resumes only two seconds after writeReset returns.
            System.Threading.Thread.Sleep(2000);
        }
    }
}
