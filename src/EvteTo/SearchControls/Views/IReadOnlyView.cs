namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Summary description for IReadOnlyView.
	/// </summary>
	public interface IReadOnlyView
	{
		/// <summary>
		/// Gets or Sets a toggle indicating if the view is in a read-only mode
		/// </summary>
		bool ReadOnly
		{
			// This toggle indicates whether the view is in read-only mode.
			get;
			set;
		}
	}
}
