// Stand-in for the management server (see Program.cs): its storage management service, which the
// client reaches beside the server API with the same session. The providers registered with it
// are objects of the store, each with its info and URL; registering and unregistering return the
// service's own task, run to success, or failed with the fault the change raised. It reaches no
// provider: a provider is registered as given, unless its name or URL is registered already.
using System;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineSms() {
         On("Sms.StorageManager.QueryProvider", c => mStore.Objects.OfType<Sms.Provider.Provider>().ToList());
         On("Sms.StorageManager.RegisterProvider", c => SmsTask(() => RegisterProvider(c["providerSpec"])));
         On("Sms.StorageManager.UnregisterProvider", c => SmsTask(() => {
            ManagedObject provider = mStore.Objects.OfType<Sms.Provider.Provider>()
               .FirstOrDefault(p => (string)mStore.Get(p, "info.uid") == (string)c["providerId"]);
            if (provider == null) {
               throw Fault<Vmomi.Fault.NotFound>("The provider " + c["providerId"] + " is not registered");
            }
            mStore.Remove(new[] { provider });
            return null;
         }));
         On("Sms.Provider.Provider.QueryProviderInfo", c => mStore.Get(c.Target, "info"));
         On("Sms.Task.QueryInfo", c => mStore.Get(c.Target, "info"));
      }

      private ManagedObject RegisterProvider(object spec) {
         string name = (string)Data.Get(spec, "name");
         string url = (string)Data.Get(spec, "url");
         if (mStore.Objects.OfType<Sms.Provider.Provider>().Any(p => (string)mStore.Get(p, "info.name") == name
               || (string)mStore.Get(p, "url") == url)) {
            throw Fault<Vmomi.Fault.AlreadyExists>("A provider named " + name + " or at " + url + " is registered already");
         }
         ManagedObject provider = mStore.Create(typeof(Sms.Provider.Provider), "provider", null, null);
         mStore.Set(provider, "info", Data.New(typeof(Sms.Provider.ProviderInfo), "uid", Guid.NewGuid().ToString(), "name", name));
         mStore.Set(provider, "url", url);
         return provider;
      }

      /// <summary>
      /// The storage management service's task of the change: succeeded with its result, or
      /// failed with the fault it raised.
      /// </summary>
      private Sms.Task SmsTask(Func<object> change) {
         object result = null;
         MethodFault error = null;
         try {
            result = change();
         } catch (MethodFault f) {
            error = f;
         }
         ManagedObject task = mStore.Create(typeof(Sms.Task), "smsTask", null, null);
         mStore.Set(task, "info", Data.New(typeof(Sms.TaskInfo), "state", error == null ? "success" : "error",
            "error", error, "result", result));
         return (Sms.Task)task;
      }
   }
}
