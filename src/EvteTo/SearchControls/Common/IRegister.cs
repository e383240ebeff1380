using System.ComponentModel;

namespace EvteTo.SearchControls.Common
{
	/// <summary>Summary description for IRegister.</summary>
	/// <param name="T">Represents a Component</param>
	public interface IRegister <T> where T : IComponent
	{
		/// <summary>
		/// The item type is limited to IComponent, so only components can be registered.
		/// </summary>
		void Register(T item);		

		/// <summary>
		/// This takes the same item that was passed to Register.
		/// </summary>
		void Unregister(T item);
	}
}
