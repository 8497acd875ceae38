/*
 * Hosts two property panels side by side and uses them to edit whichever report item the caller
 * has selected. MainProperties edits the properties every item has, and TextProperties edits
 * text-only ones. A caller binds an item with ItemSelected or clears it with ItemNotSelected. Each
 * panel change event is written into that item, and then OnItemChange is raised with it. Device
 * data and the resource manager are passed down to the panels through PrepareDataForDataSelection
 * and I18N.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using static PMS.PMSdsServer;
using LightCustomReports.Objects;
using System.Resources;
using static PMS.PmsDsHistory;
using cs_torviTo;
using System.Linq;

namespace PmsReport.ItemProperties
{
    public class ItemProperties : Form
    {
        /// <summary>
        /// Raised by SendChanges with the current item after every forwarded property edit, so the
        /// designer can apply and redraw it.
        /// </summary>
        public event ItemChangedHandler OnItemChange;

        /// <summary>
        /// The item being edited: ItemSelected sets it, ItemNotSelected sets it to null, and every
        /// handler in the event propagation region writes into it.
        /// </summary>
        BaseObject _item;

        //data passed on to MainProperties
        DataTableDevicesDataTable _devices;
        List<DataTableDevicesDataTable> _tables;
        DevicesDataTable _historyDevices;
        List<DeviceProfiles> _allProfiles;
        AutomaticFoldersIntervals _interval;

        /// <summary>
        /// Must be assigned before I18N is called, because I18N hands this manager to both panels.
        /// </summary>
        public ResourceManager Res;

        private MainProperties mainProperties1;
        private TextProperties textProperties1;

        private IContainer components = null;

        public ItemProperties()
        {
            // Must run before the subscriptions below, because it creates the two panels whose
            // events they attach to.
            InitializeComponent();

            //attach events
            mainProperties1.OnBoundsPropertyChanged += new BoundsChangedHandler(MainProperties1_OnBoundsPropertyChanged);
            mainProperties1.OnHasBorderPropertyChanged += new HasBorderChangedHandler(MainProperties1_OnHasBorderPropertyChanged);
            mainProperties1.OnBorderPenPropertyChanged += new BorderPenChangedHandler(MainProperties1_OnBorderPenPropertyChanged);
            mainProperties1.OnBackgroundImagePropertyChanged += new BackgroundImageChangedHandler(MainProperties1_OnBackgroundImagePropertyChanged);
            mainProperties1.OnHasBackgroundColorPropertyChanged += new HasBackgroundColorChangedHandler(MainProperties1_OnHasBackgroundColorPropertyChanged);
            mainProperties1.OnBackgroundBrushPropertyChanged += new BackgroundBrushChangedHandler(MainProperties1_OnBackgroundBrushPropertyChanged);
            mainProperties1.OnDataPropertyChanged += new DataChangedHandler(MainProperties1_OnDataPropertyChanged);

            textProperties1.OnTextPropertyChanged += new TextChangedHandler(TextProperties1_OnTextPropertyChanged);
            textProperties1.OnFontPropertyChanged += new FontChangedHandler(TextProperties1_OnFontPropertyChanged);
            textProperties1.OnFontBrushPropertyChanged += new FontBrushChangedHandler(TextProperties1_OnFontBrushPropertyChanged);
            textProperties1.OnChangeSizeBasedOnTextPropertyChanged += new ChangeSizeBasedOnTextChangedHandler(TextProperties1_OnChangeSizeBasedOnTextPropertyChanged);

            // The form starts with both panels disabled and no item until ItemSelected is called.
            ItemNotSelected();
        }

        /// <summary>
        /// sets data for choice of devices
        /// this data is passed on to MainProperties for signals plot
        /// </summary>
        public void PrepareDataForDataSelection(DataTableDevicesDataTable devices, List<DataTableDevicesDataTable> tables, DevicesDataTable historyDevices, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            _devices = devices;
            _tables = tables;
            _historyDevices = historyDevices;
            _allProfiles = allProfiles;
            _interval = interval;

            // The same arguments are forwarded so MainProperties can offer the device choice for
            // signal plots.
            mainProperties1.PrepareDataForDataSelection(devices, tables, historyDevices, allProfiles, interval);
        }

        /// <summary>
        /// Internationalize surface
        /// </summary>
        public void I18N()
        {
            mainProperties1.Res = Res;
            mainProperties1.I18N();
            textProperties1.Res = Res;
            textProperties1.I18N();
        }

        /// <summary>
        /// when item is selected properties are set here
        /// </summary>
        /// <param name="item">selected item</param>
        public void ItemSelected(BaseObject item)
        {
            mainProperties1.Enabled = true;
            mainProperties1.SetProperties(item);

            // Only LCRText items enable the text panel. For any other item, the text panel is just
            // disabled and its fields are not reloaded.
            if (item is LCRText)
            {
                textProperties1.Enabled = true;
                textProperties1.SetProperties((LCRText)item);
            }
            else
            {
                textProperties1.Enabled = false;
            }

            _item = item;
        }

        /// <summary>
        /// when no item is selected all properties are disabled
        /// </summary>
        public void ItemNotSelected()
        {
            mainProperties1.Enabled = false;
            textProperties1.Enabled = false;
            _item = null;
        }

        /// <summary>
        /// send changes made to item back to designer
        /// </summary>
        public void SendChanges()
        {
            // The null check skips raising the event when nothing has subscribed. If called after
            // ItemNotSelected, subscribers would receive null.
            if (OnItemChange != null)
                OnItemChange(_item);
        }

        #region Event propagation



        /// <summary>
        /// The four text handlers cast _item to LCRText. This matches ItemSelected, which enables
        /// the text panel only when the selected item is an LCRText.
        /// </summary>
        void TextProperties1_OnChangeSizeBasedOnTextPropertyChanged(bool changeSizeBasedOnText)
        {
            ((LCRText)_item).ChangeSizeBasedOnText = changeSizeBasedOnText;
            SendChanges();
        }

        void TextProperties1_OnFontBrushPropertyChanged(Brush brush)
        {
            ((LCRText)_item).FontBrush = brush;
            SendChanges();
        }

        void TextProperties1_OnFontPropertyChanged(Font font)
        {
            ((LCRText)_item).Font = font;
            SendChanges();
        }

        void TextProperties1_OnTextPropertyChanged(string text)
        {
            ((LCRText)_item).Text = text;
            SendChanges();
        }

        void MainProperties1_OnBackgroundBrushPropertyChanged(Brush backgroundBrush)
        {
            _item.BackgroundBrush = backgroundBrush;
            SendChanges();
        }

        void MainProperties1_OnHasBackgroundColorPropertyChanged(bool hasBackgroundColor)
        {
            _item.HasBackgroundColor = hasBackgroundColor;
            SendChanges();
        }

        void MainProperties1_OnBackgroundImagePropertyChanged(Image backgroundImage)
        {
            _item.BackgroundImage = backgroundImage;
            SendChanges();
        }

        void MainProperties1_OnBorderPenPropertyChanged(Pen borderPen)
        {
            _item.BorderPen = borderPen;
            SendChanges();
        }

        void MainProperties1_OnHasBorderPropertyChanged(bool hasBorder)
        {
            _item.HasBorder = hasBorder;
            SendChanges();
        }

        void MainProperties1_OnBoundsPropertyChanged(Rectangle bounds)
        {
            _item.Bounds = bounds;
            SendChanges();
        }

        void MainProperties1_OnDataPropertyChanged(List<IdentifyDevice> data)
        {
            // Data is a list of objects, so the typed device list is copied element by element
            // into a new List<object>. For example, three IdentifyDevice entries become a
            // three-element object list in the same order.
            _item.Data = data.Cast<object>().ToList();
            SendChanges();
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose. The base Form
        /// call then releases the window and its child panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the main panel at (13,13) at 319x659 and the text panel to its right at
        /// (338,13). The client area is 682x518, shorter than the main panel's bottom edge at 672,
        /// so AutoScroll lets the user scroll down to the rest of it.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainProperties1 = new MainProperties();
            this.textProperties1 = new TextProperties();
            this.SuspendLayout();
            // 
            // mainProperties1
            // 
            this.mainProperties1.BoundsProperty = new Rectangle(0, 0, 0, 0);
            this.mainProperties1.Location = new Point(13, 13);
            this.mainProperties1.Name = "mainProperties1";
            this.mainProperties1.Size = new Size(319, 659);
            this.mainProperties1.TabIndex = 0;
            // 
            // textProperties1
            // 
            this.textProperties1.Location = new Point(338, 13);
            this.textProperties1.Name = "textProperties1";
            this.textProperties1.Size = new Size(320, 310);
            this.textProperties1.TabIndex = 1;
            // 
            // ItemProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(682, 518);
            this.Controls.Add(this.textProperties1);
            this.Controls.Add(this.mainProperties1);
            this.Name = "ItemProperties";
            this.Text = "ItemProperties";
            this.ResumeLayout(false);
        }
    }
}
