using System.Windows.Forms;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// A floating window that takes over a log text box; closing it gives the text box back to
    /// its previous parent.
    /// </summary>
    public partial class LoggingForm : Form
    {
        private TextBox _textBox;
        private Control _previousParent;

        public LoggingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the text box into this window, margin pixels from each edge, sized with the window.
        /// </summary>
        public void SetTextBox(TextBox textBox, int margin)
        {
            _textBox = textBox;
            _previousParent = textBox.Parent;

            Controls.Add(textBox);
            textBox.Anchor = AnchorStyles.None;
            textBox.SetBounds(margin, margin, ClientSize.Width - (2 * margin), ClientSize.Height - (2 * margin));
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Places the window in the bottom right corner of the working area of its screen.
        /// </summary>
        public void MoveToBottomRight()
        {
            Screen screen = Screen.FromControl(this);

            Left = screen.WorkingArea.Right - Width;
            Top = screen.WorkingArea.Bottom - Height;
        }

        /// <summary>
        /// The text box goes back before the FormClosed handlers run, so it is not disposed with
        /// this window and the handlers can place it again.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_textBox != null && _textBox.Parent == this)
            {
                Controls.Remove(_textBox);
                if (_previousParent != null)
                {
                    _previousParent.Controls.Add(_textBox);
                }
            }
            base.OnFormClosed(e);
        }
    }
}
