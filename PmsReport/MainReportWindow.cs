/*
 * Hosts a report editor: a white A4-sized page panel holds a picture box sized to a printable
 * area, and an LCRCanvas draws on it. Mouse and paint events on the picture box are forwarded to
 * the canvas. The canvas's selection events go to a separate ItemProperties window, and that
 * window's edits come back through ChangeSelectedObject. A right-button press stores its position
 * so that context-menu items can create text, table or image objects there.
 * PrepareDataForDataSelection and I18N pass data and resources on to the properties window, and
 * the settings button edits margins and a shared time interval through MainSettings.
 */
using static PMS.PMSdsServer;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using LightCustomReports;
using LightCustomReports.Objects;
using System.Resources;
using static PMS.PmsDsHistory;
using cs_torviTo;

namespace PmsReport
{
    public partial class MainReportWindow : Form
    {
        // settings
        bool _reallyPrint = true; // set to false to debug
        /// <summary>
        /// Hundredths of an inch, matching the Dpi of 100 in ExtensionMethods: 8.27 in by 11.69 in.
        /// </summary>
        static readonly Size PaperSize = new Size(827, 1169); // a4
        /// <summary>
        /// Held in hundredths of an inch while the settings dialog shows centimetres; Padding is a
        /// struct, so passing it to the dialog passes a copy.
        /// </summary>
        Padding _margins = new Padding(0);
        // visual
        LCRCanvas _canvas;
        /// <summary>
        /// Position of the last non-left button press in picture-box coordinates; the context-menu
        /// handlers create new objects at this point.
        /// </summary>
        Point _mouseLocation;
        ItemProperties.ItemProperties _itemProperties;
        // data
        private bool _useGlobalInterval;
        /// <summary>
        /// Not placed on this window; it keeps the shared interval between settings dialogs and is
        /// copied into and out of the dialog's own range control.
        /// </summary>
        UC_SqlDateTimeRange uC_SqlDateTimeRange1 = new UC_SqlDateTimeRange();
        DataTableDevicesDataTable _devices;
        List<DataTableDevicesDataTable> _tables;
        DevicesDataTable _historyDevices;
        List<DeviceProfiles> _allProfiles;
        AutomaticFoldersIntervals _interval;
        /// <summary>
        /// I18N hands this to the properties window and the settings button hands it to
        /// MainSettings, so it needs a value before either runs.
        /// </summary>
        public ResourceManager Res;

        /// <summary>
        /// Order matters: the page panel gets the paper size first, GetHardMargins then sizes and
        /// centres the picture box inside it, and only then is the canvas created with that
        /// picture-box size.
        /// </summary>
        public MainReportWindow()
        {
            InitializeComponent();
            panelPage.Size = PaperSize;
            GetHardMargins();

            // canvas
            _canvas = new LCRCanvas(pictureBoxPrintable.Width, pictureBoxPrintable.Height);
            _canvas.OnRefresh += Canvas_OnRefresh;
            _canvas.OnImageClick += Canvas_OnImageEdit;
            _canvas.OnRectangleClick += Canvas_OnRectangleEdit;
            _canvas.OnTableClick += Canvas_OnTableEdit;
            _canvas.OnTextClick += Canvas_OnTextEdit;
            _canvas.OnDeselect += Canvas_OnDeselect;
            // edit items
            _itemProperties = new ItemProperties.ItemProperties();
            _itemProperties.OnItemChange += ItemProperties_OnItemChange;
            // Shown as a separate modeless window as soon as this form is built.
            _itemProperties.Show();
        }

        public void PrepareDataForDataSelection(PMS.PMSdsServer.DataTableDevicesDataTable devices, List<PMS.PMSdsServer.DataTableDevicesDataTable> tables, DevicesDataTable historyDevices,
                                                List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            _devices = devices;
            _tables = tables;
            _historyDevices = historyDevices;
            _allProfiles = allProfiles;
            _interval = interval;
            _itemProperties.PrepareDataForDataSelection(devices, tables, historyDevices, allProfiles, interval);
        }

