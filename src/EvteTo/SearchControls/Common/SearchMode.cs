namespace EvteTo.SearchControls.Common
{
	/// <summary>
	/// Represents the Search Mode
	/// </summary>
	public enum SearchMode
	{
		/// <summary>
		/// Searching, used to display the cancel button
		/// </summary>
		Searching,
		/// <summary>
		/// Stopped, used to diplay the search button
		/// </summary>
		Stopped
	}
}
