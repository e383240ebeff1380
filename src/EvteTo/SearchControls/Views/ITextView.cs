using System.Drawing;

namespace EvteTo.SearchControls.Views
{
	/// <summary>
	/// Summary description for ITextView.
	/// </summary>
	public interface ITextView
	{
		/// <summary>
		/// Sets or Gets the display text
		/// </summary>
		string DisplayText
		{
			get;
			set;
		}

		/// <summary>
		/// Sets pr Gets the text color
		/// </summary>
		Color TextColor
		{
			get;
			set;
		}

		/// <summary>
		/// This selects the displayed text.
		/// </summary>
		void SelectText();
	}
}
