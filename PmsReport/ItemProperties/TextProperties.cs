using System;
using System.Drawing;
using System.Windows.Forms;
using LightCustomReports.Objects;

namespace PmsReport.ItemProperties
{
    /// <summary>
    /// Side panel that edits a text item's text, font, font colour and whether its size follows
    /// the text, and raises an event per change so the owner can apply it to the item.
    /// </summary>
    public partial class TextProperties : UserControl
    {
        /// <summary>
        /// While true, handlers raise no events, so loading an item into the panel is not
        /// reported back as user edits.
        /// </summary>
        bool _isInicialization;
        Font _font;

        public event TextChangedHandler OnTextPropertyChanged;
        public event FontChangedHandler OnFontPropertyChanged;
        public event FontBrushChangedHandler OnFontBrushPropertyChanged;
        public event ChangeSizeBasedOnTextChangedHandler OnChangeSizeBasedOnTextPropertyChanged;

        public System.Resources.ResourceManager Res;

        public TextProperties()
        {
            InitializeComponent();
        }

        public void SetProperties(LCRText item)
        {
            _isInicialization = true;
            textBoxText.Text = item.Text;
            _font = item.Font;
            labelFontName.Text = _font.Name + ", " + _font.SizeInPoints + " pt";
            panelFontColor.BackColor = new Pen(item.FontBrush).Color;
            checkBoxChangeSizeBasedOnText.Checked = item.ChangeSizeBasedOnText;
            _isInicialization = false;
        }

        /// <summary>
        /// The texts stay as designed, as in MainProperties.
        /// </summary>
        public void I18N()
        {
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            if (OnTextPropertyChanged != null && !_isInicialization)
            {
                OnTextPropertyChanged(textBoxText.Text);
            }
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = _font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                _font = fontDialog1.Font;
                labelFontName.Text = _font.Name + ", " + _font.SizeInPoints + " pt";
                if (OnFontPropertyChanged != null && !_isInicialization)
                {
                    OnFontPropertyChanged(_font);
                }
            }
        }

        private void panelFontColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = panelFontColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panelFontColor.BackColor = colorDialog1.Color;
                if (OnFontBrushPropertyChanged != null && !_isInicialization)
                {
                    OnFontBrushPropertyChanged(new SolidBrush(colorDialog1.Color));
                }
            }
        }

        private void checkBoxChangeSizeBasedOnText_CheckedChanged(object sender, EventArgs e)
        {
            if (OnChangeSizeBasedOnTextPropertyChanged != null && !_isInicialization)
            {
                OnChangeSizeBasedOnTextPropertyChanged(checkBoxChangeSizeBasedOnText.Checked);
            }
        }
    }
}
