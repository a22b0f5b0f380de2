// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;

namespace Infragistics.Win
{
	/// <summary>A boolean setting that can also be left to a default.</summary>
	public enum DefaultableBoolean
	{
		Default = 0,
		True = 1,
		False = 2
	}

	/// <summary>How an element's border is drawn.</summary>
	public enum UIElementBorderStyle
	{
		Default = 0,
		None = 1,
		Solid = 2,
		Inset = 3,
		Raised = 4
	}

	/// <summary>How the back colors of an appearance are blended.</summary>
	public enum GradientStyle
	{
		Default = 0,
		None = 1,
		Vertical = 2,
		Horizontal = 3,
		Elliptical = 4
	}

	/// <summary>Transparency of themed elements.</summary>
	public enum Alpha
	{
		Default = 0,
		Opaque = 1,
		Transparent = 2
	}

	/// <summary>Modifier keys named by key action mappings.</summary>
	[Flags]
	public enum SpecialKeys
	{
		Shift = 1,
		Ctrl = 2,
		Alt = 4,
		ShiftCtrl = Shift | Ctrl,
		ShiftAlt = Shift | Alt,
		AltCtrl = Alt | Ctrl,
		All = Shift | Ctrl | Alt
	}

	/// <summary>The two scroll bars of a scrollable control.</summary>
	public enum ScrollBarType
	{
		vertical = 0,
		horizontal = 1
	}

	/// <summary>The appearance properties an element asks to have resolved.</summary>
	[Flags]
	public enum AppearancePropFlags
	{
		BackColor = 1,
		ForeColor = 2,
		BorderColor = 4,
		ImageBackground = 8,
		AllRender = BackColor | ForeColor | BorderColor | ImageBackground
	}
}
