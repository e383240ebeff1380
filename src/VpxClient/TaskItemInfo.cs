/*
 * Stores a task's TaskInfo and an event chain path alongside the ItemInfo data. The path starts as
 * an empty string rather than null, while TaskInfo starts null until it is assigned.
 */
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using QuabeVia;
using VmomiSupport;

namespace VpxClient
{
   public class TaskItemInfo : ItemInfo
   {
      public string EventChainPath
      {
         get { return m_eventChainPath; }
         set { m_eventChainPath = value; }
      }

      public Vmomi.TaskInfo TaskInfo
      {
         get { return m_taskInfo; }
         set { m_taskInfo = value; }
      }

      private Vmomi.TaskInfo m_taskInfo;
      private string m_eventChainPath = string.Empty;
   }
}
