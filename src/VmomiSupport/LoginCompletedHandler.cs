namespace VmomiSupport {
   /// <summary>
   /// Told that a login that VcService.StartLogin started has ended.
   /// </summary>
   public delegate void LoginCompletedHandler(LoginWorker worker, LoginCompletedEventArgs args);
}
