// Replacement of the docking library's content handler: the form behind a content, its tab text and
// its closing, as callers reach them through IDockContent.DockHandler.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContentHandler
    {
        private readonly DockContent _content;

        internal DockContentHandler(DockContent content)
        {
            _content = content;
        }

        /// <summary>
        /// The content's form.
        /// </summary>
        public Form Form
        {
            get { return _content; }
        }

        public string TabText
        {
            get { return _content.TabText; }
            set { _content.TabText = value; }
        }

        /// <summary>
        /// Closes the content's form: a docked content is disposed whether HideOnClose is set or not.
        /// </summary>
        public void Close()
        {
            _content.Close();
        }
    }
}
