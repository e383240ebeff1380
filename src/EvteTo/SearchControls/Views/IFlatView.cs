namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Summary description for IFlatView.
	/// </summary>
	public interface IFlatView
	{
		/// <summary>
		/// Gets or Sets a toggle to indicate if the appearance of the control should be flat
		/// </summary>
		bool Flat
		{
			// This toggle controls whether the control is drawn with a flat appearance.
			get;
			set;
		}

	}
}
