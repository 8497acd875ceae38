/*
 * Handles the configuration form's UI events. The unlock button shows a code dialog; for a
 * major-version-10 device, a matching code enables the write, export and import buttons, the code
 * field and the controls on five tab pages. Alarm checkboxes pass their register and state to
 * EnableAlarmGui. The E_IC checkbox sets whether the twelve stage controls can be inductive. Items
 * 0 and 5 of the SQL values list are kept linked.
 */
using System;
using System.Windows.Forms;

namespace GCR
{
	public partial class FormConfigure: PMS.ClassDeviceConfig
	{
		void UnlockV10()
		{
			// Opens the toolbar actions that a locked form withholds.
			toolStripButton_WRITECONFIG.Enabled = true;
			toolStripButton_EXPORTCONFIG.Enabled = true;
			toolStripButton_IMPORTCONFIG.Enabled = true;
			
			label51_REG_CODE.Visible = true;
			num_REG_CODE.Visible = true;
			linkLabelDisableCode.Visible = true;
			
			EnableTabPage(tabPage_main, true);
			EnableTabPage(tabPage_alarm_V10, true);
			EnableTabPage(tabPage_stage, true);
			EnableTabPage(tabPage_harm, true);
			EnableTabPage(tabPage_log, true);
			
			// The code field is shown but left disabled, so it is visible without being editable.
			num_REG_CODE.Enabled = false;
		}
		/// <summary>
		/// Sets Enabled only on the tab's direct child controls; nested controls follow their
		/// parent's Enabled state in WinForms.
		/// </summary>
		static void EnableTabPage(TabPage tab, bool enable)
		{
			foreach (System.Windows.Forms.Control ctrl in tab.Controls)
				ctrl.Enabled = enable;
		}
		
		void ToolStripButtonUnlockClick(object sender, EventArgs e)
		{
			using (PMS.frmUnlock unlock = new PMS.frmUnlock())
			{
				// A cancelled dialog leaves the lock state and button unchanged.
				if (unlock.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
				// Only major version 10 has an unlock path; any other version does nothing once
				// the dialog closes.
				switch (base.DevVersion.Major)
				{
					case 10:
						// Any one of three values unlocks: the device's own REG_CODE, MASTERKEY or
						// DifferentZero.
						if (((int)unlock.numericUpDown1.Value == ((GCRdevice_V10)_device).REG_CODE) || ((int)unlock.numericUpDown1.Value == MASTERKEY) || ((int)unlock.numericUpDown1.Value == DifferentZero))
						{
							UnlockV10();
							// Disabled once unlocked, since there is nothing left to unlock.
							toolStripButton_UNLOCK.Enabled = false;
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("Wrong code","Unlock",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							toolStripButton_UNLOCK.Enabled = true;
						}
						break;
					default :
						break;
				}
			}
		}
		void check_REG_ULAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_ULAL, check_REG_ULAL.Checked);
		}
		void check_REG_UHAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_UHAL, check_REG_UHAL.Checked);
		}
		void check_REG_ILAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_ILAL, check_REG_ILAL.Checked);
		}
		void check_REG_IHAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_IHAL, check_REG_IHAL.Checked);
		}
		void check_REG_COAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_COAL, check_REG_COAL.Checked);
		}
		void check_REG_HUAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_HUAL, check_REG_HUAL.Checked);
		}
		void check_REG_HIAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_HIAL, check_REG_HIAL.Checked);
		}
		void check_REG_OTAL_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAlarmGui(PMS.GCREnum.MODBUS_V10.REG_OTAL, check_REG_OTAL.Checked);
		}
		void FormConfigure_Resize(object sender, EventArgs e)
		{
			this.ClassDeviceConfig_Resize(sender, e);
		}
		void check_REG_E_IC_CheckedChanged(object sender, EventArgs e)
		{
			this.ApplyEIC(check_REG_E_IC.Checked);
		}
		void ApplyEIC(bool value)
		{
			this.stage1.CanHaveInductive = value;
			this.stage2.CanHaveInductive = value;
			this.stage3.CanHaveInductive = value;
			this.stage4.CanHaveInductive = value;
			this.stage5.CanHaveInductive = value;
			this.stage6.CanHaveInductive = value;
			this.stage7.CanHaveInductive = value;
			this.stage8.CanHaveInductive = value;
			this.stage9.CanHaveInductive = value;
			this.stage10.CanHaveInductive = value;
			this.stage11.CanHaveInductive = value;
			this.stage12.CanHaveInductive = value;
		}
		void checkedListBoxSQLValues_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			CheckedListBox l = (CheckedListBox)sender;
			// The handler is detached so that setting this item's own state does not re-enter it.
			l.ItemCheck -= checkedListBoxSQLValues_ItemCheck; // disable Item_Check
			l.SetItemCheckState(e.Index, e.NewValue);
			l.ItemCheck += checkedListBoxSQLValues_ItemCheck; // enable Item_check
			// Checking item 0 also checks item 5, and unchecking item 5 also unchecks item 0. The
			// linked call re-enters this handler, but it matches neither case, so the chain stops
			// there.
			if  (e.Index == 0 && e.NewValue == CheckState.Checked)
			{
				l.SetItemCheckState(5,e.NewValue);
			}
			else if (e.Index == 5 && e.NewValue == CheckState.Unchecked)
			{
				l.SetItemCheckState(0,e.NewValue);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components may be null if the designer created no components.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
