/*
 * The five sizes live in _sizes, and both the Size properties and dragging change them and request
 * a repaint. Painting scales each running sum to the control width, so the parts stay in
 * proportion even when the sizes do not add up to 100. OnMouseDown starts a drag near a border,
 * OnMouseMove moves percent between the two neighbours, and OnMouseUp ends it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Splits the device memory between five kinds of records (Size1..Size5, in percent): a bar
    /// of five parts whose borders are dragged with the mouse. Each change reports the five sizes
    /// through OnChangeValues. Size6 (the device's scratch pad) is kept but not shown.
    /// </summary>
    public partial class uc_splitterSelector : UserControl
    {
        public delegate void OnChangeValuesHandler(List<int> values);

        public event OnChangeValuesHandler OnChangeValues;

        private static readonly Color[] PartColors = { Color.SteelBlue, Color.LightSkyBlue, Color.SeaGreen, Color.LightGreen, Color.Goldenrod };
        private const int BAR_HEIGHT = 30;
        private const int GRIP = 4;

        private readonly int[] _sizes = new int[5];
        private List<string> _labels = new List<string>();
        /// <summary>
        /// Index of the part to the left of the border being dragged, or -1 while no drag is under
        /// way.
        /// </summary>
        private int _dragged = -1;

        public uc_splitterSelector()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        public int Size1 { get { return _sizes[0]; } set { _sizes[0] = value; Invalidate(); } }
        public int Size2 { get { return _sizes[1]; } set { _sizes[1] = value; Invalidate(); } }
        public int Size3 { get { return _sizes[2]; } set { _sizes[2] = value; Invalidate(); } }
        public int Size4 { get { return _sizes[3]; } set { _sizes[3] = value; Invalidate(); } }
        public int Size5 { get { return _sizes[4]; } set { _sizes[4] = value; Invalidate(); } }
        public int Size6 { get; set; }

        /// <summary>
        /// Names of the five parts, in the order of Size1..Size5.
        /// </summary>
        public List<string> Labels_i18n
        {
            get { return _labels; }
            set { _labels = value; Invalidate(); }
        }

        private int Total
        {
            // Kept at 1 or more so that BorderX does not divide by zero when all sizes are 0.
            get { return Math.Max(1, _sizes.Sum()); }
        }

        /// <summary>
        /// X of the border after part index (0..3).
        /// </summary>
        private int BorderX(int index)
        {
            int before = _sizes.Take(index + 1).Sum();
            // With sizes 20, 30, 10, 25, 15 on a 401-pixel control, border 1 lies at 50 * 400 /
            // 100 = 200. The long product keeps large sums from overflowing int.
            return (int)((long)before * (Width - 1) / Total);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 0;
            for (int i = 0; i < _sizes.Length; i++)
            {
                // The last part always ends at the right edge, so rounding in BorderX leaves no
                // gap there.
                int right = i < _sizes.Length - 1 ? BorderX(i) : Width - 1;
                using (var brush = new SolidBrush(PartColors[i]))
                    e.Graphics.FillRectangle(brush, x, 0, right - x, BAR_HEIGHT);
                e.Graphics.DrawRectangle(Pens.Black, x, 0, right - x, BAR_HEIGHT);
                string text = (i < _labels.Count ? _labels[i] + ": " : string.Empty) + _sizes[i] + " %";
                e.Graphics.DrawString(text, Font, Brushes.Black, 2, BAR_HEIGHT + 4 + i * (Font.Height + 2));
                using (var brush = new SolidBrush(PartColors[i]))
                    e.Graphics.FillRectangle(brush, Width - 14, BAR_HEIGHT + 6 + i * (Font.Height + 2), 10, Font.Height - 4);
                x = right;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragged = -1;
            for (int i = 0; i < _sizes.Length - 1; i++)
            {
                // When several borders lie within GRIP of the press, as around a zero-size part,
                // the last match wins, so the rightmost border is taken.
                if (e.Y <= BAR_HEIGHT && Math.Abs(e.X - BorderX(i)) <= GRIP)
                    _dragged = i;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = _dragged >= 0 || (e.Y <= BAR_HEIGHT && Enumerable.Range(0, _sizes.Length - 1).Any(i => Math.Abs(e.X - BorderX(i)) <= GRIP))
                ? Cursors.VSplit : Cursors.Default;
            if (_dragged < 0)
                return;
            // The border moves in whole percent between the two parts next to it.
            int before = _sizes.Take(_dragged).Sum();
            int pair = _sizes[_dragged] + _sizes[_dragged + 1];
            // Maps the mouse X back to a running sum in size units. With sizes 20, 30, 10, 25, 15,
            // a 401-pixel control and part 1 dragged, X 220 gives 55, so left is 55 - 20 = 35 and
            // part 2 keeps 40 - 35 = 5.
            int at = (int)Math.Round((double)e.X * Total / Math.Max(1, Width - 1));
            // Clamping to 0..pair keeps both neighbours non-negative and the total unchanged, so
            // dragging past the next border only empties that part.
            int left = Math.Max(0, Math.Min(pair, at - before));
            // While the mouse stays within the same percent, nothing is repainted or reported.
            if (left == _sizes[_dragged])
                return;
            _sizes[_dragged] = left;
            _sizes[_dragged + 1] = pair - left;
            Invalidate();
            if (OnChangeValues != null)
                OnChangeValues(_sizes.ToList());
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragged = -1;
        }
    }
}
