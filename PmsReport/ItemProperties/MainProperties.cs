/*
 * Keeps one report item's bounds, border pen, background brush, image and device list in fields
 * that WinForms controls mirror. SetProperties pushes an item's values into the fields and
 * controls while a flag mutes events. After that, each control handler rewrites its field and
 * raises the matching event for the owner. Bounds pass through four spinners whose handlers
 * rebuild the rectangle field; the border pen is changed in place, while the background brush is
 * replaced. Adding data opens a device dialog fed by the references from
 * PrepareDataForDataSelection and by Res, then labels the chosen device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using cs_torviTo;
using cs_torviTo.Reporter.ItemProperties;
using PMS;

namespace PmsReport.ItemProperties
{
	/// <summary>
	/// Side panel that edits one report item's bounds, border, background and data list, and raises
	/// an event per change so the owner can apply it to the item.
	/// </summary>
	public class MainProperties : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Written only through BoundsProperty or directly by ChangeLocation and ChangeSize, so it
		/// tracks the four spinners.
		/// </summary>
		private System.Drawing.Rectangle _boundsProperty;
		/// <summary>
		/// The default until SetProperties assigns the item's pen; the thickness and colour
		/// handlers change whichever pen this holds.
		/// </summary>
		private System.Drawing.Pen _borderPenProperty = new Pen(Color.Black, 1);
		/// <summary>
		/// Replaced, never changed in place, by the background colour click; SetProperties sets it
		/// to the item's brush.
		/// </summary>
		public System.Drawing.Brush BackgroundBrushProperty = new SolidBrush(Color.Yellow);
		/// <summary>
		/// While true, handlers still update fields and controls but raise no events, so loading an
		/// item into the panel is not reported back as user edits.
		/// </summary>
		bool _isInicialization;

		/// <summary>
		/// Stored by PrepareDataForDataSelection and passed unchanged to the dialog's ReloadDevice
		/// in buttonAdd_Click.
		/// </summary>
		PMSdsServer.DataTableDevicesDataTable _devices;
		List<PMSdsServer.DataTableDevicesDataTable> _tables;
		PmsDsHistory.DevicesDataTable _historyDevices;
		List<DeviceProfiles> _allProfiles;
		AutomaticFoldersIntervals _interval;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBoxMain;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.NumericUpDown numericUpDownY;
		private System.Windows.Forms.NumericUpDown numericUpDownX;
		private System.Windows.Forms.NumericUpDown numericUpDownWidth;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.NumericUpDown numericUpDownHeight;
		private System.Windows.Forms.GroupBox groupBoxLocation;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBoxHasBorder;
		private System.Windows.Forms.GroupBox groupBoxBorder;
		private System.Windows.Forms.Panel panelBorderProperties;
		private System.Windows.Forms.Label labelBorderColor;
		private System.Windows.Forms.Panel panelBorderColor;
		private System.Windows.Forms.NumericUpDown numericUpDownBorderThickness;
		private System.Windows.Forms.Label labelBorderThickness;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.GroupBox groupBoxBackground;
		private System.Windows.Forms.CheckBox checkBoxHasBackgroundColor;
		private System.Windows.Forms.Label labelBackgroundColor;
		private System.Windows.Forms.Panel panelBackgroundColor;
		private System.Windows.Forms.PictureBox pictureBoxBackgroundImage;
		private System.Windows.Forms.Label labelBackgroundImage;
		private System.Windows.Forms.CheckBox checkBoxHasBackgroundImage;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBoxData;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.ListBox listBoxData;
		private System.Windows.Forms.Button buttonRemove;

		public MainProperties()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads an item into the panel; afterwards the fields hold the item's pen, brush and image
		/// references, not copies made here.
		/// </summary>
		public void SetProperties(LightCustomReports.Objects.BaseObject item)
		{
			// Every assignment below sets a control value, which fires its change handler; this
			// flag must be set first and cleared last.
			_isInicialization = true;

			// Throws if a value is outside the spinner ranges: X and Y -100000..100000, width and
			// height 0..100000.
			BoundsProperty = item.Bounds;
			// Also set by the check box handler whenever the next line changes the box, with the
			// same value.
			HasBorderProperty = item.HasBorder;
			// The designer starts every check box checked, so only a false value fires the handler
			// that disables the matching controls.
			checkBoxHasBorder.Checked = item.HasBorder;
			// Because the setter stores the item's own pen, the thickness handler that fires here
			// writes the truncated spinner value back into it: a width of 2.5 becomes 2 on the
			// item, when the spinner value changes.
			BorderPenProperty = item.BorderPen;
			// Overwrites the colour set by the pen setter with one taken from the pen's brush.
			panelBorderColor.BackColor = new System.Drawing.Pen(item.BorderPen.Brush).Color;
			// The field and the picture box share the item's image reference.
			BackgroundImageProperty = item.BackgroundImage;
			pictureBoxBackgroundImage.Image = item.BackgroundImage;
			// Must follow the image assignment, since it reads the field just set.
			checkBoxHasBackgroundImage.Checked = BackgroundImageProperty != null;
			HasBackgroundColorProperty = item.HasBackgroundColor;
			checkBoxHasBackgroundColor.Checked = item.HasBackgroundColor;
			// Kept by reference, so the owner's brush object is what a later colour event
			// replaces.
			BackgroundBrushProperty = item.BackgroundBrush;
			panelBackgroundColor.BackColor = new System.Drawing.Pen(item.BackgroundBrush).Color;

			// Replaces any entries from a previously loaded item; Add numbers new entries from the
			// count left here.
			this.listBoxData.Items.Clear();
			for (int i = 0; i < item.Data.Count; i++)
			{
				listBoxData.Items.Add(item.Data[i]);
			}

			// If a step above throws, this is not reached and the panel keeps muting events until
			// a later call gets this far.
			_isInicialization = false;
		}

		/// <summary>
		/// Only keeps the references for the Add dialog; call this before Add is used, or the
		/// dialog receives nulls.
		/// </summary>
		public void PrepareDataForDataSelection(PMSdsServer.DataTableDevicesDataTable devices, List<PMSdsServer.DataTableDevicesDataTable> tables, PmsDsHistory.DevicesDataTable historyDevices, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
		{
			// Only the references are kept, so later changes to these tables are seen by the
			// dialog.
			_devices = devices;
			_tables = tables;
			_historyDevices = historyDevices;
			_allProfiles = allProfiles;
			_interval = interval;
		}

		/// <summary>
		/// Each event carries the new value and is raised only when subscribed and not loading;
		/// bounds events come from both location and size edits.
		/// </summary>
		public event BoundsChangedHandler OnBoundsPropertyChanged;
		public event HasBorderChangedHandler OnHasBorderPropertyChanged;
		public event BorderPenChangedHandler OnBorderPenPropertyChanged;
		public event BackgroundImageChangedHandler OnBackgroundImagePropertyChanged;
		public event HasBackgroundColorChangedHandler OnHasBackgroundColorPropertyChanged;
		public event BackgroundBrushChangedHandler OnBackgroundBrushPropertyChanged;
		public event DataChangedHandler OnDataPropertyChanged;

		/// <summary>
		/// The getter returns a copy of the struct, so changing its members does not change the
		/// panel.
		/// </summary>
		public System.Drawing.Rectangle BoundsProperty
		{
			get
			{
				return _boundsProperty;
			}
			set
			{
				// Outside loading, the owner gets one event per spinner that changes, and the
				// early ones mix old and new parts: moving from (0,0) to (10,20) first reports
				// Location (10,0).
				_boundsProperty = value;
				// Each spinner fires ChangeLocation or ChangeSize, which rebuilds the field from
				// the spinners; after all four it equals value again.
				this.numericUpDownX.Value = value.Location.X;
				this.numericUpDownY.Value = value.Location.Y;
				this.numericUpDownWidth.Value = value.Width;
				this.numericUpDownHeight.Value = value.Height;
			}
		}

		/// <summary>
		/// Writing this field directly updates neither the check box nor the owner.
		/// </summary>
		public bool HasBorderProperty;

		public System.Drawing.Pen BorderPenProperty
		{
			get
			{
				return _borderPenProperty;
			}
			set
			{
				_borderPenProperty = value;
				// SetProperties overwrites this colour right after, using the pen's brush.
				this.panelBorderColor.BackColor = value.Color;
				// Truncated to a whole number: a width of 2.5 shows as 2.
				this.numericUpDownBorderThickness.Value = (int)value.Width;
			}
		}

		/// <summary>
		/// Plain fields: assigning them changes no control and raises no event.
		/// </summary>
		public Image BackgroundImageProperty;
		public bool HasBackgroundColorProperty;

		/// <summary>
		/// Passed to the device dialog and used by Add for label lookups, so it must be set before
		/// Add is used.
		/// </summary>
		public System.Resources.ResourceManager Res;



		private void checkBoxHasBorder_CheckedChanged(object sender, EventArgs e)
		{
			HasBorderProperty = checkBoxHasBorder.Checked;
			// Disables the colour panel and thickness spinner together, so neither can be edited
			// while there is no border.
			panelBorderProperties.Enabled = checkBoxHasBorder.Checked;
			if (OnHasBorderPropertyChanged != null && !_isInicialization)
			{
				OnHasBorderPropertyChanged(HasBorderProperty);
			}
		}

		private void numericUpDownX_ValueChanged(object sender, EventArgs e)
		{
			ChangeLocation();
		}

		private void numericUpDownY_ValueChanged(object sender, EventArgs e)
		{
			ChangeLocation();
		}

		/// <summary>
		/// Keeps the current size; only the location comes from the spinners.
		/// </summary>
		private void ChangeLocation()
		{
			// Assigning through the field changes the stored struct; through the property it would
			// change only a copy.
			_boundsProperty.Location = new Point((int)numericUpDownX.Value, (int)numericUpDownY.Value);
			if (OnBoundsPropertyChanged != null && !_isInicialization)
			{
				OnBoundsPropertyChanged(_boundsProperty);
			}
		}

		private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
		{
			ChangeSize();
		}

		private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
		{
			ChangeSize();
		}

		/// <summary>
		/// Keeps the current location; only the size comes from the spinners.
		/// </summary>
		private void ChangeSize()
		{
			_boundsProperty.Size = new Size((int)numericUpDownWidth.Value, (int)numericUpDownHeight.Value);
			if (OnBoundsPropertyChanged != null && !_isInicialization)
			{
				OnBoundsPropertyChanged(_boundsProperty);
			}
		}

		private void panelBorderColor_Click(object sender, EventArgs e)
		{
			// The dialog opens on the shown colour; Cancel leaves the panel, pen and owner
			// untouched.
			colorDialog1.Color = panelBorderColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				panelBorderColor.BackColor = colorDialog1.Color;
				// Changes the pen object in place, which is the item's own pen after
				// SetProperties.
				BorderPenProperty.Brush = new SolidBrush(colorDialog1.Color);
				if (OnBorderPenPropertyChanged != null && !_isInicialization)
				{
					OnBorderPenPropertyChanged(BorderPenProperty);
				}
			}
		}

		private void numericUpDownBorderThickness_ValueChanged(object sender, EventArgs e)
		{
			// Runs during loading too; only the event is suppressed.
			BorderPenProperty.Width = (float)numericUpDownBorderThickness.Value;
			if (OnBorderPenPropertyChanged != null && !_isInicialization)
			{
				OnBorderPenPropertyChanged(BorderPenProperty);
			}
		}

		/// <summary>
		/// Enables or disables the colour controls, then stores the flag, so the event sees the new
		/// value.
		/// </summary>
		private void checkBoxHasBackgroundColor_CheckedChanged(object sender, EventArgs e)
		{
			labelBackgroundColor.Enabled = checkBoxHasBackgroundColor.Checked;
			panelBackgroundColor.Enabled = checkBoxHasBackgroundColor.Checked;
			HasBackgroundColorProperty = checkBoxHasBackgroundColor.Checked;
			if (OnHasBackgroundColorPropertyChanged != null && !_isInicialization)
			{
				OnHasBackgroundColorPropertyChanged(HasBackgroundColorProperty);
			}
		}

		private void panelBackgroundColor_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = panelBackgroundColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				panelBackgroundColor.BackColor = colorDialog1.Color;
				// Replaces the brush instead of changing it, so the item keeps its old brush until
				// the event is handled.
				BackgroundBrushProperty = new SolidBrush(colorDialog1.Color);
				if (OnBackgroundBrushPropertyChanged != null && !_isInicialization)
				{
					OnBackgroundBrushPropertyChanged(BackgroundBrushProperty);
				}
			}
		}

		/// <summary>
		/// Checking the box only enables the image controls; an image arrives only through a
		/// picture box click, and checking raises no event.
		/// </summary>
		private void checkBoxHasBackgroundImage_CheckedChanged(object sender, EventArgs e)
		{
			labelBackgroundImage.Enabled = checkBoxHasBackgroundImage.Checked;
			pictureBoxBackgroundImage.Enabled = checkBoxHasBackgroundImage.Checked;
			if (!checkBoxHasBackgroundImage.Checked)
			{
				pictureBoxBackgroundImage.Image = null;
				BackgroundImageProperty = null;
				if (OnBackgroundImagePropertyChanged != null && !_isInicialization)
				{
					OnBackgroundImagePropertyChanged(BackgroundImageProperty);
				}
			}
		}

		/// <summary>
		/// Reachable only while the image box is checked, since a disabled picture box gets no
		/// clicks.
		/// </summary>
		private void pictureBoxBackgroundImage_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The stream stays open; a Bitmap built from a stream needs it for the image's
					// lifetime.
					pictureBoxBackgroundImage.Image = new Bitmap(openFileDialog1.OpenFile());
					BackgroundImageProperty = pictureBoxBackgroundImage.Image;
					if (OnBackgroundImagePropertyChanged != null && !_isInicialization)
					{
						OnBackgroundImagePropertyChanged(BackgroundImageProperty);
					}
				}
				catch
				{
					// Also catches exceptions from the owner's handler, which then show this
					// message while the new image stays set.
					System.Windows.Forms.MessageBox.Show("File cannot be opened.");
				}
			}
		}

		public void I18N()
		{
		}

		/// <summary>
		/// Opens the device dialog, builds a ReportMark label for the chosen device, appends it and
		/// reports the list; Cancel changes nothing.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// The dialog gets the same resource manager used for the labels below.
			IdentifyDeviceSelection ucIdentify = new IdentifyDeviceSelection { Res = this.Res };
			ucIdentify.ReloadDevice(_devices, _tables, _historyDevices, _allProfiles, _interval);
			if (ucIdentify.ShowDialog() == DialogResult.OK)
			{
				IdentifyDevice id = ucIdentify.SelectedDevice;

				#region create ReportMark property
				// Sql is a comma list of value names; each resource key is the device type plus
				// the trimmed name, so "a, b" looks up DeviceType+"a" and DeviceType+"b".
				if (cs_torviTo.Common.DeviceTypeIsNotG2(id.DeviceType))
				{
					string[] sqlSplit = id.Sql.Split(',');
					List<string> parameters = new List<string>(sqlSplit.Length);
					foreach (string s in sqlSplit)
					{
						parameters.Add(Res.GetString(id.DeviceType + s.Trim()));
					}
					// Numbered from the count before adding, so the first entry is D1.
					id.ReportMark = "D" + (listBoxData.Items.Count + 1) + ": " + id + " - " + string.Join(", ", parameters);
				}
				else
				{
					// PLA34 and any type not listed leave this empty, so the mark ends in " - ",
					// as in "D3: ... - ".
					List<string> parameters = new List<string>(id.Values.Count);
					foreach(StructValues sv in id.Values)
					{
						switch (id.DeviceType)
						{
							// Adds no label; device types not listed here add none either.
							case TYPE_DEVICE.PLA34:
								break;
							case TYPE_DEVICE.PLA44:
							case TYPE_DEVICE.PLA404:
								// RootNode is used as a row index into the measured values table,
								// and the row's Name is the resource key.
								string name = MeasuredValues.MeasuredValues44Table.Rows[sv.RootNode]["Name"].ToString();
								string param = Res.GetString(name);
								// A negative SubNode adds no phase suffix.
								if (sv.SubNode > -1)
								{
									// The cast needs an int stored in CountL. Line-to-line values
									// on three phases get pairs (SubNode 1 gives " L2-L3"), others
									// the phase number (SubNode 0 gives " L1"); other counts add
									// no suffix.
									switch ((int)MeasuredValues.MeasuredValues44Table.Rows[sv.RootNode]["CountL"])
									{
										case 3:
											if (name.EndsWith("LL"))
											{
												switch (sv.SubNode)
												{
													case 0:	param += " L1-L2"; break;
													case 1:	param += " L2-L3"; break;
													case 2:	param += " L3-L1"; break;
												}
											}
											else
											{
												param += " L" + (sv.SubNode + 1);
											}
											break;
										// Four-phase values always take the phase number: SubNode
										// 3 gives " L4".
										case 4:
											param += " L" + (sv.SubNode + 1);
											break;
									}
								}
								parameters.Add(param);
								break;
						}
					}
					// Same numbering as the other branch: with two entries listed, the new one
					// becomes D3.
					id.ReportMark = "D" + (listBoxData.Items.Count + 1) + ": " + id + " - " + string.Join(", ", parameters);
				}
				#endregion

				// Added after ReportMark is set, so the stored device already carries its label.
				listBoxData.Items.Add(id);

				if (OnDataPropertyChanged != null && !_isInicialization)
				{
					// Sends the whole list, not only the new entry; every list item must be an
					// IdentifyDevice or the cast throws.
					List<IdentifyDevice> ids = new List<IdentifyDevice>();
					for (int i = 0; i < listBoxData.Items.Count; i++)
					{
						ids.Add((IdentifyDevice)listBoxData.Items[i]);
					}
					OnDataPropertyChanged(ids);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Event handlers are attached after each control's starting value, so the initial Checked
		/// = true assignments fire no handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxMain = new System.Windows.Forms.GroupBox();
			this.groupBoxData = new System.Windows.Forms.GroupBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.groupBoxBackground = new System.Windows.Forms.GroupBox();
			this.checkBoxHasBackgroundImage = new System.Windows.Forms.CheckBox();
			this.pictureBoxBackgroundImage = new System.Windows.Forms.PictureBox();
			this.labelBackgroundImage = new System.Windows.Forms.Label();
			this.labelBackgroundColor = new System.Windows.Forms.Label();
			this.panelBackgroundColor = new System.Windows.Forms.Panel();
			this.checkBoxHasBackgroundColor = new System.Windows.Forms.CheckBox();
			this.groupBoxBorder = new System.Windows.Forms.GroupBox();
			this.panelBorderProperties = new System.Windows.Forms.Panel();
			this.numericUpDownBorderThickness = new System.Windows.Forms.NumericUpDown();
			this.labelBorderThickness = new System.Windows.Forms.Label();
			this.labelBorderColor = new System.Windows.Forms.Label();
			this.panelBorderColor = new System.Windows.Forms.Panel();
			this.checkBoxHasBorder = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.labelWidth = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.groupBoxLocation = new System.Windows.Forms.GroupBox();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.labelX = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxMain.SuspendLayout();
			this.groupBoxData.SuspendLayout();
			this.groupBoxBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackgroundImage)).BeginInit();
			this.groupBoxBorder.SuspendLayout();
			this.panelBorderProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorderThickness)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
			this.groupBoxLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxMain
			// 
			this.groupBoxMain.Controls.Add(this.groupBoxData);
			this.groupBoxMain.Controls.Add(this.groupBoxBackground);
			this.groupBoxMain.Controls.Add(this.groupBoxBorder);
			this.groupBoxMain.Controls.Add(this.groupBox2);
			this.groupBoxMain.Controls.Add(this.groupBoxLocation);
			this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMain.Name = "groupBoxMain";
			this.groupBoxMain.Size = new System.Drawing.Size(319, 659);
			this.groupBoxMain.TabIndex = 0;
			this.groupBoxMain.TabStop = false;
			this.groupBoxMain.Text = "Main";
			// 
			// groupBoxData
			// 
			this.groupBoxData.Controls.Add(this.buttonRemove);
			this.groupBoxData.Controls.Add(this.buttonAdd);
			this.groupBoxData.Controls.Add(this.listBoxData);
			this.groupBoxData.Location = new System.Drawing.Point(7, 484);
			this.groupBoxData.Name = "groupBoxData";
			this.groupBoxData.Size = new System.Drawing.Size(303, 169);
			this.groupBoxData.TabIndex = 15;
			this.groupBoxData.TabStop = false;
			this.groupBoxData.Text = "Data";
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(222, 50);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(222, 20);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listBoxData
			// 
			this.listBoxData.FormattingEnabled = true;
			this.listBoxData.HorizontalScrollbar = true;
			this.listBoxData.Location = new System.Drawing.Point(6, 20);
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.Size = new System.Drawing.Size(210, 134);
			this.listBoxData.TabIndex = 0;
			// 
			// groupBoxBackground
			// 
			this.groupBoxBackground.Controls.Add(this.checkBoxHasBackgroundImage);
			this.groupBoxBackground.Controls.Add(this.pictureBoxBackgroundImage);
			this.groupBoxBackground.Controls.Add(this.labelBackgroundImage);
			this.groupBoxBackground.Controls.Add(this.labelBackgroundColor);
			this.groupBoxBackground.Controls.Add(this.panelBackgroundColor);
			this.groupBoxBackground.Controls.Add(this.checkBoxHasBackgroundColor);
			this.groupBoxBackground.Location = new System.Drawing.Point(6, 200);
			this.groupBoxBackground.Name = "groupBoxBackground";
			this.groupBoxBackground.Size = new System.Drawing.Size(304, 277);
			this.groupBoxBackground.TabIndex = 14;
			this.groupBoxBackground.TabStop = false;
			this.groupBoxBackground.Text = "Background";
			// 
			// checkBoxHasBackgroundImage
			// 
			this.checkBoxHasBackgroundImage.AutoSize = true;
			this.checkBoxHasBackgroundImage.Checked = true;
			this.checkBoxHasBackgroundImage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHasBackgroundImage.Location = new System.Drawing.Point(7, 69);
			this.checkBoxHasBackgroundImage.Name = "checkBoxHasBackgroundImage";
			this.checkBoxHasBackgroundImage.Size = new System.Drawing.Size(136, 17);
			this.checkBoxHasBackgroundImage.TabIndex = 10;
			this.checkBoxHasBackgroundImage.Text = "Has background image";
			this.checkBoxHasBackgroundImage.UseVisualStyleBackColor = true;
			this.checkBoxHasBackgroundImage.CheckedChanged += new System.EventHandler(this.checkBoxHasBackgroundImage_CheckedChanged);
			// 
			// pictureBoxBackgroundImage
			// 
			this.pictureBoxBackgroundImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxBackgroundImage.Location = new System.Drawing.Point(7, 106);
			this.pictureBoxBackgroundImage.Name = "pictureBoxBackgroundImage";
			this.pictureBoxBackgroundImage.Size = new System.Drawing.Size(291, 164);
			this.pictureBoxBackgroundImage.TabIndex = 9;
			this.pictureBoxBackgroundImage.TabStop = false;
			this.pictureBoxBackgroundImage.Click += new System.EventHandler(this.pictureBoxBackgroundImage_Click);
			// 
			// labelBackgroundImage
			// 
			this.labelBackgroundImage.AutoSize = true;
			this.labelBackgroundImage.Location = new System.Drawing.Point(4, 89);
			this.labelBackgroundImage.Name = "labelBackgroundImage";
			this.labelBackgroundImage.Size = new System.Drawing.Size(99, 13);
			this.labelBackgroundImage.TabIndex = 8;
			this.labelBackgroundImage.Text = "Background image:";
			// 
			// labelBackgroundColor
			// 
			this.labelBackgroundColor.AutoSize = true;
			this.labelBackgroundColor.Location = new System.Drawing.Point(6, 45);
			this.labelBackgroundColor.Name = "labelBackgroundColor";
			this.labelBackgroundColor.Size = new System.Drawing.Size(34, 13);
			this.labelBackgroundColor.TabIndex = 7;
			this.labelBackgroundColor.Text = "Color:";
			// 
			// panelBackgroundColor
			// 
			this.panelBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBackgroundColor.Location = new System.Drawing.Point(91, 43);
			this.panelBackgroundColor.Name = "panelBackgroundColor";
			this.panelBackgroundColor.Size = new System.Drawing.Size(93, 20);
			this.panelBackgroundColor.TabIndex = 6;
			this.panelBackgroundColor.Click += new System.EventHandler(this.panelBackgroundColor_Click);
			// 
			// checkBoxHasBackgroundColor
			// 
			this.checkBoxHasBackgroundColor.AutoSize = true;
			this.checkBoxHasBackgroundColor.Checked = true;
			this.checkBoxHasBackgroundColor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHasBackgroundColor.Location = new System.Drawing.Point(7, 20);
			this.checkBoxHasBackgroundColor.Name = "checkBoxHasBackgroundColor";
			this.checkBoxHasBackgroundColor.Size = new System.Drawing.Size(131, 17);
			this.checkBoxHasBackgroundColor.TabIndex = 0;
			this.checkBoxHasBackgroundColor.Text = "Has background color";
			this.checkBoxHasBackgroundColor.UseVisualStyleBackColor = true;
			this.checkBoxHasBackgroundColor.CheckedChanged += new System.EventHandler(this.checkBoxHasBackgroundColor_CheckedChanged);
			// 
			// groupBoxBorder
			// 
			this.groupBoxBorder.Controls.Add(this.panelBorderProperties);
			this.groupBoxBorder.Controls.Add(this.checkBoxHasBorder);
			this.groupBoxBorder.Location = new System.Drawing.Point(6, 99);
			this.groupBoxBorder.Name = "groupBoxBorder";
			this.groupBoxBorder.Size = new System.Drawing.Size(192, 95);
			this.groupBoxBorder.TabIndex = 13;
			this.groupBoxBorder.TabStop = false;
			this.groupBoxBorder.Text = "Border";
			// 
			// panelBorderProperties
			// 
			this.panelBorderProperties.Controls.Add(this.numericUpDownBorderThickness);
			this.panelBorderProperties.Controls.Add(this.labelBorderThickness);
			this.panelBorderProperties.Controls.Add(this.labelBorderColor);
			this.panelBorderProperties.Controls.Add(this.panelBorderColor);
			this.panelBorderProperties.Location = new System.Drawing.Point(0, 36);
			this.panelBorderProperties.Name = "panelBorderProperties";
			this.panelBorderProperties.Size = new System.Drawing.Size(187, 51);
			this.panelBorderProperties.TabIndex = 13;
			// 
			// numericUpDownBorderThickness
			// 
			this.numericUpDownBorderThickness.Location = new System.Drawing.Point(91, 27);
			this.numericUpDownBorderThickness.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownBorderThickness.Name = "numericUpDownBorderThickness";
			this.numericUpDownBorderThickness.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownBorderThickness.TabIndex = 5;
			this.numericUpDownBorderThickness.ValueChanged += new System.EventHandler(this.numericUpDownBorderThickness_ValueChanged);
			// 
			// labelBorderThickness
			// 
			this.labelBorderThickness.AutoSize = true;
			this.labelBorderThickness.Location = new System.Drawing.Point(6, 29);
			this.labelBorderThickness.Name = "labelBorderThickness";
			this.labelBorderThickness.Size = new System.Drawing.Size(59, 13);
			this.labelBorderThickness.TabIndex = 2;
			this.labelBorderThickness.Text = "Thickness:";
			// 
			// labelBorderColor
			// 
			this.labelBorderColor.AutoSize = true;
			this.labelBorderColor.Location = new System.Drawing.Point(6, 5);
			this.labelBorderColor.Name = "labelBorderColor";
			this.labelBorderColor.Size = new System.Drawing.Size(34, 13);
			this.labelBorderColor.TabIndex = 1;
			this.labelBorderColor.Text = "Color:";
			// 
			// panelBorderColor
			// 
			this.panelBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBorderColor.Location = new System.Drawing.Point(91, 3);
			this.panelBorderColor.Name = "panelBorderColor";
			this.panelBorderColor.Size = new System.Drawing.Size(93, 20);
			this.panelBorderColor.TabIndex = 0;
			this.panelBorderColor.Click += new System.EventHandler(this.panelBorderColor_Click);
			// 
			// checkBoxHasBorder
			// 
			this.checkBoxHasBorder.AutoSize = true;
			this.checkBoxHasBorder.Checked = true;
			this.checkBoxHasBorder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHasBorder.Location = new System.Drawing.Point(6, 19);
			this.checkBoxHasBorder.Name = "checkBoxHasBorder";
			this.checkBoxHasBorder.Size = new System.Drawing.Size(78, 17);
			this.checkBoxHasBorder.TabIndex = 12;
			this.checkBoxHasBorder.Text = "Has border";
			this.checkBoxHasBorder.UseVisualStyleBackColor = true;
			this.checkBoxHasBorder.CheckedChanged += new System.EventHandler(this.checkBoxHasBorder_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.numericUpDownWidth);
			this.groupBox2.Controls.Add(this.labelWidth);
			this.groupBox2.Controls.Add(this.labelHeight);
			this.groupBox2.Controls.Add(this.numericUpDownHeight);
			this.groupBox2.Location = new System.Drawing.Point(142, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(168, 74);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Size";
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.Location = new System.Drawing.Point(67, 19);
			this.numericUpDownWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownWidth.TabIndex = 7;
			this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
			// 
			// labelWidth
			// 
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new System.Drawing.Point(6, 21);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(38, 13);
			this.labelWidth.TabIndex = 6;
			this.labelWidth.Text = "Width:";
			// 
			// labelHeight
			// 
			this.labelHeight.AutoSize = true;
			this.labelHeight.Location = new System.Drawing.Point(6, 47);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(41, 13);
			this.labelHeight.TabIndex = 9;
			this.labelHeight.Text = "Height:";
			// 
			// numericUpDownHeight
			// 
			this.numericUpDownHeight.Location = new System.Drawing.Point(67, 45);
			this.numericUpDownHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownHeight.TabIndex = 8;
			this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
			// 
			// groupBoxLocation
			// 
			this.groupBoxLocation.Controls.Add(this.numericUpDownX);
			this.groupBoxLocation.Controls.Add(this.numericUpDownY);
			this.groupBoxLocation.Controls.Add(this.labelX);
			this.groupBoxLocation.Controls.Add(this.labelY);
			this.groupBoxLocation.Location = new System.Drawing.Point(6, 19);
			this.groupBoxLocation.Name = "groupBoxLocation";
			this.groupBoxLocation.Size = new System.Drawing.Size(130, 74);
			this.groupBoxLocation.TabIndex = 10;
			this.groupBoxLocation.TabStop = false;
			this.groupBoxLocation.Text = "Location";
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.Location = new System.Drawing.Point(29, 19);
			this.numericUpDownX.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownX.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownX.TabIndex = 1;
			this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownX_ValueChanged);
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.Location = new System.Drawing.Point(29, 45);
			this.numericUpDownY.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownY.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownY.TabIndex = 2;
			this.numericUpDownY.ValueChanged += new System.EventHandler(this.numericUpDownY_ValueChanged);
			// 
			// labelX
			// 
			this.labelX.AutoSize = true;
			this.labelX.Location = new System.Drawing.Point(6, 21);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(17, 13);
			this.labelX.TabIndex = 3;
			this.labelX.Text = "X:";
			// 
			// labelY
			// 
			this.labelY.AutoSize = true;
			this.labelY.Location = new System.Drawing.Point(6, 47);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(17, 13);
			this.labelY.TabIndex = 4;
			this.labelY.Text = "Y:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "image";
			this.openFileDialog1.Filter = "JPEG files|*.jpg|PNG files|*.png|GIF files|*.gif|BMP files|*.bmp";
			// 
			// MainProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxMain);
			this.Name = "MainProperties";
			this.Size = new System.Drawing.Size(319, 659);
			this.groupBoxMain.ResumeLayout(false);
			this.groupBoxData.ResumeLayout(false);
			this.groupBoxBackground.ResumeLayout(false);
			this.groupBoxBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackgroundImage)).EndInit();
			this.groupBoxBorder.ResumeLayout(false);
			this.groupBoxBorder.PerformLayout();
			this.panelBorderProperties.ResumeLayout(false);
			this.panelBorderProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorderThickness)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			this.groupBoxLocation.ResumeLayout(false);
			this.groupBoxLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
