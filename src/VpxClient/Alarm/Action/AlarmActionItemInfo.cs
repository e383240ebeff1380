/*
 * Extends the ItemInfo list entry with a settable alarm action type.
 */
using EvteTo.CustomControls;

namespace VpxClient.Alarm.Action
{
	public class AlarmActionItemInfo : ItemInfo
	{
      public AlarmActionType AlarmActionType
      {
         get { return m_AlarmActionType; }
         set { m_AlarmActionType = value; }
      }

      #region Member Variables
      private AlarmActionType m_AlarmActionType;
      #endregion
   }
}