        // i18n + init
        public void I18N()
        {
            _itemProperties.Res = Res;
            _itemProperties.I18N();
        }

        private void ItemProperties_OnItemChange(BaseObject item)
        {
            // Edits made in the properties window are applied to whichever object the canvas
            // currently has selected.
            _canvas.ChangeSelectedObject(item);
        }

        // canvas events
        private void Canvas_OnDeselect()
        {
            _itemProperties.ItemNotSelected();
        }

        private void Canvas_OnTextEdit(LCRText text)
        {
            _itemProperties.ItemSelected(text);
        }

        private void Canvas_OnTableEdit(LCRTable table)
        {
            _itemProperties.ItemSelected(table);
        }

        private void Canvas_OnRectangleEdit(LCRRectangle rectangle)
        {
            _itemProperties.ItemSelected(rectangle);
        }

        private void Canvas_OnImageEdit(LCRImage image)
        {
            _itemProperties.ItemSelected(image);
        }

        private void Canvas_OnRefresh()
        {
            // Refresh invalidates and repaints at once, which raises pictureBoxPrintable_Paint and
            // so the canvas Paint.
            pictureBoxPrintable.Refresh();
        }

        private void MainReportWindow_SizeChanged(object sender, EventArgs e)
        {
            // The page is recentred on every resize and the context menu is rebuilt, replacing the
            // previous one.
            CenterObject(panel1, panelPage, 10);            // center page
            CreateContextMenus();
        }

        /// <summary>
        /// Centres horizontally with integer division, e.g. 884 and 827 give Left 28, or 0 if
        /// smaller is wider; vertically a taller child, e.g. 1169 in 536, gets Top = topMargin so
        /// its top stays visible and panel1's AutoScroll reaches the rest.
        /// </summary>
        private void CenterObject(Control bigger, Control smaller, int topMargin = 0)
        {
            // set panel to be in the middle left-right-wise
            // and fully visible upside-down
            smaller.Left = bigger.ClientSize.Width > smaller.ClientSize.Width
                ? (bigger.ClientSize.Width - smaller.ClientSize.Width) / 2
                : 0;
            smaller.Top = bigger.ClientSize.Height > smaller.ClientSize.Height
                ? (bigger.ClientSize.Height - smaller.ClientSize.Height) / 2 + topMargin
                : topMargin;
        }

        /// <summary>
        /// Sizes the picture box from the default printer's settings: 627 by 969 when
        /// OriginAtMargins is set, otherwise the printable area (hundredths of an inch), with width
        /// and height swapped in landscape and each floored.
        /// </summary>
        private void GetHardMargins()
        {
            PrinterSettings settings = new PrinterSettings(); // settings of default print device (not selectable by user)
            RectangleF printArea = settings.DefaultPageSettings.PrintableArea;
            // Mono leaves the printable area empty (its hard margins are 0): take the whole paper.
            if (printArea.IsEmpty)
                printArea = new RectangleF(0, 0, settings.DefaultPageSettings.PaperSize.Width, settings.DefaultPageSettings.PaperSize.Height);
            // PaperSize minus 100 on each side, which is one inch all round: 827 − 200 = 627 and
            // 1169 − 200 = 969.
            RectangleF marginArea = new RectangleF(100, 100, 627, 969);
            int printerWidth = (int)Math.Floor(printDocument1.OriginAtMargins ? marginArea.Width : settings.DefaultPageSettings.Landscape ? printArea.Height : printArea.Width);
            int printerHeight = (int)Math.Floor(printDocument1.OriginAtMargins ? marginArea.Height : settings.DefaultPageSettings.Landscape ? printArea.Width : printArea.Height);
            pictureBoxPrintable.Width = printerWidth; // hard margin (depending on printer settings)
            pictureBoxPrintable.Height = printerHeight;
            CenterObject(panelPage, pictureBoxPrintable);
        }

        /// <summary>
        /// Runs the same sizing as GetHardMargins at print time, but with the printer the user
        /// chose and its MarginBounds, then recentres the picture box inside the page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // fit image (control) to selected printer settings
            
