/*
 * Immutable argument for the dialog-closed notification, carrying whether the dialog was cancelled
 * and which kind of dialog it was; the constructor fixes both values and they are exposed
 * read-only.
 */
using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for DialogClosedEventArgs.
	/// </summary>
    public class DialogClosedEventArgs : EventArgs
	{
		private bool _dialogCancelled;
		private DialogType _dialogType;

		public DialogClosedEventArgs(bool dialogCancelled, DialogType dialogType)
		{
            _dialogCancelled = dialogCancelled;
            _dialogType = dialogType;
		}

        public bool DialogCancelled
        {
            get
            {
                return _dialogCancelled;
            }
        }

		public DialogType DialogType
		{
			get
			{
				return _dialogType;
			}
		}
	}
}
