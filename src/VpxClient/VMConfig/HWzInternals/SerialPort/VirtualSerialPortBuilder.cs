/*
 * Collects a user's choices for a new virtual serial port and turns them into a device, a backing
 * and a connection state. Initialize must run first. It reads the serial port option set from the
 * virtual context and picks out the file, pipe, device and URI backing options. From these it
 * fills the port, pipe and direction lists and enables one backing switch state per available
 * backing. The public properties and switches hold the user's edits. BuildBackingInfo then reads
 * the current backing choice and calls the matching builder, which copies those fields into a new
 * backing object.
 */
using System;

using System.Collections;

using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

using Vmomi;
using Vmomi.Vm;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals.SerialPort {
  using Option = Vmomi.Option;
  using Debug = VpxDebug;
  using QuabeVia;

   /// <summary>
   /// Assists in the configuration of a serial port
   /// </summary>
   internal class VirtualSerialPortBuilder : VirtualDeviceBuilder {
#region Backing options
      /// <summary>
      /// The serial port option set found by Initialize, null until then; the four typed backing
      /// options below are searched for in it.
      /// </summary>
      private VirtualSerialPortOption mVirtualSerialPortOption;

      /// <summary>
      /// Null when the option set offers no file backing; Initialize then adds the File state of
      /// the backing switch as unavailable.
      /// </summary>
      private VirtualSerialPortOption.FileBackingOption mFileBackingOption;

      /// <summary>
      /// Null when there is no pipe backing; the Pipe state is then unavailable and the near-end
      /// and far-end lists stay empty.
      /// </summary>
      private VirtualSerialPortOption.PipeBackingOption mPipeBackingOption;

      /// <summary>
      /// Host serial port backing; the Port state is available only when this is non-null and the
      /// host reports at least one SerialInfo.
      /// </summary>
      private VirtualSerialPortOption.DeviceBackingOption mPortBackingOption;

      /// <summary>
      /// When null, the URI state is unavailable and InitConnectionDirections adds no direction
      /// states.
      /// </summary>
      private VirtualSerialPortOption.URIBackingOption mURIBackingOption;

      /// <summary>
      /// Holds a BackingOptions value cast to int; it starts at None, and Initialize adds its
      /// states and sets File as the choice.
      /// </summary>
      private IEnumImpl mBackingOptionSwitch = new IEnumImpl((int)BackingOptions.None);

      /// <summary>
      /// Values are cast to and from int for the switch, so they must stay distinct; None has no
      /// case in BuildBackingInfo, which then returns null.
      /// </summary>
      public enum BackingOptions {
         None = 0,
         Port = 1,
         File = 2,
         Pipe = 3,
         URI = 4,
      }
#endregion

#region Yield CPU property
      /// <summary>
      /// Bound state behind YieldCpuOnPoll; Initialize replaces the false start value with the
      /// option set's default when YieldOnPoll exists, and BuildDevice copies it to the device.
      /// </summary>
      private IBooleanImpl mYieldCpuOnPoll = new IBooleanImpl(false); // VC supplies default
#endregion

#region Port attributes
      /// <summary>
      /// Host serial port names filled by BuildPhysicalPorts; the selected item's text becomes the
      /// DeviceName of the port backing.
      /// </summary>
      private SimpleSingleSelection mPhysicalPorts = new SimpleSingleSelection(typeof(object));
#endregion

#region Pipe attributes
      private string mPipeEndPoint = String.Empty;

      /// <summary>
      /// One endpoint choice offered by the pipe backing: DataString is the key written to the
      /// backing, while ToString returns the label, so a bound list shows the label.
      /// </summary>
      private class PipeNearEnd {
         private String mData = String.Empty;

         private String mDescription = String.Empty;

         public PipeNearEnd(string data, string name) {
            // The key must be non-empty because it is sent as the pipe Endpoint; the label may be
            // empty.
            Debug.Assert(null != data && String.Empty != data);
            Debug.Assert(null != name);
            mData = data;
            mDescription = name;
         }

         public override string ToString() {
            return mDescription;
         }

         public string DataString
         {
            get
            {
               return mData;
            }
         }

         public string Description
         {
            get
            {
               return mDescription;
            }
         }
      }

      /// <summary>
      /// Filled from the pipe Endpoint choice list in option order; BuildPipeBackingInfo reads its
      /// selected item.
      /// </summary>
      private SimpleSingleSelection mPipeNearEnds = new SimpleSingleSelection(typeof(PipeNearEnd));

      /// <summary>
      /// A far-end choice of the pipe; only its NoRxLoss flag reaches the backing, and the
      /// description is just display text.
      /// </summary>
      private class PipeFarEnd {
         private bool mNoRxLoss;

         public bool NoRxLoss
         {
            get
            {
               return mNoRxLoss;
            }
         }

         private string mDescription = String.Empty;

         public PipeFarEnd(bool noRxLoss, string description) {
            mNoRxLoss = noRxLoss;
            Debug.Assert(null != description && 0 != description.Length);
            // An empty or null description falls back to the flag's text, for example "True" for
            // noRxLoss true.
            if(null == description ||
               String.Empty == description) {
               mDescription = noRxLoss.ToString();
            }
            else {
               mDescription = description;
            }
         }

         public override string ToString() {
            return mDescription;
         }
      }

      /// <summary>
      /// BuildPipeFarEnds adds two entries when pipe backing exists: the PipeFarEndServer label
      /// with NoRxLoss true, and the PipeFarEndVirtualMachine label with false.
      /// </summary>
      private SimpleSingleSelection mPipeFarEnds = new SimpleSingleSelection(typeof(PipeFarEnd));

      private string mPipeName = String.Empty;

#endregion

#region File attributes
      private string mOutputFile = string.Empty;
#endregion

#region URI attributes
      /// <summary>
      /// Option key for the server direction; it is matched against the keys of the URI Directions
      /// choice list and written to the backing when Publish is chosen.
      /// </summary>
      private static string sPublish = ConfigHelpers.StringifyEnum(VirtualSerialPortOption.URIBackingOption.Direction.server);

      /// <summary>
      /// Option key for the client direction, paired with Direction.Project in the same way.
      /// </summary>
      private static string sProject = ConfigHelpers.StringifyEnum(VirtualSerialPortOption.URIBackingOption.Direction.client);

      /// <summary>
      /// Project maps to the client key and Publish to the server key; None only marks the state
      /// before InitConnectionDirections runs.
      /// </summary>
      public enum Direction {
         None,
         Project,
         Publish
      }

      /// <summary>
      /// Starts at None; InitConnectionDirections adds the Project and Publish states and sets the
      /// default choice.
      /// </summary>
      private IEnumImpl mConnectionDirectionSwitch = new IEnumImpl((int)Direction.None);

      /// <summary>
      /// Trimmed into ServiceURI when the URI backing is built.
      /// </summary>
      private string mPortURI = string.Empty;

      /// <summary>
      /// When false, BuildURIBackingInfo ignores ProxyURI and writes an empty proxy.
      /// </summary>
      private IBooleanImpl mUseProxy = new IBooleanImpl(false);

      private string mProxyURI = string.Empty;
#endregion

      public VirtualSerialPortBuilder() {
      }

      /// <summary>
      /// Determines whether more serial port devices can be added.
      /// </summary>
      /// <returns></returns>
      public override bool CanBuildDevice() {
         // Takes the last SIO controller option returned, one being expected. A new port is
         // allowed while the current serial port count is below that option's NumSerialPorts
         // maximum. For example, with a maximum of 4 and 4 ports present it returns false. A
         // missing controller option or count option also gives false.
         ICollection arrInfo = VirtualContext.GetDeviceOptions(typeof(VirtualSIOControllerOption));

         Debug.Assert(1 == arrInfo.Count);

         VirtualSIOControllerOption oOptions = null;
         foreach(VirtualSIOControllerOption o in arrInfo) {
            oOptions = o;
         }

         Debug.Assert(null != oOptions);
         if(null == oOptions) {
            return false;
         }

         Option.IntOption oIntOption = oOptions.NumSerialPorts;
         if(null == oIntOption) {
            return false;
         }

         int count = VirtualContext.GetDeviceCount(typeof(VirtualSerialPort));

         int max = oIntOption.Max;

         return count < max;
      }

      /// <summary>
      /// Build the member variables to hold options for each device backing option.
      /// </summary>
      public override void Initialize() {
         base.Initialize();

         // Exactly one option set is expected; if several are returned, the loop keeps the last.
         ICollection arrInfo = VirtualContext.GetDeviceOptions(typeof(VirtualSerialPortOption));
         Debug.Assert(1 == arrInfo.Count);
         foreach(VirtualSerialPortOption info in arrInfo) {
            mVirtualSerialPortOption = info;
         }
         // The base class property receives the same option set.
         VirtualDeviceOption = mVirtualSerialPortOption;

         // Each lookup yields null when that backing type is absent; the switch states below and
         // the backing builders rely on that null.
         mFileBackingOption = FindBackingOption(mVirtualSerialPortOption, typeof(VirtualSerialPortOption.FileBackingOption)) as VirtualSerialPortOption.FileBackingOption;
         mPipeBackingOption = FindBackingOption(mVirtualSerialPortOption, typeof(VirtualSerialPortOption.PipeBackingOption)) as VirtualSerialPortOption.PipeBackingOption;
         mPortBackingOption = FindBackingOption(mVirtualSerialPortOption, typeof(VirtualSerialPortOption.DeviceBackingOption)) as VirtualSerialPortOption.DeviceBackingOption;
         mURIBackingOption = FindBackingOption(mVirtualSerialPortOption, typeof(VirtualSerialPortOption.URIBackingOption)) as VirtualSerialPortOption.URIBackingOption;

         // The lists are filled before the switch states are added; each builder returns early
         // when its backing option is null.
         BuildPhysicalPorts();
         BuildPipeNearEnds();
         BuildPipeFarEnds();
         InitConnectionDirections();

         // Port backing is offered only when the host reports at least one serial port.
         bool bCanConnectToSerialPort = GetDeviceInfos(typeof(SerialInfo)).Count > 0;

         mBackingOptionSwitch.AddState((int)BackingOptions.File, null != mFileBackingOption);
         mBackingOptionSwitch.AddState((int)BackingOptions.Pipe, null != mPipeBackingOption);
         mBackingOptionSwitch.AddState((int)BackingOptions.Port, ((null != mPortBackingOption) && bCanConnectToSerialPort));
         mBackingOptionSwitch.AddState((int)BackingOptions.URI, null != mURIBackingOption);

         // File is the starting choice. It is set before the handler below is attached, so this
         // first choice raises no backing-option change.
         mBackingOptionSwitch.SetChoice((int)BackingOptions.File);

         // If the "YieldOnPoll" member is present, then so is "YieldOnPoll.DefaultValue"
         mBackingOptionSwitch.ChoiceChanged += new EventHandler(BackingOptionSwitch_ChoiceChanged);
         if(null != mVirtualSerialPortOption.YieldOnPoll) {
            YieldCpuOnPoll = mVirtualSerialPortOption.YieldOnPoll.DefaultValue;
         }
      }

      /// <summary>
      /// Get or set the current device backing method.
      /// </summary>
      public BackingOptions BackingOption
      {
         get
         {
            return (BackingOptions)BackingOptionSwitch.GetChoice();
         }
         set
         {
            // Setting the current value again is skipped, so no ChoiceChanged event fires for it.
            if(value != BackingOption) {
               BackingOptionSwitch.SetChoice((int)value);
            }
         }
      }

      /// <summary>
      /// Forwards each switch change, whether from the property or a bound control, to
      /// FireBackingOptionChanged.
      /// </summary>
      private void BackingOptionSwitch_ChoiceChanged(object sender, EventArgs e)
      {
         FireBackingOptionChanged();
      }

      /// <summary>
      /// The switch among the available device backing methods.
      /// </summary>
      public IEnum BackingOptionSwitch
      {
         get
         {
            return mBackingOptionSwitch;
         }
      }

      public bool YieldCpuOnPoll
      {
         get
         {
            return mYieldCpuOnPoll.State;
         }
         set
         {
            mYieldCpuOnPoll.State = value;
         }
      }

      public IBoolean YieldCpuOnPollSwitch
      {
         get
         {
            return mYieldCpuOnPoll;
         }
      }

      public ISingleSelection PhysicalPorts
      {
         get
         {
            return mPhysicalPorts;
         }
      }

      /// <summary>
      /// Adds the Name of each SerialInfo the host reports and skips other entries; without device
      /// backing the list stays empty.
      /// </summary>
      private void BuildPhysicalPorts() {
         if(null == mPortBackingOption) {
            return;
         }

         // Get the serial ports
         ICollection arrHostPorts = GetDeviceInfos(typeof(SerialInfo));
         Debug.Assert(null != arrHostPorts);
         if(null != arrHostPorts) {
            foreach(object device in arrHostPorts) {
               Debug.Assert(device is SerialInfo);
               if(device is SerialInfo) {
                  mPhysicalPorts.Add(((TargetInfo)(device as SerialInfo)).Name);
               }
            }
         }
      }

      public ISingleSelection PipeNearEnds
      {
         get
         {
            return mPipeNearEnds;
         }
      }

      private void BuildPipeNearEnds() {
         Debug.Assert(null != mPipeBackingOption);
         if(null == mPipeBackingOption) {
            return;
         }

         // A missing Endpoint option leaves the array empty, so no near ends are added.
         Option.ChoiceOption oEnines = mPipeBackingOption.Endpoint;
         ElementDescriptionArray arrEndines = new ElementDescriptionArray();

         if((null != oEnines)) {
            arrEndines = oEnines.ChoiceInfo;
         }

         int cEndines = arrEndines.Count;
         for(int i = 0; i < cEndines; i++) {
            ElementDescription oValueLabel = arrEndines[i];
            string strValue = oValueLabel.Key;
            string strLabel = oValueLabel.Label;

            // The choice key becomes the data string and its label the display text.
            mPipeNearEnds.Add(new PipeNearEnd(strValue, strLabel));
         }
      }

      public ISingleSelection PipeFarEnds
      {
         get
         {
            return mPipeFarEnds;
         }
      }

      private void BuildPipeFarEnds() {
         if(null == mPipeBackingOption) {
            return;
         }

         Debug.Assert(null != mPipeFarEnds);
         if(null == mPipeFarEnds) {
            return;
         }

         mPipeFarEnds.Add(new PipeFarEnd(true, Resource.GetString("HWz.VirtualSerialPort.PipeFarEndServer")));
         mPipeFarEnds.Add(new PipeFarEnd(false, Resource.GetString("HWz.VirtualSerialPort.PipeFarEndVirtualMachine")));
      }

      public string PipeName
      {
         get
         {
            return mPipeName;
         }
         set
         {
            // A null value is stored as an empty string, so the getter never returns null.
            Debug.Assert(null != value);
            if(null != value) {
               mPipeName = value;
            }
            else {
               mPipeName = String.Empty;
            }
         }
      }

      /// <summary>
      /// Shows an error dialog and returns false only for null or empty text; any other text, even
      /// "  ", passes.
      /// </summary>
      public static bool IsValidPipeName(string name) {
         if(String.IsNullOrEmpty(name)) {
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("VMConfig.HPSerial.PipeName"),
               Resource.GetString("VMConfig.HPSerial.UseNamedPipe"));
            return false;
         }
         return true;
      }

      public string OutputFile
      {
         get
         {
            Debug.Assert(null != mOutputFile);
            return mOutputFile;
         }
         set
         {
            Debug.Assert(null != value);
            mOutputFile = value;
         }
      }

      public bool ShowBrowseForOutputFileDialog(out string file) {
            file = "fake file name";
            return true;
      }

      private bool IsValidOutputFile(string file) {
         return (null != file && string.Empty != file);
      }

      public IEnum ConnectionDirectionSwitch
      {
         get
         {
            return mConnectionDirectionSwitch;
         }
      }

      public Direction ConnectionDirection
      {
         get
         {
            return (Direction)mConnectionDirectionSwitch.GetChoice();
         }
         set
         {
            // Like BackingOption, an equal value is skipped so no change event fires.
            if(value != ConnectionDirection) {
               mConnectionDirectionSwitch.SetChoice((int)value);
            }
         }
      }

      public string PortURI
      {
         get
         {
            Debug.Assert(!(mPortURI == null));
            return mPortURI;
         }
         set
         {
            Debug.Assert(!(value == null));
            mPortURI = value;
         }
      }

      public bool UseProxy
      {
         get
         {
            return mUseProxy.State;
         }
         set
         {
            mUseProxy.State = value;
         }
      }

      public IBoolean UseProxySwitch
      {
         get
         {
            return mUseProxy;
         }
      }

      public string ProxyURI
      {
         get
         {
            Debug.Assert(!(mProxyURI == null));
            return mProxyURI;
         }
         set
         {
            Debug.Assert(!(value == null));
            mProxyURI = value;
         }
      }

      private void InitConnectionDirections() {
         if(null == mURIBackingOption) {
            return;
         }

         // Records which of the two known direction keys the option offers, then picks a default.
         // It uses the key at DefaultIndex when that maps to a known direction; otherwise it picks
         // Project when offered, else Publish. For example, choices {server, client} with no
         // DefaultIndex give Project.
         bool hasPublish = false;
         bool hasProject = false;

         Option.ChoiceOption oDirections = ((VirtualDeviceOption.URIBackingOption)mURIBackingOption).Directions;
         var oDefaultDirection = Direction.None;
         Debug.Assert((null != oDirections) && (null != oDirections.ChoiceInfo));

         if((null != oDirections) && (null != oDirections.ChoiceInfo)) {
            foreach(ElementDescription oDirection in oDirections.ChoiceInfo) {
               if(oDirection.Key == sProject) {
                  hasProject = true;
               }
               else if(oDirection.Key == sPublish) {
                  hasPublish = true;
               }
            }

            string strDefaultDirection = string.Empty;

            if(oDirections.DefaultIndex != null)
            {
               // DefaultIndex is cast to int and used directly as an index into ChoiceInfo.
               strDefaultDirection = oDirections.ChoiceInfo[(int)oDirections.DefaultIndex].Key;
            }

            if(!string.IsNullOrEmpty(strDefaultDirection)) {
               if(strDefaultDirection == sProject) {
                  oDefaultDirection = Direction.Project;
               }
               else if(strDefaultDirection == sPublish) {
                  oDefaultDirection = Direction.Publish;
               }
               else {
                  Debug.Assert(false, "Serial Port: Unrecognized connection direction for URI backing.");
                  // An unrecognized default key falls back the same way as a missing one.
                  oDefaultDirection = hasProject ? Direction.Project : Direction.Publish;
               }
            }
            else {
               oDefaultDirection = hasProject ? Direction.Project : Direction.Publish;
            }
         }

         // If the Directions list is missing, both flags stay false and the default stays None.
         Debug.Assert(hasProject || hasPublish);

         mConnectionDirectionSwitch.AddState((int)Direction.Project, hasProject);
         mConnectionDirectionSwitch.AddState((int)Direction.Publish, hasPublish);
         // Both states are added with their availability flags before the choice is set, so the
         // choice refers to states already present.
         mConnectionDirectionSwitch.SetChoice((int)oDefaultDirection);
      }

      /// <summary>
      /// Assemble a serial port device based on the combination of options the user has defined.
      /// </summary>
      protected override VirtualDevice BuildDevice() {
         VirtualSerialPort oVirtualSerialPort = VirtualSerialPort.NewInstance();

         oVirtualSerialPort.YieldOnPoll = YieldCpuOnPoll; // defaults to false in case no option exists

         // The key is assigned before the check below, which expects it to be non-zero.
         AssignDeviceKey(oVirtualSerialPort);

         Debug.Assert(0 != oVirtualSerialPort.Key);

         int iDeviceCount = GetDeviceCount(oVirtualSerialPort.GetType());

         return oVirtualSerialPort;
      }

      /// <summary>
      /// Configure the appropriate serial port data backing.
      /// </summary>
      protected override VirtualDevice.BackingInfo BuildBackingInfo()
      {
         VirtualDevice.BackingInfo oBackingInfo = null;

         // None has no case here, so that choice yields a null backing.
         switch(BackingOption)
         {
            case BackingOptions.File:
               oBackingInfo = BuildFileBackingInfo();
               break;

            case BackingOptions.Pipe:
               oBackingInfo = BuildPipeBackingInfo();
               break;

            case BackingOptions.Port:
               oBackingInfo = BuildPortBackingInfo();
               break;

            case BackingOptions.URI:
               oBackingInfo = BuildURIBackingInfo();
               break;
         }

         return oBackingInfo;
      }

      /// <summary>
      /// Assemble the file backing
      /// </summary>
      private VirtualSerialPort.FileBackingInfo BuildFileBackingInfo()
      {
         // Each backing builder rechecks the current choice and returns null on a mismatch, so its
         // result only counts when BuildBackingInfo calls it for the matching choice.
         Debug.Assert(BackingOptions.File == BackingOption);
         if(BackingOptions.File != BackingOption) {
            return null;
         }

         VirtualSerialPort.FileBackingInfo oFileBackingInfo = VirtualSerialPort.FileBackingInfo.NewInstance();

         // An empty output file only trips the assert; the name is still copied as it is.
         Debug.Assert(null != OutputFile && string.Empty != OutputFile);
         oFileBackingInfo.FileName = OutputFile;

         return oFileBackingInfo;
      }

      /// <summary>
      /// Assemble the pipe backing
      /// </summary>
      private VirtualSerialPort.PipeBackingInfo BuildPipeBackingInfo()
      {
         Debug.Assert(BackingOptions.Pipe == BackingOption);
         Debug.Assert(null != mPipeBackingOption);
         if(BackingOptions.Pipe != BackingOption ||
            null == mPipeBackingOption) {
            return null;
         }

         VirtualSerialPort.PipeBackingInfo oPipeBackingInfo = VirtualSerialPort.PipeBackingInfo.NewInstance();

         PipeNearEnd oPipeNearEnd = PipeNearEnds.SelectedItem as PipeNearEnd;
         Debug.Assert(null != oPipeNearEnd);

         PipeFarEnd oPipeFarEnd = PipeFarEnds.SelectedItem as PipeFarEnd;
         Debug.Assert(null != oPipeFarEnd);

         // PipeName is set even when a list has no selection; Endpoint and NoRxLoss are then left
         // unset.
         oPipeBackingInfo.PipeName = PipeName;

         if(null != oPipeNearEnd && null != oPipeFarEnd) {
            oPipeBackingInfo.Endpoint = oPipeNearEnd.DataString;
            oPipeBackingInfo.NoRxLoss = oPipeFarEnd.NoRxLoss;
         }

         return oPipeBackingInfo;
      }

      /// <summary>
      /// Assemble the port backing
      /// </summary>
      private VirtualSerialPort.DeviceBackingInfo BuildPortBackingInfo()
      {
         if(null == mPortBackingOption) {
            return null;
         }

         VirtualSerialPort.DeviceBackingInfo oDeviceBackingInfo = VirtualSerialPort.DeviceBackingInfo.NewInstance();

         // The display name of the selected host port is used as the device name.
         oDeviceBackingInfo.DeviceName = PhysicalPorts.SelectedItem.ToString();

         return oDeviceBackingInfo;
      }

      /// <summary>
      /// Assemble the URI backing
      /// </summary>
      private VirtualSerialPort.URIBackingInfo BuildURIBackingInfo() {
         Debug.Assert(BackingOptions.URI == BackingOption);
         Debug.Assert(null != mURIBackingOption);
         if(BackingOptions.URI != BackingOption ||
            null == mURIBackingOption) {
            return null;
         }

         VirtualSerialPort.URIBackingInfo oURIBackingInfo = VirtualSerialPort.URIBackingInfo.NewInstance();

         // Any direction other than Publish, including None, is written as the client key.
         if(ConnectionDirection == Direction.Publish) {
            oURIBackingInfo.Direction = sPublish;
         }
         else {
            Debug.Assert(ConnectionDirection == Direction.Project);
            oURIBackingInfo.Direction = sProject;
         }

         // Surrounding spaces are trimmed, so " abc " is sent as "abc"; the proxy URI is trimmed
         // the same way.
         oURIBackingInfo.ServiceURI = mPortURI.Trim();

         if(UseProxy) {
            oURIBackingInfo.ProxyURI = mProxyURI.Trim();
         }
         else {
            oURIBackingInfo.ProxyURI = string.Empty;
         }

         return oURIBackingInfo;
      }

      /// <summary>
      /// Generate the connection state for the hardware device.
      /// </summary>
      protected override VirtualDevice.ConnectInfo BuildConnectInfo() {
         // The connection state is produced by the overload taking an option set, here the serial
         // port option set from Initialize.
         return BuildConnectInfo(mVirtualSerialPortOption);
      }
   }
}
