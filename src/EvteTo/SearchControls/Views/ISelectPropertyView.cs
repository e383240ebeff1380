using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Summary description for ISelectPropertyView.
	/// </summary>
	public interface ISelectPropertyView : IControlView, IReadOnlyView, IComboView, ITextView, IFlatView {
		/// <summary>Set the combox to the specified item</summary>
		/// <param name="propertyInfo">The item to select</param>
		void SelectProperty(SearchPropertyInfo propertyInfo);
	}
}