            RectangleF marginArea = e.MarginBounds; // settings of margins
            RectangleF printArea = e.PageSettings.PrintableArea; // settings of selected printer device  (user can select a printer device)
            int printerWidth = (int)Math.Floor(printDocument1.OriginAtMargins ? marginArea.Width : e.PageSettings.Landscape ? printArea.Height : printArea.Width);
            int printerHeight = (int)Math.Floor(printDocument1.OriginAtMargins ? marginArea.Height : e.PageSettings.Landscape ? printArea.Width : printArea.Height);
            pictureBoxPrintable.Width = printerWidth; // hard margin (depending on printer settings)
            pictureBoxPrintable.Height = printerHeight;
            CenterObject(panelPage, pictureBoxPrintable);
            // With _reallyPrint false the job is cancelled in this first page event, so the resize
            // can be checked without printing.
            e.Cancel = !_reallyPrint;
        }

        // functions

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            // show application settings
            MainSettings dialog = new MainSettings();
            // The dialog receives copies of the current values; they are written back only when it
            // closes with OK.
            dialog.SetSettings(Res, _margins, _useGlobalInterval, uC_SqlDateTimeRange1);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog's values are centimetres and ConvertFromCm truncates, e.g. 2.5 cm
                // becomes (int)(98.4) = 98 hundredths of an inch.
                _margins.Top = dialog.MarginTop.ConvertFromCm();
                _margins.Left = dialog.MarginLeft.ConvertFromCm();
                _margins.Bottom = dialog.MarginBottom.ConvertFromCm();
                _margins.Right = dialog.MarginRight.ConvertFromCm();
                // The interval is copied back only when enabled; otherwise the old values stay
                // here, and SetSettings will not load them into the next dialog.
                _useGlobalInterval = dialog.UseGlobalInterval;
                if (dialog.UseGlobalInterval)
                {
                    uC_SqlDateTimeRange1.CopyDataToThisControl(dialog.uC_SqlDateTimeRange1);
                }
            }
        }


        // visual events
        void CreateContextMenus()
        {
            // create menu items
            List<MenuItem> menuItems = new List<MenuItem> 
            {
                new MenuItem("Text area", MenuItemClickTA),
                new MenuItem("Table", MenuItemClickT),
                new MenuItem("Image", MenuItemClickI)
            };
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.MenuItems.AddRange(menuItems.ToArray());
            // set context menu for picture box
            pictureBoxPrintable.ContextMenu = contextMenu;
        }

        /// <summary>
        /// Each menu item creates its object at _mouseLocation, which the right-button MouseDown
        /// that opened the menu recorded.
        /// </summary>
        void MenuItemClickTA(object sender, EventArgs e)
        {
            _canvas.CreateText(_mouseLocation);
        }

        void MenuItemClickT(object sender, EventArgs e)
        {
            _canvas.CreateTable(_mouseLocation);
        }

        void MenuItemClickI(object sender, EventArgs e)
        {
            _canvas.CreateImage(_mouseLocation);
        }

        // mapping events to objects
        private void pictureBoxPrintable_MouseClick(object sender, MouseEventArgs e)
        {
            _canvas.MouseClick(e);
        }

        private void pictureBoxPrintable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _canvas.MouseDoubleClick(e);
        }

        /// <summary>
        /// Only left presses reach the canvas, so selecting and dragging start with the left
        /// button; any other button just records the position.
        /// </summary>
        private void pictureBoxPrintable_MouseDown(object sender, MouseEventArgs e)
        {
            // if right mouse button is down, just save location (for RMB events)
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                _canvas.MouseDown(e);
            else
                _mouseLocation = e.Location;
        }

        /// <summary>
        /// Up and move events are forwarded for every button, unlike MouseDown.
        /// </summary>
        private void pictureBoxPrintable_MouseUp(object sender, MouseEventArgs e)
        {
            _canvas.MouseUp(e);
        }

        private void pictureBoxPrintable_MouseMove(object sender, MouseEventArgs e)
        {
            _canvas.MouseMove(e);            
        }

        private void pictureBoxPrintable_Paint(object sender, PaintEventArgs e)
        {
            _canvas.Paint(e);
        }
    }
}
