/*
 * Builds and shows a modal message box whose content is filled in on each call to Show: the title
 * text and a coloured title strip, a system icon, the message, and one button per dialog result.
 * Show reads CUXTitleBarStyle, rebuilds the button row from GetResults, picks the accept and
 * cancel buttons, then blocks in ShowDialog and returns the result of the button that closed the
 * form. GetIcon turns the icon choice into a bitmap, or none.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.PM.CUXStyling
{
    /// <summary>
    /// The title bar styles of the CUX dialogs.
    /// </summary>
    public enum CUXTitleBarStyle
    {
        DialogStyle,
        ErrorDialogStyle
    }

    /// <summary>
    /// The message box form behind <see cref="CUXMessageBox"/>: the message, an icon, the buttons,
    /// and a title strip whose colour follows <see cref="CUXTitleBarStyle"/>.
    /// </summary>
    public class CUXMessageBoxImp : Form
    {
        private readonly Panel _titlePanel = new Panel();
        private readonly Label _titleLabel = new Label();
        private readonly PictureBox _iconBox = new PictureBox();
        private readonly Label _messageLabel = new Label();
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel();

        public CUXMessageBoxImp()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 150);

            _titlePanel.Dock = DockStyle.Top;
            _titlePanel.Height = 24;
            _titleLabel.Dock = DockStyle.Fill;
            _titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            _titleLabel.ForeColor = Color.White;
            _titlePanel.Controls.Add(_titleLabel);

            // The icon and message have fixed positions below the 24-pixel title strip, since only
            // the strip and the button row are docked.
            _iconBox.Location = new Point(12, 36);
            _iconBox.Size = new Size(32, 32);
            _messageLabel.Location = new Point(56, 36);
            _messageLabel.Size = new Size(312, 66);

            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Height = 40;
            _buttonPanel.FlowDirection = FlowDirection.RightToLeft;

            Controls.AddRange(new Control[] { _messageLabel, _iconBox, _buttonPanel, _titlePanel });
            // A new box gets the normal caption colour unless the caller sets ErrorDialogStyle
            // before calling Show, which is where the colour is read.
            CUXTitleBarStyle = CUXTitleBarStyle.DialogStyle;
        }

        public CUXTitleBarStyle CUXTitleBarStyle { get; set; }

        public DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = title;
            _titleLabel.Text = title;
            _titlePanel.BackColor = (CUXTitleBarStyle == CUXTitleBarStyle.ErrorDialogStyle) ? Color.Firebrick : SystemColors.ActiveCaption;
            _messageLabel.Text = message;
            _iconBox.Image = GetIcon(icon);

            // Clearing first keeps buttons from an earlier Show on the same instance from piling
            // up.
            _buttonPanel.Controls.Clear();
            DialogResult[] results = GetResults(buttons);
            // The results are added last to first into a right-to-left row, so they read in their
            // listed order. For YesNoCancel, Cancel is added first as control 0 and sits
            // rightmost, then No, then Yes as the last control, leftmost.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                // The caption is the enum name, such as "OK" or "Retry".
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                _buttonPanel.Controls.Add(button);
            }
            // The last control holds the first result (OK, Yes, Abort or Retry) and control 0
            // holds the last one. With OK alone, both are the same button.
            AcceptButton = (IButtonControl)_buttonPanel.Controls[_buttonPanel.Controls.Count - 1];
            CancelButton = (IButtonControl)_buttonPanel.Controls[0];
            // the accept button has the focus, so Enter answers Yes or OK as in a message box
            ActiveControl = (Control)AcceptButton;
            return ShowDialog();
        }

        private static Image GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                // Hand, Question, Exclamation and Asterisk share their values with Error/Stop,
                // Question, Warning and Information, so those choices land here too. None gives no
                // image.
                case MessageBoxIcon.Hand: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Exclamation: return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Asterisk: return SystemIcons.Information.ToBitmap();
                default: return null;
            }
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                // The default covers OK and any other value, so the array is never empty, which
                // the indexing in Show needs.
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
