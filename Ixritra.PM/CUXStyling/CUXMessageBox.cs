/*
 * Shows message boxes through one shared CUXMessageBoxImp instance. Each Show overload fills in
 * any missing title, buttons or icon with defaults and forwards to that instance's four-argument
 * Show, returning its DialogResult.
 */
using System;
using System.Windows.Forms;


namespace Ixritra.PM.CUXStyling
{
	/// <summary>
	/// Summary description for CUXMessageBox.
	/// </summary>
	public static class CUXMessageBox
	{
        #region Static/Const Data Members

        /// <summary>
        /// Created once when the class is initialized and used by every overload.
        /// </summary>
        private static CUXMessageBoxImp s_cuxMB = new CUXMessageBoxImp();
        #endregion

        #region Static/Const Methods

        public static DialogResult Show(string message)
        {
            // No title, a single OK button and no icon.
            return (s_cuxMB.Show(message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None));
        }

        public static DialogResult Show(string message,
                                               string title)
        {
            return (s_cuxMB.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.None));
        }

        public static DialogResult Show(string message,
                                               string title,
                                               MessageBoxButtons buttons,
                                               MessageBoxIcon icon)
        {
            // MessageBoxIcon.Hand is the same value as Error and Stop, so any error icon switches
            // the shared instance to the error title bar style before it is shown.
            if (icon == MessageBoxIcon.Hand)
            {
                s_cuxMB.CUXTitleBarStyle = CUXTitleBarStyle.ErrorDialogStyle;
            }

            return (s_cuxMB.Show(message, title, buttons, icon));
        }

        public static DialogResult Show(string message,
                                               string title,
                                               MessageBoxButtons buttons)
        {
            // Defaults to no icon and, unlike the four-argument overload, never sets the title bar
            // style.
            return (s_cuxMB.Show(message, title, buttons, MessageBoxIcon.None));
        }
        #endregion
    }
}
