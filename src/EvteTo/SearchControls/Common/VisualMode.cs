namespace EvteTo.SearchControls.Common
{
	/// <summary>
	/// Defines various visual states
	/// </summary>
	public enum VisualMode
	{
		/// <summary>
		/// Simple, used to diplay the search text box
		/// </summary>
		Simple,
		/// <summary>
		/// Used to diplay the Advanced view
		/// </summary>
		Advanced
	}
}
