using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Represents a drop down list
	/// </summary>
	public interface IComboView
	{
		/// <summary>
		/// Binds the list to an object
		/// </summary>
		/// <param name="spec">The list source</param>
		void BindDropDown(SearchSpec spec);

		/// <summary>
		/// Shows the drop-down content
		/// </summary>
		void ShowDropDown();
	}
}
