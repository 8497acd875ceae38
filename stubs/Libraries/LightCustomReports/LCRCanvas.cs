// Replacement of the LightCustomReports library's canvas (no package registry serves it): the items of
// one report page. It creates items where asked, selects the item under a left press, moves it by
// dragging (or resizes it by dragging the square at its lower right corner), reports clicks per item
// type, and draws the items and the selection on the page the form forwards its painting to.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LightCustomReports.Objects;

namespace LightCustomReports
{
    public class LCRCanvas
    {
        /// <summary>Half the side of the resize square.</summary>
        private const int Grip = 4;

        private readonly Size _size;
        /// <summary>In drawing order: the last one is on top.</summary>
        private readonly List<BaseObject> _objects = new List<BaseObject>();
        private BaseObject _selected;
        private bool _dragging;
        private bool _resizing;
        private Point _dragStart;
        private Rectangle _startBounds;

        /// <summary>The page needs painting again.</summary>
        public event Action OnRefresh;
        /// <summary>A click hit no item.</summary>
        public event Action OnDeselect;
        public event Action<LCRText> OnTextClick;
        public event Action<LCRTable> OnTableClick;
        public event Action<LCRRectangle> OnRectangleClick;
        public event Action<LCRImage> OnImageClick;

        public LCRCanvas(int width, int height)
        {
            _size = new Size(width, height);
        }

        /// <summary>
        /// Takes the edited item in place of the selected one and repaints.
        /// </summary>
        public void ChangeSelectedObject(BaseObject item)
        {
            int index = _objects.IndexOf(_selected);
            if (index >= 0)
                _objects[index] = item;
            else if (!_objects.Contains(item))
                _objects.Add(item);
            _selected = item;
            Refresh();
        }

        public void CreateText(Point location)
        {
            Add(new LCRText(location));
        }

        public void CreateTable(Point location)
        {
            Add(new LCRTable(new Rectangle(location, new Size(300, 100))));
        }

        public void CreateImage(Point location)
        {
            Add(new LCRImage(new Rectangle(location, new Size(150, 100))));
        }

        public void MouseDown(MouseEventArgs e)
        {
            _selected = HitTest(e.Location);
            if (_selected != null)
            {
                _dragging = true;
                _resizing = GripRectangle(_selected.Bounds).Contains(e.Location);
                _dragStart = e.Location;
                _startBounds = _selected.Bounds;
            }
            Refresh();
        }

        public void MouseMove(MouseEventArgs e)
        {
            if (!_dragging)
                return;
            int dx = e.X - _dragStart.X;
            int dy = e.Y - _dragStart.Y;
            _selected.Bounds = _resizing
                ? new Rectangle(_startBounds.Location, new Size(Math.Max(2 * Grip, _startBounds.Width + dx), Math.Max(2 * Grip, _startBounds.Height + dy)))
                : new Rectangle(_startBounds.X + dx, _startBounds.Y + dy, _startBounds.Width, _startBounds.Height);
            Refresh();
        }

        public void MouseUp(MouseEventArgs e)
        {
            _dragging = false;
            _resizing = false;
        }

        /// <summary>
        /// Reports the item chosen by the left press just before (with its bounds after any drag).
        /// </summary>
        public void MouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                RaiseClick(_selected);
        }

        public void MouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                RaiseClick(HitTest(e.Location));
        }

        public void Paint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            foreach (BaseObject item in _objects)
                item.Draw(g);
            if (_selected == null)
                return;
            using (Pen pen = new Pen(Color.RoyalBlue) { DashStyle = DashStyle.Dash })
            {
                Rectangle frame = _selected.Bounds;
                frame.Inflate(2, 2);
                g.DrawRectangle(pen, frame);
            }
            g.FillRectangle(Brushes.RoyalBlue, GripRectangle(_selected.Bounds));
        }

        /// <summary>
        /// Puts the new item on top, moved left and up where needed to lie on the page, selects it
        /// and reports it as clicked, so its properties can be edited at once.
        /// </summary>
        private void Add(BaseObject item)
        {
            Rectangle b = item.Bounds;
            item.Bounds = new Rectangle(Math.Max(0, Math.Min(b.X, _size.Width - b.Width)), Math.Max(0, Math.Min(b.Y, _size.Height - b.Height)), b.Width, b.Height);
            _objects.Add(item);
            _selected = item;
            Refresh();
            RaiseClick(item);
        }

        /// <summary>The top item under the point; the selected item's resize square counts as part of it.</summary>
        private BaseObject HitTest(Point point)
        {
            if (_selected != null && GripRectangle(_selected.Bounds).Contains(point))
                return _selected;
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                Rectangle b = _objects[i].Bounds;
                if (point.X >= b.Left && point.X <= b.Right && point.Y >= b.Top && point.Y <= b.Bottom)
                    return _objects[i];
            }
            return null;
        }

        private static Rectangle GripRectangle(Rectangle bounds)
        {
            return new Rectangle(bounds.Right - Grip, bounds.Bottom - Grip, 2 * Grip + 1, 2 * Grip + 1);
        }

        private void RaiseClick(BaseObject item)
        {
            if (item == null)
                OnDeselect?.Invoke();
            else if (item is LCRText)
                OnTextClick?.Invoke((LCRText)item);
            else if (item is LCRTable)
                OnTableClick?.Invoke((LCRTable)item);
            else if (item is LCRRectangle)
                OnRectangleClick?.Invoke((LCRRectangle)item);
            else if (item is LCRImage)
                OnImageClick?.Invoke((LCRImage)item);
        }

        private void Refresh()
        {
            OnRefresh?.Invoke();
        }
    }
}
