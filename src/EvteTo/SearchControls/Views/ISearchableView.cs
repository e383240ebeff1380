namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Summary description for ISearchableView.
	/// </summary>
	public interface ISearchableView
	{
		/// <summary>
		/// Sets or Gets a toggle to indicate if searching is allowed
		/// </summary>
		bool AllowSearch {
			// This toggle indicates whether searching is allowed.
			get;
			set;
		}
	}
}
