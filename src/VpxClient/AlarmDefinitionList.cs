/*
 * Shows alarm definitions as a three-column list (name, where defined, description) on top of
 * AlarmListBase, which supplies the rows and calls CreateSubItemsFor and UpdateItemData to build
 * and refresh their cells. Inline renaming works on the name column only: OnBeginEdit allows it
 * through CanRename, DuplicateText rejects a name already in the list, and OnEndEdit sends the new
 * name to the server with Reconfigure. Double-clicking a row opens the full alarm editor, and the
 * "defined in" link navigates to the entity where the alarm is defined.
 */
namespace VpxClient
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using EvteTo.CustomControls;

    public class AlarmDefinitionList : AlarmListBase
    {
        protected override void CreateSubItemsFor(ListViewItem item)
        {
            Vmomi.Alarm.AlarmState alarmState = (Vmomi.Alarm.AlarmState) ((AlarmItemInfo) item.Tag).Tag;
            // The second argument is the column tag that CanRename and OnLinkLabelClicked compare
            // against ("name", "definedIn"). The third column has no tag, so neither method acts
            // on it.
            base.AddTextSubItem(item, "name", 0, string.Empty);
            base.AddTextSubItem(item, "definedIn", 1, string.Empty);
            base.AddTextSubItem(item, string.Empty, 2, string.Empty);
        }

        private bool CanRename(ListViewItem item, object tag)
        {
            // Only the column tagged "name" can be edited. Editing also needs the Alarm.Edit
            // privilege on the entity that defines the alarm, and CanRenameAlarm must agree for
            // the current managed object.
            if ((string) tag == "name")
            {
                Vmomi.Alarm.AlarmInfo alarmInfo = ((AlarmItemInfo) item.Tag).AlarmInfo;
                if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(alarmInfo.Entity, VmomiSupport.PrivilegeIds.Alarm.Edit) && VpxClient.Common.Util.Helper.CanRenameAlarm(alarmInfo, base.ManagedObject))
                {
                    return true;
                }
            }
            return false;
        }

        public override bool DuplicateText(string name, int index)
        {
            // The name is trimmed before the base check, so " CPU " and "CPU" count as the same
            // name. When a duplicate is found, the user sees a message and the flag is still
            // returned to the caller.
            name = name.Trim();
            bool flag = base.DuplicateText(name, index);
            if (flag)
            {
                base.DoDisplayMessage(global::VpxClient.Common.Localization.Resource.GetString("vpxClient.DuplicateName"));
            }
            return flag;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Only the first selected row is opened. The editor is skipped without a message when
            // the user lacks edit rights or the alarm is not supported.
            if (base.SelectedItems.Count > 0)
            {
                Vmomi.Alarm.AlarmInfo alarmInfo = ((AlarmItemInfo) base.SelectedItems[0].Tag).AlarmInfo;
                if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(alarmInfo.Entity, VmomiSupport.PrivilegeIds.Alarm.Edit) && VpxClient.Alarm.AlarmHelper.IsAlarmSupported(alarmInfo))
                {
                    VpxClient.Alarm.AlarmHelper.EditAlarm(base.ManagedObject, alarmInfo, alarmInfo.Entity);
                }
            }
        }

        public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
        {
            return this.CanRename(item, tag);
        }

        public override bool OnEndEdit(ListViewItem item, string text, object tag)
        {
            bool flag = true;
            text = text.Trim();
            // A name that is blank after trimming is not sent to the server. EscapeEdit is set so
            // the cell is not left in edit mode with the empty text.
            if (text == "")
            {
                base.DoDisplayMessage(global::VpxClient.Common.Localization.Resource.GetString("vpxClient.NameMustBeSpecified"));
                base.EscapeEdit = true;
                return flag;
            }
            try
            {
                // The name is set on the ValueClone result, not on the AlarmInfo the row holds,
                // and that spec is passed to Reconfigure. A server error is shown to the user and
                // the edit is escaped. The method returns true on every path.
                Vmomi.Alarm.AlarmSpec alarmInfo = ((AlarmItemInfo) item.Tag).AlarmInfo;
                Vmomi.Alarm.Alarm alarm = ((AlarmItemInfo) item.Tag).AlarmInfo.Alarm;
                alarmInfo = (Vmomi.Alarm.AlarmSpec) alarmInfo.ValueClone();
                alarmInfo.Name = text;
                alarm.Reconfigure(alarmInfo);
            }
            catch (Exception exception)
            {
                base.DoDisplayMessage(exception.Message);
                base.EscapeEdit = true;
            }
            return flag;
        }

        protected override void OnLinkLabelClicked(LinkObject linkObject)
        {
            // A link with no running app, or whose data is not a managed object, is disabled
            // rather than followed.
            if ((global::VpxClient.Common.Globals.TheApp == null) || !(linkObject.LinkData is QuabeVia.ManagedObject))
            {
                linkObject.Disabled = true;
            }
            else
            {
                QuabeVia.ManagedObject linkData = (QuabeVia.ManagedObject) linkObject.LinkData;
                string tag = (string) ((ColumnHeaderEx) linkObject.Tag).Tag;
                if (tag == "definedIn")
                {
                    global::VpxClient.Common.Globals.TheApp.NavigateTo(linkData, ViewID.Alarms, ViewID.AlarmDefinitions);
                }
            }
        }

        protected override void UpdateItemData(ListViewItem item, Vmomi.Alarm.AlarmInfo alarmInfo, Vmomi.Alarm.AlarmState alarmState)
        {
            string text;
            ((AlarmItemInfo) item.Tag).AlarmInfo = alarmInfo;
            TextObject textObject = this.GetObject(item.SubItems[0]) as TextObject;
            textObject.TextList[0] = alarmInfo.Name;
            item.SubItems[0].Text = textObject.TextList[0];
            // Image 0 marks an enabled alarm and image 1 a disabled one.
            textObject.ImageIndex = alarmInfo.Enabled ? 0 : 1;
            textObject.Invalidate();
            textObject = this.GetObject(item.SubItems[1]) as TextObject;
            // Text for the "defined in" cell: empty when the alarm has no entity, the special root
            // display name for the inventory root folder, and otherwise the entity's inventory
            // name.
            if (alarmInfo.Entity == null)
            {
                text = string.Empty;
            }
            else if (alarmInfo.Entity == VimContext.Service.Inventory.RootFolder)
            {
                text = VpxClientCommon.Util.Helper.GetRootDisplayableName(alarmInfo.Entity);
            }
            else
            {
                text = alarmInfo.Entity.Service.Inventory.GetName(alarmInfo.Entity);
            }
            // An empty text leaves the cell's text and image as they were. When the alarm is
            // defined on the object this list is showing (same Suid), a fixed "this object" label
            // replaces the link. Otherwise the cell becomes a link that carries the entity.
            if (text.Length > 0)
            {
                if (base.ManagedObject.Suid == alarmInfo.Entity.Suid)
                {
                    text = global::VpxClient.Common.Localization.Resource.GetString("vpxClient.AlarmDefinitionList.ThisObject");
                }
                else
                {
                    ((LinkObject) textObject).LinkLabelText = alarmInfo.Entity.Suid;
                    ((LinkObject) textObject).LinkData = alarmInfo.Entity;
                }
                textObject.TextList[0] = text;
                item.SubItems[1].Text = textObject.TextList[0];
                textObject.ImageIndex = this.GetDefinedInImageIndex(alarmInfo.Entity);
            }
            textObject.Invalidate();
            textObject = this.GetObject(item.SubItems[2]) as TextObject;
            textObject.TextList[0] = alarmInfo.Description;
            item.SubItems[2].Text = textObject.TextList[0];
            textObject.Invalidate();
        }

        protected override Vmomi.Core.PropertyCollector.PropertySpecArray PropertySpecs
        {
            get
            {
                // Only each entity's DeclaredAlarmState property is requested. These states are
                // what AlarmListBase turns into rows.
                QuabeVia.PropertyPath[] paths = new QuabeVia.PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.DeclaredAlarmState };
                return QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(paths);
            }
        }
    }
}
