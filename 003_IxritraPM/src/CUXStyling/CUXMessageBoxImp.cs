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
        private readonly Panel titlePanel = new Panel();
        private readonly Label titleLabel = new Label();
        private readonly PictureBox iconBox = new PictureBox();
        private readonly Label messageLabel = new Label();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        public CUXMessageBoxImp()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 150);

            titlePanel.Dock = DockStyle.Top;
            titlePanel.Height = 24;
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.ForeColor = Color.White;
            titlePanel.Controls.Add(titleLabel);

            iconBox.Location = new Point(12, 36);
            iconBox.Size = new Size(32, 32);
            messageLabel.Location = new Point(56, 36);
            messageLabel.Size = new Size(312, 66);

            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 40;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;

            Controls.AddRange(new Control[] { messageLabel, iconBox, buttonPanel, titlePanel });
            CUXTitleBarStyle = CUXTitleBarStyle.DialogStyle;
        }

        public CUXTitleBarStyle CUXTitleBarStyle { get; set; }

        public DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = title;
            titleLabel.Text = title;
            titlePanel.BackColor = (CUXTitleBarStyle == CUXTitleBarStyle.ErrorDialogStyle) ? Color.Firebrick : SystemColors.ActiveCaption;
            messageLabel.Text = message;
            iconBox.Image = GetIcon(icon);

            buttonPanel.Controls.Clear();
            DialogResult[] results = GetResults(buttons);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                buttonPanel.Controls.Add(button);
            }
            AcceptButton = (IButtonControl)buttonPanel.Controls[buttonPanel.Controls.Count - 1];
            CancelButton = (IButtonControl)buttonPanel.Controls[0];
            return ShowDialog();
        }

        private static Image GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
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
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
