using System.Runtime.InteropServices;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// window functions of user32
	/// </summary>
	internal sealed class NativeMethods
	{
		//places the window above all windows that are not topmost
		internal const int HWND_TOPMOST = -1;

		private NativeMethods()
		{
		}

		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		internal static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
	}
}
