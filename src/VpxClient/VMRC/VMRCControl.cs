namespace VpxClient.VMRC
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using EvteToRemoteConsoleTypeLib;
   using QuabeVia.Utils;

   /// <summary>
   /// A text the console control has for the user, shown in the console view's message panel.
   /// </summary>
   public class VMRCControlMessageArgs : EventArgs
   {
      private readonly string mMessage;

      public VMRCControlMessageArgs(string message)
      {
         mMessage = message;
      }

      public string Message
      {
         get { return mMessage; }
      }
   }

   /// <summary>
   /// The embedded remote console of one virtual machine: it attaches the console component to a
   /// console process of the pool, connects it to the machine with a clone ticket of the client's
   /// session, and relays the component's events. Where the component cannot be made (it is not
   /// installed, or the platform has none), InitializationSuccessful is false, the calls leave
   /// the control as it is, and the view is told why at each connect (it clears its message for
   /// each machine it shows).
   /// </summary>
   public class VMRCControl : UserControl
   {
      private EvteToEmbeddedRemoteConsole mConsole;
      private bool mInitializationTried;
      private string mInitializationError;
      private Size mScreenSize;

      public event VMRCMessageReceivedHandler VMRCMessageReceived;
      public event VMRCGrabStateChangedHandler VMRCGrabStateChanged;
      public event VMRCConnectionStateChangedHandler VMRCConnectionStateChanged;
      public event VMRCConsoleSizeChangedHandler VMRCConsoleSizeChanged;
      public event EventHandler<VMRCControlMessageArgs> VMRCControlMessage;

      /// <summary>
      /// Whether the console component could be made.
      /// </summary>
      public bool InitializationSuccessful
      {
         get { return Initialize(); }
      }

      public bool Connected
      {
         get { return mConsole != null && mConsole.getConnectionState() == VMRC_ConnectionState.VMRC_CS_CONNECTED; }
      }

      public bool Disconnected
      {
         get { return !Connected; }
      }

      public bool IsInputGrabbed
      {
         get { return mConsole != null && mConsole.getGrabState() == VMRC_GrabState.VMRC_GS_GRABBED; }
      }

      public int ScreenWidth
      {
         get { return mScreenSize.Width; }
      }

      public int ScreenHeight
      {
         get { return mScreenSize.Height; }
      }

      /// <summary>
      /// Connects the console to the machine, through the server the machine's service is
      /// connected to, with a clone ticket of the client's session.
      /// </summary>
      public void Connect(Vmomi.VirtualMachine vm)
      {
         if (vm == null)
         {
            return;
         }
         if (!Initialize())
         {
            if (VMRCControlMessage != null)
            {
               VMRCControlMessage(this, new VMRCControlMessageArgs(mInitializationError));
            }
            return;
         }
         VmomiSupport.Service service = vm.Service;
         Uri server = service.ConnectionInfo.Url;
         string ticket = service.ServiceInstanceContent.SessionManager.AcquireCloneTicket();
         mConsole.connect(server.Authority, null, true, ticket, null, null, vm.Id, null, null);
      }

      public void Disconnect()
      {
         if (mConsole != null)
         {
            mConsole.disconnect();
         }
      }

      /// <summary>
      /// Releases the keyboard and mouse to the desktop, or grabs them for the console again.
      /// </summary>
      public void ReleaseInput(bool release)
      {
         if (mConsole != null)
         {
            mConsole.setInputRelease(release);
         }
      }

      public void SendCAD()
      {
         if (mConsole != null)
         {
            mConsole.sendCAD();
         }
      }

      public void SetFullScreen()
      {
         if (mConsole != null)
         {
            mConsole.setFullscreen(true);
         }
      }

      /// <summary>
      /// Ends the console process this control is attached to.
      /// </summary>
      public void ShutdownVmrc()
      {
         if (mConsole != null)
         {
            mConsole.shutdown();
            mConsole = null;
         }
      }

      /// <summary>
      /// Makes the console component and attaches it to a process of the pool, once.
      /// </summary>
      private bool Initialize()
      {
         if (mInitializationTried)
         {
            return mConsole != null;
         }
         mInitializationTried = true;
         try
         {
            EvteToEmbeddedRemoteConsoleClass console = new EvteToEmbeddedRemoteConsoleClass();
            string processGuid = VMRCProcessPool.NewVMRCProcessGuid();
            if (string.IsNullOrEmpty(processGuid))
            {
               processGuid = console.startup(2u, VMRC_MessageMode.VMRC_EVENT_MESSAGES, null);
            }
            else
            {
               console.attach(processGuid);
            }
            console.onMessage += OnMessage;
            console.onGrabStateChange += OnGrabStateChange;
            console.onConnectionStateChange += OnConnectionStateChange;
            console.onScreenSizeChange += OnScreenSizeChange;
            mConsole = console;
         }
         catch (Exception e)
         {
            Log.Trace("The remote console could not be made", e);
            mInitializationError = e.Message;
         }
         return mConsole != null;
      }

      private void OnMessage(VMRC_MessageType msgType, string message)
      {
         if (VMRCMessageReceived != null)
         {
            VMRCMessageReceived(message, msgType);
         }
      }

      private void OnGrabStateChange(VMRC_GrabState grabState)
      {
         if (VMRCGrabStateChanged != null)
         {
            VMRCGrabStateChanged(grabState);
         }
      }

      private void OnConnectionStateChange(VMRC_ConnectionState cs, string host, string datacenter, string vmId,
                                           bool userRequested, string reason)
      {
         if (VMRCConnectionStateChanged != null)
         {
            VMRCConnectionStateChanged(cs, host, vmId, userRequested, reason);
         }
      }

      private void OnScreenSizeChange(int width, int height)
      {
         mScreenSize = new Size(width, height);
         if (VMRCConsoleSizeChanged != null)
         {
            VMRCConsoleSizeChanged(mScreenSize);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && mConsole != null)
         {
            try
            {
               mConsole.disconnect();
            }
            catch (Exception e)
            {
               Log.Trace(e);
            }
            mConsole = null;
         }
         base.Dispose(disposing);
      }
   }
}
