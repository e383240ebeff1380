namespace VmomiSupport {
   /// <summary>
   /// The events of a service and of its group, as the views and the connection management
   /// tell them apart.
   /// </summary>
   public enum ServiceEventType {
      Connecting,
      Connected,
      Connection,
      ConnectionStatusChange,
      ConnectionDropped,
      ConnectionRestored,
      ConnectionRejectedEvent,
      ConnectionRejectedByUserEvent,
      ConnectionRejectedByServerEvent,
      ReconnectedEvent,
      ServiceConnected,
      ServiceDisconnectedEvent,
      ServerDisconnected,
      ServerRemoved,
      ServerSwitched,
      Disconnect,
      Disconnection,
      PredisconnectOperation,
      PostdisconnectOperation,
      LoginSucceeded,
      LoginFailed,
      LoggingOut,
      LogoutSucceeded,
      SessionChanged,
      SessionInvalid,
      SessionRenewed,
      SessionTerminated,
      BrandingInfoChange,
      Info,
      Exception,
      OperationFailed,
      CriticalError,
      Releasing,
      Stopped,
   }
}
