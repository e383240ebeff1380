/*
 * Lets the user pick a virtual disk mode through one of two group boxes placed on the same spot: a
 * modern box with an independent checkbox and two independent radios, and a legacy box with
 * persistent, nonpersistent, undoable and append radios. ModesAllowed decides which box is shown
 * and whether the append row appears, while mValue holds the selected mode. Code that sets the
 * mode (Value, ModesAllowed) raises suppressEvents, updates the controls through MarkCurrentValue,
 * then raises ValueChanged itself. User clicks go through the CheckedChanged handlers, which
 * recompute mValue from the controls and raise ValueChanged only when it changed and events are
 * not suppressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.VMConfig
{
   public class DiskModeControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Legacy group box heights: the ESX height leaves room for the append row and the GSX height
      /// does not; ReviseDisplay compares the current height against these to decide whether to
      /// resize.
      /// </summary>
      private const int cHeightESX = 204;
      private const int cHeightGSX =  150;
      #region Fields

      //------------------------------------------------------------------------
      // Controls
      //------------------------------------------------------------------------
      #region Controls
      private System.Windows.Forms.GroupBox grpModern;
      private System.Windows.Forms.CheckBox chkIndep;
      private System.Windows.Forms.Label lblIndep;
      private System.Windows.Forms.RadioButton radIndepPers;
      private System.Windows.Forms.Label lblIndepPers;
      private System.Windows.Forms.RadioButton radIndepNonPers;
      private System.Windows.Forms.Label lblIndepNonPers;
      private System.Windows.Forms.GroupBox grpLegacy;
      private System.Windows.Forms.RadioButton radPers;
      private System.Windows.Forms.Label lblPers;
      private System.Windows.Forms.RadioButton radNonPers;
      private System.Windows.Forms.Label lblNonPers;
      private System.Windows.Forms.RadioButton radUndoable;
      private System.Windows.Forms.Label lblUndoable;
      private System.Windows.Forms.RadioButton radAppend;
      private System.Windows.Forms.Label lblAppend;
      #endregion
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// True while this control changes check states itself, so the handlers still update mValue
      /// but skip raising ValueChanged.
      /// </summary>
      private bool suppressEvents;
      private Vmomi.Vm.Device.VirtualDiskOption.DiskMode mValue;
      /// <summary>
      /// Sizes reported by DesiredSize: the modern layout is shorter, and the legacy layouts and
      /// design mode share the ESX size.
      /// </summary>
      private readonly System.Drawing.Size cSizeModern = new System.Drawing.Size(320, 176);
      private readonly System.Drawing.Size cSizeESX = new System.Drawing.Size(320, 212);
      private DiskModeSet mDiskModeSet = DiskModeSet.Modern;
      /// <summary>
      /// Cleared by the first ReviseDisplay, which moves grpLegacy onto grpModern's location once
      /// so the two boxes occupy the same spot.
      /// </summary>
      private bool mFirstTime = true;
      #endregion


      #region events
      public event EventHandler ValueChanged;
      #endregion
      #region properties

      protected override Size DefaultSize
      {
         get
         {
            // Instance field initializers run before the base constructor, so cSizeESX is already
            // set when the Control constructor reads DefaultSize.
            return this.cSizeESX;
         }
      }

      public DiskModeSet ModesAllowed
      {
         get
         {
            return this.mDiskModeSet;
         }
         set
         {
            // NoModes trips the assert in debug builds and is ignored by the check below in all
            // builds, as is a value equal to the current set.
            VpxDebug.Assert(value != DiskModeSet.NoModes);

            if (value != DiskModeSet.NoModes && value != this.mDiskModeSet)
            {
               // Be careful about firing value changed -
               // the implied diskMode change, if any, 
               // occurs at the end of the routine,
               // using a comparison with a copy of the old mValue.
               // So we need to make sure mValue is correct at
               // that point.

               // save a pristine copy of the mode now.
               Vmomi.Vm.Device.VirtualDiskOption.DiskMode lastValue = this.mValue;
               this.suppressEvents = true;

               this.mDiskModeSet = value;
               // Example: switching from Modern to a legacy set while mValue is
               // independent_persistent; if DiskModeAllowed rejects that pair, mValue becomes
               // persistent, ReviseDisplay shows grpLegacy with radPers checked, and because
               // lastValue differs one ValueChanged is raised after suppression ends.
               if (!ConfigHelpers.DiskModeAllowed(this.mDiskModeSet, this.mValue) )
               {
                  // choose persistent
                  this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent;
               }

               // Runs with events suppressed: checking or unchecking controls here calls the
               // handlers, which may rewrite mValue from the control states, so the comparison
               // below sees that final value.
               ReviseDisplay();      // will mark current value
               this.suppressEvents = false;
               
               // now send the implicit message, if any
               if (lastValue != this.mValue)
               {
                  this.FireValueChanged();
               }
            }
         }
      }

      public Vmomi.Vm.Device.VirtualDiskOption.DiskMode Value
      {
         get
         {
            return this.mValue;
         }

         set
         {
            // A mode that DiskModeAllowed rejects for the current set is ignored apart from the
            // debug assert, and assigning the current mode again does nothing and raises no event.
            bool allowed = ConfigHelpers.DiskModeAllowed(this.mDiskModeSet, value);
            VpxDebug.Assert(allowed);

            if (allowed && value != this.mValue )
            {
               this.suppressEvents = true;

               this.mValue = value;
               MarkCurrentValue();

               this.suppressEvents = false;

               // Raised here rather than from the handlers, which are suppressed above, so one
               // assignment produces one ValueChanged.
               this.FireValueChanged();
            }
         }
      }

      public System.Drawing.Size DesiredSize
      {
         get
         {
            if (this.DesignMode)
            {
               return this.cSizeESX;
            }

            // Reading this property also shows the right group box and marks the current value
            // before a size is chosen.
            ReviseDisplay();
            if (DiskModeSet.Modern == this.mDiskModeSet)
            {
               return this.cSizeModern;
            }
            else
            {
               return this.cSizeESX;
            }

         }
      }

      #endregion
      #region methods
      protected void ReviseDisplay()
      {
         if ( this.mFirstTime )
         {
            this.grpLegacy.Location = this.grpModern.Location;
            this.mFirstTime = false;
         }

         if (DiskModeSet.Modern == this.mDiskModeSet)
         {
            this.grpModern.Show();
            this.grpLegacy.Hide();
         }
         else
         {
            this.grpModern.Hide();
            this.grpLegacy.Show();

            // OldESX gets the taller box with the append row shown; every other non-modern set
            // gets the shorter box with append hidden.
            if (DiskModeSet.OldESX == this.mDiskModeSet)
            {
               // Append's visibility is toggled only when the height actually changes, so repeated
               // calls with the same set leave the controls alone.
               if (this.grpLegacy.Size.Height != cHeightESX)
               {
                  this.grpLegacy.Size = new Size(this.grpLegacy.Size.Width, cHeightESX);

                  // If size has changed, adjust Append.
                  this.radAppend.Show();
                  this.lblAppend.Show();
               }
            }
            else
            {
               if (this.grpLegacy.Size.Height != cHeightGSX)
               {
                  this.grpLegacy.Size = new Size(this.grpLegacy.Size.Width, cHeightGSX);
                  this.radAppend.Hide();
                  this.lblAppend.Hide();
               }
            }
         }

         // Marking runs after the right box is shown, so the control that gets checked is the one
         // the user sees.
         MarkCurrentValue();
      }

      protected void MarkCurrentValue() 
      {
         switch (this.mValue)
         {
            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent:
               // Modern has no persistent radio: persistent there means the independent checkbox
               // is cleared, which disables the independent radios through OnDependenceChanged.
               if ( DiskModeSet.Modern == this.mDiskModeSet)
               {
                  this.chkIndep.Checked = false;
               }
               else
               {
                  this.radPers.Checked = true;
               }
               break;

            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.nonpersistent :
               this.radNonPers.Checked = true;
               break;

            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.undoable :
               this.radUndoable.Checked = true;
               break;

            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.append :
               this.radAppend.Checked = true;
               break;

            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_persistent :
               this.chkIndep.Checked = true;
               this.radIndepPers.Checked = true;
               break;

            case Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_nonpersistent :
               this.chkIndep.Checked = true;
               this.radIndepNonPers.Checked = true;
               break;

            default :
               // Any other mode leaves every control as it is.
               return;
         }
      }

      protected void FireValueChanged()
      {
         if (this.ValueChanged != null )
         {
            // Sends null rather than EventArgs.Empty, so handlers must not rely on the argument.
            this.ValueChanged(this, null);
         }
      }

      #endregion

      public DiskModeControl()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }


      #region Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskModeControl));
         this.grpModern = new System.Windows.Forms.GroupBox();
         this.lblIndepNonPers = new System.Windows.Forms.Label();
         this.radIndepNonPers = new System.Windows.Forms.RadioButton();
         this.lblIndepPers = new System.Windows.Forms.Label();
         this.radIndepPers = new System.Windows.Forms.RadioButton();
         this.lblIndep = new System.Windows.Forms.Label();
         this.chkIndep = new System.Windows.Forms.CheckBox();
         this.grpLegacy = new System.Windows.Forms.GroupBox();
         this.lblAppend = new System.Windows.Forms.Label();
         this.lblUndoable = new System.Windows.Forms.Label();
         this.lblNonPers = new System.Windows.Forms.Label();
         this.lblPers = new System.Windows.Forms.Label();
         this.radAppend = new System.Windows.Forms.RadioButton();
         this.radUndoable = new System.Windows.Forms.RadioButton();
         this.radNonPers = new System.Windows.Forms.RadioButton();
         this.radPers = new System.Windows.Forms.RadioButton();
         this.grpModern.SuspendLayout();
         this.grpLegacy.SuspendLayout();
         this.SuspendLayout();
         // 
         // grpModern
         // 
         resources.ApplyResources(this.grpModern, "grpModern");
         this.grpModern.Controls.Add(this.lblIndepNonPers);
         this.grpModern.Controls.Add(this.radIndepNonPers);
         this.grpModern.Controls.Add(this.lblIndepPers);
         this.grpModern.Controls.Add(this.radIndepPers);
         this.grpModern.Controls.Add(this.lblIndep);
         this.grpModern.Controls.Add(this.chkIndep);
         this.grpModern.Name = "grpModern";
         this.grpModern.TabStop = false;
         // 
         // lblIndepNonPers
         // 
         resources.ApplyResources(this.lblIndepNonPers, "lblIndepNonPers");
         this.lblIndepNonPers.Name = "lblIndepNonPers";
         // 
         // radIndepNonPers
         // 
         resources.ApplyResources(this.radIndepNonPers, "radIndepNonPers");
         this.radIndepNonPers.Name = "radIndepNonPers";
         this.radIndepNonPers.CheckedChanged += new System.EventHandler(this.OnModernRadio);
         // 
         // lblIndepPers
         // 
         resources.ApplyResources(this.lblIndepPers, "lblIndepPers");
         this.lblIndepPers.Name = "lblIndepPers";
         // 
         // radIndepPers
         // 
         resources.ApplyResources(this.radIndepPers, "radIndepPers");
         this.radIndepPers.Name = "radIndepPers";
         this.radIndepPers.CheckedChanged += new System.EventHandler(this.OnModernRadio);
         // 
         // lblIndep
         // 
         resources.ApplyResources(this.lblIndep, "lblIndep");
         this.lblIndep.Name = "lblIndep";
         // 
         // chkIndep
         // 
         resources.ApplyResources(this.chkIndep, "chkIndep");
         this.chkIndep.Name = "chkIndep";
         this.chkIndep.CheckedChanged += new System.EventHandler(this.OnDependenceChanged);
         // 
         // grpLegacy
         // 
         resources.ApplyResources(this.grpLegacy, "grpLegacy");
         this.grpLegacy.Controls.Add(this.lblAppend);
         this.grpLegacy.Controls.Add(this.lblUndoable);
         this.grpLegacy.Controls.Add(this.lblNonPers);
         this.grpLegacy.Controls.Add(this.lblPers);
         this.grpLegacy.Controls.Add(this.radAppend);
         this.grpLegacy.Controls.Add(this.radUndoable);
         this.grpLegacy.Controls.Add(this.radNonPers);
         this.grpLegacy.Controls.Add(this.radPers);
         this.grpLegacy.Name = "grpLegacy";
         this.grpLegacy.TabStop = false;
         // 
         // lblAppend
         // 
         resources.ApplyResources(this.lblAppend, "lblAppend");
         this.lblAppend.Name = "lblAppend";
         // 
         // lblUndoable
         // 
         resources.ApplyResources(this.lblUndoable, "lblUndoable");
         this.lblUndoable.Name = "lblUndoable";
         // 
         // lblNonPers
         // 
         resources.ApplyResources(this.lblNonPers, "lblNonPers");
         this.lblNonPers.Name = "lblNonPers";
         // 
         // lblPers
         // 
         resources.ApplyResources(this.lblPers, "lblPers");
         this.lblPers.Name = "lblPers";
         // 
         // radAppend
         // 
         resources.ApplyResources(this.radAppend, "radAppend");
         this.radAppend.Name = "radAppend";
         this.radAppend.CheckedChanged += new System.EventHandler(this.OnLegacyRadio);
         // 
         // radUndoable
         // 
         resources.ApplyResources(this.radUndoable, "radUndoable");
         this.radUndoable.Name = "radUndoable";
         this.radUndoable.CheckedChanged += new System.EventHandler(this.OnLegacyRadio);
         // 
         // radNonPers
         // 
         resources.ApplyResources(this.radNonPers, "radNonPers");
         this.radNonPers.Name = "radNonPers";
         this.radNonPers.CheckedChanged += new System.EventHandler(this.OnLegacyRadio);
         // 
         // radPers
         // 
         this.radPers.Checked = true;
         resources.ApplyResources(this.radPers, "radPers");
         this.radPers.Name = "radPers";
         this.radPers.TabStop = true;
         this.radPers.CheckedChanged += new System.EventHandler(this.OnLegacyRadio);
         // 
         // DiskModeControl
         // 
         this.Controls.Add(this.grpLegacy);
         this.Controls.Add(this.grpModern);
         this.Name = "DiskModeControl";
         resources.ApplyResources(this, "$this");
         this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
         this.EnabledChanged += new System.EventHandler(this.OnEnabledChanged);
         this.grpModern.ResumeLayout(false);
         this.grpLegacy.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers

      private void OnDependenceChanged(object sender, System.EventArgs e)
      {
         // Recomputes mValue from the checkbox: checked yields whichever independent radio is
         // selected, defaulting to independent persistent when neither is; cleared disables both
         // radios and yields persistent.
         Vmomi.Vm.Device.VirtualDiskOption.DiskMode lastMode = this.mValue;
         if ( this.chkIndep.Checked )
         {
            this.radIndepPers.Enabled = true;
            this.radIndepNonPers.Enabled = true;

            if ( !this.radIndepPers.Checked && !this.radIndepNonPers.Checked )
            {
               this.radIndepPers.Checked = true;
            }

            if ( this.radIndepPers.Checked )
            {
               this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_persistent;
            }
            else
            {
               VpxDebug.Assert(this.radIndepNonPers.Checked);

               this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_nonpersistent;
            }
         }
         else
         {
            this.radIndepPers.Enabled = false;
            this.radIndepNonPers.Enabled = false;

            // choose persistent.
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent;
         }

         // Comparing with lastMode keeps a click that leaves the mode unchanged from raising
         // ValueChanged.
         if (!this.suppressEvents && lastMode != this.mValue )
         {
            FireValueChanged();
         }
      }

      private void OnModernRadio(object sender, System.EventArgs e)
      {
         // Runs for both independent radios, including the one being unchecked, and reads the
         // current radio states rather than the sender.
         Vmomi.Vm.Device.VirtualDiskOption.DiskMode lastMode = this.mValue;
         if ( this.radIndepPers.Checked )
         {
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_persistent;
         }
         else
         {
            VpxDebug.Assert(this.radIndepNonPers.Checked);

            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_nonpersistent;
         }

         if (!this.suppressEvents && lastMode != this.mValue )
         {
            FireValueChanged();
         }
      }

      private void OnLegacyRadio(object sender, System.EventArgs e)
      {
         // Tests the legacy radios in order; if none of persistent, nonpersistent or undoable is
         // checked, the mode is taken to be append.
         Vmomi.Vm.Device.VirtualDiskOption.DiskMode lastMode = this.mValue;
         if ( this.radPers.Checked )
         {
            // choose persistent.
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent;
         }
         else if ( this.radNonPers.Checked )
         {
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.nonpersistent;
         }
         else if ( this.radUndoable.Checked )
         {
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.undoable;
         }
         else
         {
            VpxDebug.Assert(this.radAppend.Checked);
            this.mValue = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.append;
         }

         if (!this.suppressEvents && lastMode != this.mValue )
         {
            FireValueChanged();
         }
      }

      private void OnEnabledChanged(object sender, System.EventArgs e)
      {
         // When enabled, only the visible group box is enabled, so the hidden layout stays inert.
         if (!this.Enabled )
         {
            // disable everything.
            this.grpModern.Enabled = false;
            this.grpLegacy.Enabled = false;
         }
         else
         {
            // enable applicable groupbox 
            this.grpModern.Enabled = this.grpModern.Visible;
            this.grpLegacy.Enabled = this.grpLegacy.Visible;
         }
      }

      private void OnVisibleChanged(object sender, System.EventArgs e)
      {
         // ReviseDisplay runs first so the Visible states that OnEnabledChanged reads are already
         // current.
         ReviseDisplay();
         OnEnabledChanged(sender, e);
      }

      #endregion
   }
}
