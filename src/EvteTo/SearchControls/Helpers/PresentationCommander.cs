using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Helpers
{
    /**
     * This class is a type of helper class which help presenter command the view conveniently.
     * The view completed the initialization in the application life circle. There is no 
     * other members in the class just a Execute API. Please reference how to use it to implements the form.
     */
    public static class PresentationCommander
    {
        /// <summary>
        /// Runs the command only once the view reports it is initialized. Otherwise the command is
        /// dropped, not queued. A null view throws.
        /// </summary>
        public static void Execute(IInitializedState view, Command command)
        {
            if (view.Initialized && command != null)
            {
                command();
            }
        }
    }
}
