namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Represents a view that supports a refreshing mecanism
	/// </summary>
	public interface IRefreshingView
	{
		/// <summary>
		/// Refreshes the view
		/// </summary>
		void RefreshLayout();
	}
}
