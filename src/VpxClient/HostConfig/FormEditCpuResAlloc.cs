/*
 * Edits a system resource pool's CPU and memory allocation through two identical editor groups.
 * Setting ResInfo copies the pool's allocations into the controls through Show. On OK,
 * ApplyChanges creates any missing config or allocation objects and writes the controls back
 * through Apply into the same pool object. Memory is left untouched when EnableMemoryControls has
 * disabled its group. An unlimited limit is written back as -1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The dialog of the host CPU/memory page that edits one system resource pool's allocation:
   /// for the CPU (MHz) and the memory (MB), the shares, the reservation, whether it may grow
   /// and the limit. It edits ResInfo (a copy the page hands it); the page sends it on OK. The
   /// memory part can be turned off for a pool whose memory is not edited here.
   /// </summary>
   public class FormEditCpuResAlloc : FormPropertiesBase
   {
      /// <summary>
      /// The editors of one resource.
      /// </summary>
      private class AllocationEditor
      {
         /// <summary>
         /// All controls live in Group, which the form adds to itself, so enabling or disabling the
         /// group covers the whole resource.
         /// </summary>
         public readonly GroupBox Group = new GroupBox();
         public readonly ComboBox SharesLevel = new ComboBox();
         public readonly NumericUpDown Shares = new NumericUpDown();
         public readonly NumericUpDown Reservation = new NumericUpDown();
         public readonly CheckBox Expandable = new CheckBox();
         public readonly CheckBox Unlimited = new CheckBox();
         public readonly NumericUpDown Limit = new NumericUpDown();

         public AllocationEditor(string titleId, int top)
         {
            Group.Text = Resource.GetString(titleId);
            Group.Location = new Point(8, top);
            Group.Size = new Size(360, 130);
            Row("HostConfig.FormEditCpuResAlloc.Shares", SharesLevel, 20);
            SharesLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            SharesLevel.Width = 100;
            // The level list holds the enum values themselves, so SelectedItem can be compared
            // with and cast back to SharesInfo.Level.
            foreach (SharesInfo.Level level in Enum.GetValues(typeof(SharesInfo.Level)))
            {
               SharesLevel.Items.Add(level);
            }
            Shares.Location = new Point(250, 20);
            Shares.Width = 100;
            // NumericUpDown allows values only up to 100 by default and throws when Value is set
            // above Maximum, so the maxima are raised before Show assigns server values.
            Shares.Maximum = int.MaxValue;
            Group.Controls.Add(Shares);
            // The share count is editable only for the custom level; the handler runs when Show
            // selects a level as well as on user changes.
            SharesLevel.SelectedIndexChanged += delegate { Shares.Enabled = Equals(SharesLevel.SelectedItem, SharesInfo.Level.custom); };
            Row("HostConfig.FormEditCpuResAlloc.Reservation", Reservation, 48);
            Reservation.Maximum = long.MaxValue;
            Expandable.Text = Resource.GetString("HostConfig.FormEditCpuResAlloc.Expandable");
            Expandable.Location = new Point(140, 74);
            Expandable.AutoSize = true;
            Group.Controls.Add(Expandable);
            Row("HostConfig.FormEditCpuResAlloc.Limit", Limit, 100);
            Limit.Maximum = long.MaxValue;
            Unlimited.Text = Resource.GetString("HostConfig.FormEditCpuResAlloc.Unlimited");
            Unlimited.Location = new Point(250, 101);
            Unlimited.AutoSize = true;
            // The limit box is disabled while unlimited is checked, and Apply then ignores its
            // value.
            Unlimited.CheckedChanged += delegate { Limit.Enabled = !Unlimited.Checked; };
            Group.Controls.Add(Unlimited);
         }

         private void Row(string labelId, Control editor, int top)
         {
            Label label = new Label();
            label.Text = Resource.GetString(labelId);
            label.Location = new Point(10, top + 3);
            label.Size = new Size(128, 16);
            editor.Location = new Point(140, top);
            editor.Width = 100;
            Group.Controls.Add(label);
            Group.Controls.Add(editor);
         }

         public void Show(ResourceAllocationInfo info)
         {
            // A null allocation leaves the editors as they were.
            if (info == null)
            {
               return;
            }
            if (info.Shares != null)
            {
               SharesLevel.SelectedItem = info.Shares.Level_;
               // Negative server values are raised to 0 because the controls keep the default
               // minimum of 0 and would reject them.
               Shares.Value = Math.Max(0, info.Shares.Shares);
            }
            Reservation.Value = Math.Max(0, info.Reservation ?? 0);
            Expandable.Checked = info.ExpandableReservation == true;
            // A missing or negative limit means unlimited. Example: a limit of -1 checks Unlimited
            // and shows 0 in the disabled limit box.
            Unlimited.Checked = !info.Limit.HasValue || info.Limit.Value < 0;
            Limit.Value = Math.Max(0, info.Limit ?? 0);
            Limit.Enabled = !Unlimited.Checked;
         }

         public void Apply(ResourceAllocationInfo info)
         {
            // Missing shares are created, and the level is written only when one is selected, so
            // an unselected list keeps the existing level.
            if (info.Shares == null)
            {
               info.Shares = SharesInfo.NewInstance();
            }
            if (SharesLevel.SelectedItem != null)
            {
               info.Shares.Level_ = (SharesInfo.Level)SharesLevel.SelectedItem;
            }
            // The casts fit because each control's maximum matches the target type.
            info.Shares.Shares = (int)Shares.Value;
            info.Reservation = (long)Reservation.Value;
            info.ExpandableReservation = Expandable.Checked;
            // Unlimited is written as -1, which Show reads back as unlimited.
            info.Limit = Unlimited.Checked ? -1 : (long)Limit.Value;
         }
      }

      private readonly AllocationEditor mCpu = new AllocationEditor("HostConfig.FormEditCpuResAlloc.Cpu", 8);
      private readonly AllocationEditor mMemory = new AllocationEditor("HostConfig.FormEditCpuResAlloc.Memory", 146);
      private Vmomi.Host.SystemResourceInfo mResInfo;

      public FormEditCpuResAlloc()
      {
         Text = Resource.GetString("HostConfig.FormEditCpuResAlloc.Title");
         mHelpID = "IDH_HOST_SYSTEM_RESOURCES";
         Controls.Add(mCpu.Group);
         Controls.Add(mMemory.Group);
      }

      public HostSystem Host { get; set; }

      /// <summary>
      /// The pool being edited; setting it shows its allocation.
      /// </summary>
      public Vmomi.Host.SystemResourceInfo ResInfo
      {
         get { return mResInfo; }
         set
         {
            mResInfo = value;
            // The title resource is formatted with the pool's key, or with an empty string when no
            // pool is given.
            Text = string.Format(Resource.GetString("HostConfig.FormEditCpuResAlloc.Title"), value == null ? "" : value.Key);
            // Without a config, the editors keep their previous values.
            if (value != null && value.Config != null)
            {
               mCpu.Show(value.Config.CpuAllocation);
               mMemory.Show(value.Config.MemoryAllocation);
            }
         }
      }

      public void EnableMemoryControls(bool enable)
      {
         mMemory.Group.Enabled = enable;
      }

      protected override void ApplyChanges()
      {
         if (mResInfo == null)
         {
            return;
         }
         if (mResInfo.Config == null)
         {
            mResInfo.Config = ResourceConfigSpec.NewInstance();
         }
         if (mResInfo.Config.CpuAllocation == null)
         {
            mResInfo.Config.CpuAllocation = ResourceAllocationInfo.NewInstance();
         }
         mCpu.Apply(mResInfo.Config.CpuAllocation);
         // A disabled memory group leaves the memory allocation unchanged, even when it is null.
         if (mMemory.Group.Enabled)
         {
            if (mResInfo.Config.MemoryAllocation == null)
            {
               mResInfo.Config.MemoryAllocation = ResourceAllocationInfo.NewInstance();
            }
            mMemory.Apply(mResInfo.Config.MemoryAllocation);
         }
      }
   }
}
