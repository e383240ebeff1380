using System;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Base class for device builders. A context must be attached before Initialize is called.
   /// CreateDeviceSpec builds the device, its backing and its connect info, wraps them in an ADD
   /// spec, and appends that spec to the context's output device changes.
   /// </summary>
   public abstract class VirtualDeviceBuilder
      : IVirtualDeviceBuilder
      , global::IVirtualDeviceBuilderInit
   {
      public IVirtualContext VirtualContext
      {
         get { return mContext; }
      }

      /// <summary>
      /// Notifies that a device backing option
      /// changed (i.e., what the guest gets connected to).
      /// </summary>
      public event EventHandler BackingOptionChanged;

      /// <summary>
      /// Assembles a device based on the current content of the builder.
      /// </summary>
      /// <returns>A device description.</returns>
      Vmomi.Vm.Device.VirtualDeviceSpec IVirtualDeviceBuilder.BuildDeviceSpec()
      {
         // This goes through the virtual CreateDeviceSpec, so a subclass can return null to add no
         // device.
         Vmomi.Vm.Device.VirtualDeviceSpec spec = this.CreateDeviceSpec();
         return spec;
      }

      /// <summary>
      /// Denotes that the content of the builder contains enough
      /// information to try constructing a device spec.
      /// </summary>
      /// <returns>True if enough content has been entered.</returns>
      public virtual bool CanBuildDevice()
      {
         // By default any builder counts as ready. Subclasses that need user input override this.
         return true;
      }

      /// <summary>
      /// Builds the connection settings of the device.
      /// </summary>
      /// <returns>The connection settings.</returns>
      protected abstract Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo();

      /// <summary>
      /// The guts of assembling a device to return to the caller.
      /// </summary>
      /// <returns>A device instance.</returns>
      protected abstract Vmomi.Vm.Device.VirtualDevice BuildDevice();

      protected abstract Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo();

      /// <summary>
      /// The explicit interface members forward to the public methods, so both paths behave the
      /// same.
      /// </summary>
      void global::IVirtualDeviceBuilderInit.AttachContext(IVirtualContext context)
      {
         this.AttachContext(context);
      }

      void global::IVirtualDeviceBuilderInit.Initialize()
      {
         this.Initialize();
      }

      public VirtualDeviceBuilder()
      {
      }

      public void AttachContext(IVirtualContext context)
      {
         VpxDebug.Assert(!(null == context));
         // Every context-based helper below relies on this being set.
         mContext = context;
      }

      public virtual void Initialize()
      {
         // AttachContext must have been called before Initialize.
         VpxDebug.Assert(!(null == mContext));
      }

      /// <summary>
      /// Gets/sets the device option for this instance for later use.
      /// </summary>
      protected Vmomi.Vm.Device.VirtualDeviceOption VirtualDeviceOption
      {
         get { return mVirtualDeviceOption; }
         set { mVirtualDeviceOption = value; }
      }

      /// <summary>
      /// Applies a fresh device key to the device.
      /// </summary>
      /// <remarks>
      /// This operates on the assumption that the device was initialized elsewhere
      /// with a -1 key.
      /// </remarks>
      protected void AssignDeviceKey(Vmomi.Vm.Device.VirtualDevice device)
      {
         VpxDebug.Assert(!(null == this.VirtualContext));
         VpxDebug.Assert(!(null == device));

         // A key is assigned only while the device still has -1. A device that already has any
         // other key keeps it.
         if (null != this.VirtualContext
            && null != device
            )
         {
            VpxDebug.Assert(-1 == device.Key);
            if (-1 == device.Key)
            {
               this.VirtualContext.AssignDeviceKey(device);
            }
         }
      }

      /// <summary>
      /// Reports that the backing option changed to whomever wants to hear it.
      /// </summary>
      protected void FireBackingOptionChanged()
      {
         EventHandler handler = this.BackingOptionChanged;
         if (null != handler)
         {
            // Listeners receive null event args.
            handler(this, null);
         }
      }

      /// <summary>
      /// Gets the number of devices in the virtual machine.
      /// </summary>
      /// <param name="type">A device type.</param>
      /// <returns>The device count.</returns>
      protected int GetDeviceCount(System.Type type)
      {
         // This needs an attached context, unlike GetDeviceInfos, which falls back to an empty
         // list.
         return this.VirtualContext.GetDeviceCount(type);
      }

      /// <summary>
      /// Gets the collection of devices in the virtual machine.
      /// </summary>
      /// <param name="type">A device type.</param>
      /// <returns>The enumeration of devices.</returns>
      protected System.Collections.ICollection GetDeviceInfos(System.Type type)
      {
         return (null != this.VirtualContext
            ? this.VirtualContext.GetDeviceInfos(type)
            : new System.Collections.ArrayList()
            );
      }

      /// <summary>
      /// Changes or returns the setting of whether or not the guest connects
      /// if it starts up. This method triggers any associated notifications.
      /// </summary>
      public bool ConnectAtPowerOn
      {
         // The switch starts as true, so new devices connect at power on unless the user clears
         // it.
         get { return mConnectAtPowerOn.State; }
         set { mConnectAtPowerOn.State = value; }
      }

      /// <summary>
      /// Returns the control bindable switch indicating whether or not the device
      /// will connect to the guest at start up.
      /// </summary>
      public global::VpxClient.Common.ControlBinding.IBoolean ConnectAtPowerOnSwitch
      {
         get
         {
            VpxDebug.Assert(!(null == mConnectAtPowerOn));
            return mConnectAtPowerOn;
         }
      }

      protected void AppendDeviceChangeSpec(Vmomi.Vm.Device.VirtualDeviceSpec spec)
      {
         // Each call adds one more entry to the context's output device changes.
         this.VirtualContext.OutputDeviceSpecs.DeviceChange.Append(spec);
      }

      /// <summary>
      /// Gets the datastore browser.
      /// </summary>
      /// <returns>The datastore browser for the current device.</returns>
      public Vmomi.Host.DatastoreBrowser GetDatastoreBrowser()
      {
         return this.VirtualContext.GetDatastoreBrowser();
      }

      protected Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo(Vmomi.Vm.Device.VirtualDeviceOption option)
      {
         // Guest control defaults to false. It takes the option's default value only when the
         // option exists and reports the setting as supported.
         bool allowGuestControl = false;
         if (null != option && null != option.ConnectOption_ && null != option.ConnectOption_.AllowGuestControl)
         {
            var allowGuestControlOption = option.ConnectOption_.AllowGuestControl;
            if (allowGuestControlOption.Supported)
            {
               allowGuestControl = allowGuestControlOption.DefaultValue;
            }
         }

         return this.BuildConnectInfo(allowGuestControl);
      }

      private Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo(bool allowGuestControl)
      {
         Vmomi.Vm.Device.VirtualDevice.ConnectInfo connect
            = Vmomi.Vm.Device.VirtualDevice.ConnectInfo.NewInstance();

         connect.AllowGuestControl = allowGuestControl;
         // Both the current connection state and the start-up connection state follow
         // ConnectAtPowerOn.
         connect.StartConnected = connect.Connected = ConnectAtPowerOn;

         return connect;
      }

      /// <summary>
      /// Assembles a new device spec using any user input to override
      /// default settings from the mock-up.
      /// </summary>
      /// <returns>The device spec.</returns>
      /// <remarks>
      /// <p>It does not break apart the device spec -- the caller will
      /// need to do that as appropriate.</p>
      /// </remarks>
      protected virtual Vmomi.Vm.Device.VirtualDeviceSpec CreateDeviceSpec()
      {
         Vmomi.Vm.Device.VirtualDeviceSpec spec = null;
         // A null device yields a null spec, and nothing is appended to the context's output.
         Vmomi.Vm.Device.VirtualDevice device = this.BuildDevice();
         if (null != device)
         {
            // BuildDevice must leave Backing and Connectable unset, because both are filled in
            // here.
            VpxDebug.Assert(null == device.Connectable);
            VpxDebug.Assert(null == device.Backing);
            device.Backing = this.BuildBackingInfo();
            device.Connectable = this.BuildConnectInfo();

            spec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
            spec.Device = device;
            spec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
            // This may be null, in which case the spec carries no file operation.
            spec.FileOperation_ = mFileOperation;

            // This runs after BuildDevice, so a controller key the subclass already set is kept.
            TryAssignPciKey(device, mVirtualDeviceOption);

            // The spec is both appended to the context's output and returned. Each call appends
            // another spec.
            this.VirtualContext.OutputDeviceSpecs.DeviceChange.Append(spec);
         }

         return spec;
      }

      /// <summary>
      /// A device gets the context's PCI controller key only when its option names a PCI controller
      /// type, or a type derived from one, and only if it has no controller key yet.
      /// </summary>
      private void TryAssignPciKey(Vmomi.Vm.Device.VirtualDevice device, Vmomi.Vm.Device.VirtualDeviceOption option)
      {
         if (null == option)
         {
            return;
         }
         if (null == option.ControllerType)
         {
            return;
         }

         bool isPci = typeof(Vmomi.Vm.Device.VirtualPCIController).IsAssignableFrom(option.ControllerType);
         if (!isPci)
         {
            return;
         }

         if (null != device)
         {
            if (!device.ControllerKey.HasValue)
            {
               device.ControllerKey = this.VirtualContext.PciControllerKey;
            }
         }
      }

      /// <summary>
      /// Gets the file operation property, if any, that this builder uses to create specs.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation? FileOperation
      {
         get { return mFileOperation; }
         set
         {
            if (ReferenceEquals(null, mFileOperation) == true)
            {
               mFileOperation = Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.create;
            }
            mFileOperation = value;
         }
      }

      /// <summary>
      /// Returns the first backing option whose runtime type is exactly backingOptionType.
      /// Subclasses of that type do not match. Returns null if nothing matches or deviceOption is
      /// null.
      /// </summary>
      protected Vmomi.Vm.Device.VirtualDeviceOption.BackingOption
         FindBackingOption(Vmomi.Vm.Device.VirtualDeviceOption deviceOption
            , System.Type backingOptionType)
      {
         VpxDebug.Assert(backingOptionType.IsSubclassOf(typeof(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption)));
         VpxDebug.Assert(!(null == deviceOption));

         Vmomi.Vm.Device.VirtualDeviceOption.BackingOption
            backingOption = null;
         if (null != deviceOption)
         {
            foreach (object option in deviceOption.BackingOption_)
            {
               if (null != option
                  && option.GetType() == backingOptionType
                  )
               {
                  backingOption = option as Vmomi.Vm.Device.VirtualDeviceOption.BackingOption;
                  break;
               }
            }
         }

         return backingOption;
      }

      /// <summary>
      /// Gets the datastore browser UI of the current context.
      /// </summary>
      public global::VpxClientCommon.DatastoreBrowserClient.IDatastoreBrowserUI
         DatastoreBrowserUI { get { return this.VirtualContext.DatastoreBrowserUI; } }

      /// <summary>
      /// A record of the current device virtual hardware.
      /// </summary>
      private IVirtualContext mContext;
      /// <summary>
      /// A record of the device type option for the selected device.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceOption mVirtualDeviceOption;
      /// <summary>
      /// A value indicating whether or not to connect the device when the
      /// virtual machine starts up.
      /// </summary>
      private global::VpxClient.Common.ControlBinding.IBooleanImpl
         mConnectAtPowerOn = new global::VpxClient.Common.ControlBinding.IBooleanImpl(true);
      /// <summary>
      /// This stays null until FileOperation is set.
      /// </summary>
      private System.Nullable<Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation> mFileOperation;
   }
}
