/*
 * A TreeView subclass that adds nothing but an empty constructor.
 */
using System.Windows.Forms;
using Vmomi;
using Vmomi.Vm;
using Vmomi.Vm.Check;
using Vmomi.Action;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.VMMigration
{
   public class MigrationCompatibilityTree : TreeView
   {
      public MigrationCompatibilityTree()
      {
      }
   }
}
