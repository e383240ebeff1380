/*
 * Subclasses ListViewEx so callers can pause and resume drawing of the sessions list.
 */
using VpxClient.Common.Localization;
using VpxClientCommon.Util;


namespace VpxClient.Admin
{
    public class SessionsListView : EvteTo.CustomControls.ListViewEx
    {
        public SessionsListView()
        {
        }

        /// <summary>
        /// Passes 0 to the inherited SetRedraw, but only while the list is Visible; a hidden list
        /// is left unchanged.
        /// </summary>
        public void StopDraw()
        {
            if (Visible)
                SetRedraw(0);
        }

        /// <summary>
        /// Passes 1 to SetRedraw to undo StopDraw, and again only when Visible.
        /// </summary>
        public void ResumeDraw()
        {
            if (Visible)
                SetRedraw(1);
        }
    }
}
