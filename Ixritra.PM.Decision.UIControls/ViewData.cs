namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Raises notifications when the slice, data or style of a view changes.
	/// </summary>
	public class ViewEvents
	{
		/// <summary>
		/// Occurs when the Slice changes.
		/// </summary>
		public event SliceChangedEventHandler SliceChanged;
		/// <summary>
		/// Occurs when the Data changes.
		/// </summary>
		public event DataChangedEventHandler DataChanged;
		/// <summary>
		/// Occurs when the Style changes.
		/// </summary>
		public event StyleChangedEventHandler StyleChanged;

		/// <summary>
		/// This method fires the SliceChanged event.
		/// </summary>
		public void OnSliceChanged()
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot cause a NullReferenceException.
			SliceChangedEventHandler sliceChanged = SliceChanged;
			if (sliceChanged != null)
				sliceChanged();
		}
		/// <summary>
		/// This method fires the DataChanged event.
		/// </summary>
		public void OnDataChanged()
		{
			// Local copy for the same reason as in OnSliceChanged.
			DataChangedEventHandler dataChanged = DataChanged;
			if (dataChanged != null)
				dataChanged();
		}

		/// <summary>
		/// This method fires the StyleChanged event.
		/// </summary>
		public void OnStyleChanged()
		{
			StyleChangedEventHandler styleChanged = StyleChanged;
			if (styleChanged != null)
				styleChanged();
		}
	}


	/// <summary>
	/// This object represents a VBDC view obtained from VIS.  The VBDC model creates instances of
	/// this object for each View in the gallery.
	/// </summary>
	public class ViewData
	{
		#region fields
		private string _url;
		private string _viewName;
		/// <summary>
		/// Created up front so grids sharing this view can subscribe without a null check.
		/// </summary>
		private ViewEvents _viewEvents= new ViewEvents();
		#endregion 

		#region properties

		/// <summary>
		/// URL to the VBDC XML.
		/// </summary>
		public string Url
		{
			get{return _url;}
			set{_url = value;}
		}

		/// <summary>
		/// Name of the View.
		/// </summary>
		public string ViewName
		{
			get{return _viewName;}
			set{_viewName = value;}
		}

		/// <summary>
		/// View events used to coordinate between multiple HtmlDataGrids
		/// </summary>
		public ViewEvents ViewEvents
		{
			get{return _viewEvents;}
			// Handlers attached to the previous instance are not carried over to the new one.
			set{_viewEvents= value;}
		}
		#endregion

	}
}
