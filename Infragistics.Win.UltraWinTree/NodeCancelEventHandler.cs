namespace Infragistics.Win.UltraWinTree
{
    #region AfterCopyEventHandler

	/// <summary>
	///	The <b>AfterCopyEventHandler</b> delegate represents the method that will
	///	handle the <see cref="UltraTree.AfterCopy"/> event of an <see cref="UltraTree"/> object.
	/// </summary>
	public delegate void AfterCopyEventHandler(object sender, AfterCopyEventArgs e);

    #endregion AfterCopyEventHandler

    #region AfterCutEventHandler

	/// <summary>
	///	The <b>AfterCutEventHandler</b> delegate represents the method that will
	///	handle the <see cref="UltraTree.AfterCut"/> event of an <see cref="UltraTree"/> object.
	/// </summary>
	public delegate void AfterCutEventHandler(object sender, AfterCutEventArgs e);

    #endregion AfterCutEventHandler

	#region AfterPasteEventHandler

	/// <summary>
	///	The <b>AfterPasteEventHandler</b> delegate represents the method that will
	///	handle the <see cref="UltraTree.AfterPaste"/> event of an <see cref="UltraTree"/> object.
	/// </summary>
	public delegate void AfterPasteEventHandler(object sender, AfterPasteEventArgs e);

	#endregion AfterPasteEventHandler

    #region AfterNodeChangedEventHandler

	/// <summary>
	///	The <b>AfterNodeChangedEventHandler</b> delegate represents the method that will
	///	handle the <see cref="UltraTree.AfterNodeChange"/> event of an <see cref="UltraTree"/> object.
	/// </summary>
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    #endregion AfterNodeChangedEventHandler

    #region AfterNodeSelectEventHandler

	/// <summary>
	///	The <b>AfterNodeSelectEventHandler</b> delegate represents the method that will
	///	handle the <see cref="UltraTree.AfterSelect"/> event of an <see cref="UltraTree"/> object.
	/// </summary>
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	#endregion AfterNodeSelectEventHandler
}
