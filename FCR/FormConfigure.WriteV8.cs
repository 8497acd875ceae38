/*
 * Copies an FCR version 8 configuration from the device object to numbered device addresses, and
 * runs the controls of the configuration form around that write. The write routine reads each
 * setting from `_device` as `FCRdevice_V8`, scales some settings to integers and passes each one
 * to `writeInt32Values` with a fixed address. It reports progress percentages through `bgw` as it
 * goes, then calls `writeReset`. The progress-bar helpers let a background thread update or close
 * `frmProgressBar` by re-invoking themselves on the form's thread. The other handlers gate editing
 * behind an unlock code, link alarm checkboxes and stage controls, and keep two items of the SQL
 * value list in step.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using PMS;

namespace FCR
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {
        #region Connection Process

        /// <summary>
        /// Writes every setting in a fixed order and ends by resetting the device and waiting two
        /// seconds before returning. The caller must have set `_device` to an `FCRdevice_V8`, or
        /// each cast throws `InvalidCastException`. `Convert.ToInt32` rounds a float to the nearest
        /// integer, sending halves to the even value, and throws `OverflowException` outside the
        /// Int32 range. Progress goes 1, 10, 20 and then up in steps of 5 to 80, then 99 before the
        /// reset. The method blocks its thread for the whole time.
        /// </summary>
        private void threadWriteConfigure_V8()
        {
            // Firmware with minor version 91 or above has two extra settings, `REG_M_CU` and
            // `REG_FREQ`. Everything from the alarm block up therefore sits two addresses higher
            // than in the else branch. For example `REG_ULAL` goes to 346 here and 344 below, and
            // `REG_CODE` goes to 424 here and 420 below. The stage blocks use the same addresses
            // in both branches.
            if (DevVersion.Minor >= 91)
            {
                bgw.ReportProgress(1);
                //RATES
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COS1 * 100f), 200);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_I_TR), 204);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_U_TR), 206);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_SHTD), 210);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COCO), 332);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG__COS), 336);
                // Address 334 is written after 336, so addresses do not always follow call order.
                // Each call fixes its own address, so the order of calls does not change where a
                // value lands.
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RCPO * 10f), 334);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TACO), 338);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_C_ST), 340);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_E_IC), 342);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_M_CU), 344);
                //CONFIG
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_MAN), 420);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_FREQ), 422);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_CODE), 424);
                bgw.ReportProgress(10);
                //ALARMS
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ULAL), 346);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UL), 348);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_UL), 350);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_UL), 352);
                bgw.ReportProgress(20);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UHAL), 354);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UH), 356);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_UH), 358);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_UH), 360);
                bgw.ReportProgress(25);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ILAL), 362);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IL * 10f), 364);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_IL), 366);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_IL), 368);
                bgw.ReportProgress(30);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IHAL), 370);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IH * 10f), 372);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_IH), 374);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_IH), 376);
                bgw.ReportProgress(35);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COAL), 378);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG__CO * 100f), 380);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_CO), 382);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_CO), 384);
                bgw.ReportProgress(40);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_HUAL), 386);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_THDU * 10f), 388);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_HU), 390);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_HU), 392);
                bgw.ReportProgress(45);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_HIAL), 394);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_THDI), 396);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_HI), 398);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_HI), 400);
                bgw.ReportProgress(50);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_OTAL), 402);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TEPA), 404);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_TE), 406);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_TE), 408);
                bgw.ReportProgress(55);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RSAL), 410);
                // `REG_TEPV` at 412 is the last single value of this branch. The per-stage arrays
                // follow from 212 upward.
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TEPV), 412);
                //STAGES
                ushort regstart = 212;
                // The loop count comes from `_device.NUM_STAGES`, and each of the five arrays is
                // indexed up to that count. An array shorter than the count throws
                // `IndexOutOfRangeException`.
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ST_P[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(60);
                regstart = 236;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_DITI[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(65);
                regstart = 260;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_DIPA[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(70);
                regstart = 284;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RSST[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(75);
                regstart = 308;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_FIST[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(80);
            }
            else
            {
                bgw.ReportProgress(1);
                //RATES
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COS1 * 100f), 200);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_I_TR), 204);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_U_TR), 206);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_SHTD), 210);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COCO), 332);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG__COS), 336);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RCPO * 10f), 334);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TACO), 338);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_C_ST), 340);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_E_IC), 342);
                //CONFIG
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_MAN), 418);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_CODE), 420);
                bgw.ReportProgress(10);
                //ALARMS
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ULAL), 344);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UL), 346);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_UL), 348);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_UL), 350);
                bgw.ReportProgress(20);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UHAL), 352);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_UH), 354);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_UH), 356);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_UH), 358);
                bgw.ReportProgress(25);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ILAL), 360);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IL * 10f), 362);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_IL), 364);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_IL), 366);
                bgw.ReportProgress(30);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IHAL), 368);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_IH * 10f), 370);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_IH), 372);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_IH), 374);
                bgw.ReportProgress(35);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_COAL), 376);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG__CO * 100f), 378);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_CO), 380);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_CO), 382);
                bgw.ReportProgress(40);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_HUAL), 384);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_THDU * 10f), 386);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_HU), 388);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_HU), 390);
                bgw.ReportProgress(45);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_HIAL), 392);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_THDI), 394);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_HI), 396);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_HI), 398);
                bgw.ReportProgress(50);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_OTAL), 400);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TEPA), 402);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_T_TE), 404);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_O_TE), 406);
                bgw.ReportProgress(55);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RSAL), 408);
                writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_TEPV), 410);
                //STAGES
                ushort regstart = 212;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_ST_P[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(60);
                regstart = 236;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_DITI[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(65);
                regstart = 260;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_DIPA[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(70);
                regstart = 284;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_RSST[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(75);
                regstart = 308;
                for (int i = 0; i < _device.NUM_STAGES; i++)
                {
                    writeInt32Values(Convert.ToInt32(((FCRdevice_V8)_device).REG_FIST[i]), regstart);
                    regstart += 2;
                }
                bgw.ReportProgress(80);
            }
            // The reset runs after both branches, once the whole configuration has been sent.
            bgw.ReportProgress(99);
            writeReset();
            // Holds this thread for two seconds after the reset before the method returns.
            Thread.Sleep(2000);
        }
        #region Progress Bar

        /// <summary>
        /// Sets the progress form's value and may be called from any thread. Off the UI thread it
        /// wraps itself in a delegate and calls `this.Invoke`, which runs it again on the form's
        /// thread and waits for it. On the second pass `InvokeRequired` is false, so the work
        /// happens there.
        /// </summary>
        private void SetProcProgressBar(int percent)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (frmProgressBar.InvokeRequired)
            {
                SetProcProgressBarCallback d = new SetProcProgressBarCallback(SetProcProgressBar);
                this.Invoke(d, new object[] { percent });
            }
            else
            {
                // The progress form may already have been closed by the time the marshalled call
                // runs. In that case setting the value is skipped.
                if (frmProgressBar.IsDisposed)
                    return;

                frmProgressBar.ProgressValue = percent;
            }
        }

        /// <summary>
        /// Closes the progress form from any thread, using the same self-invoking pattern as
        /// `SetProcProgressBar`. A `status` of false leaves the form open and does nothing.
        /// </summary>
        private void CloseProgressBar(bool status)
        {

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (frmProgressBar.InvokeRequired)
            {
                CloseProgressBarCallback d = new CloseProgressBarCallback(CloseProgressBar);
                this.Invoke(d, new object[] { status });
            }
            else
            {
                // The form may already be disposed, for example by an earlier close, so the method
                // returns without touching it.
                if (frmProgressBar.IsDisposed)
                    return;

                if (status)
                    frmProgressBar.Close();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Index 0 disables the SQL value list and the upload-interval panel, and index 1 enables
        /// both. Any other index, including -1 when nothing is selected, leaves them as they were.
        /// </summary>
        private void comboBoxStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    checkedListBoxSQLValues.Enabled = false;
                    panelStorageIntervalUpload.Enabled = false;
                    break;
                case 1:
                    checkedListBoxSQLValues.Enabled = true;
                    panelStorageIntervalUpload.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// The eight alarm checkbox handlers below work the same way. Each passes its alarm's
        /// member of the `REG_MODBUS_CONFIG_V6` enum, with the checkbox's new state, to
        /// `EnableAlarmGUI`. That member identifies which alarm's controls to switch.
        /// </summary>
        private void check_REG_ULAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_ULAL, check_REG_ULAL.Checked);
        }

        private void check_REG_UHAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_UHAL, check_REG_UHAL.Checked);
        }

        private void check_REG_ILAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_ILAL, check_REG_ILAL.Checked);
        }

        private void check_REG_IHAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_IHAL, check_REG_IHAL.Checked);
        }

        private void check_REG_COAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_COAL, check_REG_COAL.Checked);
        }

        private void check_REG_HUAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_HUAL, check_REG_HUAL.Checked);
        }

        private void check_REG_HIAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_HIAL, check_REG_HIAL.Checked);
        }

        private void check_REG_OTAL_CheckedChanged(object sender, EventArgs e)
        {
            EnableAlarmGUI(PMS.FCR_Enum.REG_MODBUS_CONFIG_V6.REG_OTAL, check_REG_OTAL.Checked);
        }

        /// <summary>
        /// Shows the unlock dialog. Only an OK result is checked; cancel does nothing. The entered
        /// value is cast to int, dropping any fraction. It must equal either the device's
        /// `REG_CODE` or `MASTERKEY`. A match calls the unlock routine for the device's major
        /// version and disables the unlock button, so it cannot be used again. A mismatch shows a
        /// warning and leaves the button enabled.
        /// </summary>
        private void toolStripButton_UNLOCK_Click(object sender, EventArgs e)
        {
            using (frmUnlock frm = new frmUnlock())
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // For major versions other than 5 to 8 nothing happens, even with a correct
                    // code.
                    switch (DevVersion.Major)
                    {
                        case 5:
                            if ((int)frm.numericUpDown1.Value == ((FCRdevice_V5)_device).REG_CODE || (int)frm.numericUpDown1.Value == MASTERKEY)
                            {
                                unlock_v5();
                                toolStripButton_UNLOCK.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show("Wrong code", "Unlock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                toolStripButton_UNLOCK.Enabled = true;
                            }
                            break;
                        // Versions 6 and 7 share the version 6 device type and unlock routine. For
                        // them `_device` must be an `FCRdevice_V6`, or the cast throws.
                        case 6:
                        case 7:
                            if ((int)frm.numericUpDown1.Value == ((FCRdevice_V6)_device).REG_CODE || (int)frm.numericUpDown1.Value == MASTERKEY)
                            {
                                unlock_v6();
                                toolStripButton_UNLOCK.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show("Wrong code", "Unlock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                toolStripButton_UNLOCK.Enabled = true;
                            }
                            break;
                        case 8:
                            if ((int)frm.numericUpDown1.Value == ((FCRdevice_V8)_device).REG_CODE || (int)frm.numericUpDown1.Value == MASTERKEY)
                            {
                                unlock_v8();
                                toolStripButton_UNLOCK.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show("Wrong code", "Unlock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                toolStripButton_UNLOCK.Enabled = true;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Locks the version 5 form. It disables writing, import and export and hides the code
        /// field and its link. It then disables the controls on the main, version 5 alarm, stage,
        /// harmonics and log pages.
        /// </summary>
        private void lock_v5()
        {
            toolStripButton_WRITECONFIG.Enabled = false;
            toolStripButton_EXPORTCONFIG.Enabled = false;
            toolStripButton_IMPORTCONFIG.Enabled = false;
            label51_REG_CODE.Visible = false;
            num_REG_CODE.Visible = false;
            linkLabelDisableCode.Visible = false;
            EnableTabPage(tabPage_main, false);
            EnableTabPage(tabPage_alarm_V5, false);
            EnableTabPage(tabPage_stage, false);
            EnableTabPage(tabPage_harm, false);
            EnableTabPage(tabPage_log, false);
        }

        /// <summary>
        /// Does the reverse of `lock_v5`, control for control.
        /// </summary>
        private void unlock_v5()
        {
            toolStripButton_WRITECONFIG.Enabled = true;
            toolStripButton_EXPORTCONFIG.Enabled = true;
            toolStripButton_IMPORTCONFIG.Enabled = true;
            label51_REG_CODE.Visible = true;
            num_REG_CODE.Visible = true;
            linkLabelDisableCode.Visible = true;
            EnableTabPage(tabPage_main, true);
            EnableTabPage(tabPage_alarm_V5, true);
            EnableTabPage(tabPage_stage, true);
            EnableTabPage(tabPage_harm, true);
            EnableTabPage(tabPage_log, true);
        }

        /// <summary>
        /// Locks the form the same way as `lock_v5`, but uses the version 6 alarm page.
        /// </summary>
        private void lock_v6()
        {
            toolStripButton_WRITECONFIG.Enabled = false;
            toolStripButton_EXPORTCONFIG.Enabled = false;
            toolStripButton_IMPORTCONFIG.Enabled = false;
            label51_REG_CODE.Visible = false;
            num_REG_CODE.Visible = false;
            linkLabelDisableCode.Visible = false;
            EnableTabPage(tabPage_main, false);
            EnableTabPage(tabPage_alarm_V6, false);
            EnableTabPage(tabPage_stage, false);
            EnableTabPage(tabPage_harm, false);
            EnableTabPage(tabPage_log, false);
        }

        /// <summary>
        /// Reverses `lock_v6`, then disables `num_REG_CODE` as the last step. The code field ends
        /// up shown but not editable. If the field is among the controls of an enabled page, this
        /// line runs after that page is enabled, so the field still ends disabled.
        /// </summary>
        private void unlock_v6()
        {
            toolStripButton_WRITECONFIG.Enabled = true;
            toolStripButton_EXPORTCONFIG.Enabled = true;
            toolStripButton_IMPORTCONFIG.Enabled = true;
            label51_REG_CODE.Visible = true;
            num_REG_CODE.Visible = true;
            linkLabelDisableCode.Visible = true;
            EnableTabPage(tabPage_main, true);
            EnableTabPage(tabPage_alarm_V6, true);
            EnableTabPage(tabPage_stage, true);
            EnableTabPage(tabPage_harm, true);
            EnableTabPage(tabPage_log, true);
            num_REG_CODE.Enabled = false;
        }

        /// <summary>
        /// Version 8 locks only the main and stage pages, besides the toolbar buttons and code
        /// controls. It has no alarm, harmonics or log page here.
        /// </summary>
        private void lock_v8()
        {
            toolStripButton_WRITECONFIG.Enabled = false;
            toolStripButton_EXPORTCONFIG.Enabled = false;
            toolStripButton_IMPORTCONFIG.Enabled = false;
            label51_REG_CODE.Visible = false;
            num_REG_CODE.Visible = false;
            linkLabelDisableCode.Visible = false;
            EnableTabPage(tabPage_main, false);
            EnableTabPage(tabPage_stage, false);
        }

        /// <summary>
        /// Reverses `lock_v8`. Unlike `unlock_v6`, it leaves the code field editable.
        /// </summary>
        private void unlock_v8()
        {
            toolStripButton_WRITECONFIG.Enabled = true;
            toolStripButton_EXPORTCONFIG.Enabled = true;
            toolStripButton_IMPORTCONFIG.Enabled = true;
            label51_REG_CODE.Visible = true;
            num_REG_CODE.Visible = true;
            linkLabelDisableCode.Visible = true;
            EnableTabPage(tabPage_main, true);
            EnableTabPage(tabPage_stage, true);
        }

        /// <summary>
        /// Only direct children of the page are switched; the page itself stays enabled, so its tab
        /// can still be selected. In Windows Forms a disabled container also shows its nested
        /// controls as disabled, so children inside panels follow their parent.
        /// </summary>
        private void EnableTabPage(TabPage tab, bool enable)
        {
            foreach (Control control in tab.Controls)
            {
                control.Enabled = enable;
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends a reset on its own, without the progress reports or the two-second wait of the
        /// full write.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            writeReset();
        }

        /// <summary>
        /// Sets the code field to zero. `NumericUpDown.Value` throws `ArgumentOutOfRangeException`
        /// if zero is outside the control's Minimum and Maximum.
        /// </summary>
        private void linkLabelDisableCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            num_REG_CODE.Value = (decimal)(0);
        }

        /// <summary>
        /// Passes resizing to the base class's handler so its layout logic runs for this form.
        /// </summary>
        private void FormConfigure_Resize(object sender, EventArgs e)
        {
            ClassDeviceConfig_Resize(sender, e);
        }

        /// <summary>
        /// Passes the checkbox's new state to `ApplyEIC`, which switches all twelve stage controls.
        /// </summary>
        private void check_REG_E_IC_CheckedChanged(object sender, EventArgs e)
        {
            ApplyEIC(check_REG_E_IC.Checked);
        }

        /// <summary>
        /// Sets `CanHaveInductive` to `value` on each of the twelve stage controls. Both branches
        /// give the same result as assigning `value` directly.
        /// </summary>
        private void ApplyEIC(bool value)
        {
            if (value == false)
            {
                stage1.CanHaveInductive = false;
                stage2.CanHaveInductive = false;
                stage3.CanHaveInductive = false;
                stage4.CanHaveInductive = false;
                stage5.CanHaveInductive = false;
                stage6.CanHaveInductive = false;
                stage7.CanHaveInductive = false;
                stage8.CanHaveInductive = false;
                stage9.CanHaveInductive = false;
                stage10.CanHaveInductive = false;
                stage11.CanHaveInductive = false;
                stage12.CanHaveInductive = false;
            }
            else
            {
                stage1.CanHaveInductive = true;
                stage2.CanHaveInductive = true;
                stage3.CanHaveInductive = true;
                stage4.CanHaveInductive = true;
                stage5.CanHaveInductive = true;
                stage6.CanHaveInductive = true;
                stage7.CanHaveInductive = true;
                stage8.CanHaveInductive = true;
                stage9.CanHaveInductive = true;
                stage10.CanHaveInductive = true;
                stage11.CanHaveInductive = true;
                stage12.CanHaveInductive = true;
            }
        }

        /// <summary>
        /// Item 0 and item 5 of the list are linked. Checking item 0 also checks item 5, and
        /// unchecking item 5 also unchecks item 0. Any other change affects only the item changed.
        /// </summary>
        private void checkedListBoxSQLValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox chk = (CheckedListBox)sender;
            // `SetItemCheckState` raises `ItemCheck` again. The handler is detached while the
            // changed item is set, so it does not call itself without end. The item already holds
            // its new state before the linked item is handled.
            chk.ItemCheck -= new ItemCheckEventHandler(checkedListBoxSQLValues_ItemCheck);
            chk.SetItemCheckState(e.Index, e.NewValue);
            chk.ItemCheck += new ItemCheckEventHandler(checkedListBoxSQLValues_ItemCheck);

            // The linked update runs with the handler attached, so it re-enters once and stops
            // there. Checking 0 sets 5 to checked, and the nested call for index 5 with Checked
            // matches no branch. Unchecking 5 sets 0 to unchecked, and the nested call for index 0
            // with Unchecked also matches none.
            if (e.Index == 0 && e.NewValue == CheckState.Checked)
            {
                chk.SetItemCheckState(5, e.NewValue);
            }
            else if (e.Index == 5 && e.NewValue == CheckState.Unchecked)
            {
                chk.SetItemCheckState(0, e.NewValue);

            }
        }

        /// <summary>
        /// Frees the designer's component container only when called with `disposing` true. The
        /// base class's Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
