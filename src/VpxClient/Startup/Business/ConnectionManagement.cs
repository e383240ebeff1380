/*
 * Turns connection and session events from services into UI responses: dialogs, a coloured
 * status-bar warning, or closing or exiting the main form. The constructor subscribes to the one
 * service it is given. AttachToGroup then replaces that with subscriptions to every participating
 * service of the multi-service group for it, and follows the group's add and remove notifications
 * to keep the subscriptions in step. Most handlers branch on how many services are still
 * connected. With none left, the form is closed or the application exits; otherwise the status-bar
 * warning is refreshed, and a flag keeps its click handler registered at most once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using QuabeVia.Utils;
using static QuabeVia.Utils.Log;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Licensing;
using VpxClientCommon.Util;
using Application = System.Windows.Forms.Application;
using Resource = VpxClient.Common.Localization.Resource;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.Startup.Business
{
   public class ConnectionManagement : IDisposable
   {
      private static readonly Logger MgmtLog = new Logger("VICnMngt");

      private readonly Service _service;
      private readonly Form1 _mainForm;

      /// <summary>
      /// True while OnStatusBarClick is registered with the application's status bar, so repeated
      /// show and clear calls add and remove it only once each.
      /// </summary>
      private bool mSubscribedForStatusBarClick;

      public ConnectionManagement(Service service, Form1 mainForm)
      {
         _mainForm = mainForm;
         _service = service;
         // Subscribing here means events raised before AttachToGroup are still handled;
         // AttachToGroup removes this direct subscription before hooking the group.
         SubscribeForServiceEvents("Constructor", _service);
      }

      /// <summary>
      /// Subscribe or unsubscribe for Service events.
      /// We subscribe anywhere and unsubscribe also anywhere
      /// as long we keep balanced: only once we do it.
      /// </summary>
      private void ChangeServiceEventsSubscription(string callerName, Service service, bool add)
      {
         // Removing before adding makes the call idempotent for the same service. Removing a
         // handler that is not registered does nothing for a delegate, and add after remove leaves
         // one registration, so calling subscribe twice never delivers an event twice.
         service.EventListeners -= OnServiceEvent;
         if (add)
         {
            service.EventListeners += OnServiceEvent;
            MgmtLog.Trace(callerName + " subscribe to " + service, TraceType.Special);
         }
         else
         {
            MgmtLog.Trace(callerName + " unsubscribe from " + service, TraceType.Special);
         }
      }

      private void SubscribeForServiceEvents(string callerName, Service service)
      {
         ChangeServiceEventsSubscription(callerName, service, true);
      }

      private void UnSubscribeForServiceEvents(string callerName, Service service)
      {
         ChangeServiceEventsSubscription(callerName, service, false);
      }

      private void OnServiceEvent(ServiceEventArgs args)
      {
         MgmtLog.Trace("OnServiceEvent " + args.EventType + " for " + args.Service + 
                       " : " + (args.Message ?? "No detail"), TraceType.Special);

         // Event types not listed here are only traced.
         switch (args.EventType)
         {
            case ServiceEventType.OperationFailed:
            case ServiceEventType.Exception:
               Dialogs.ShowException(args.Error);
               break;
            case ServiceEventType.Info:
               Dialogs.ShowInfo(args.Message);
               break;
            case ServiceEventType.ConnectionDropped:
               // ensure that we process it on the UI thread
               SynchronizationContext.Current.Post(PostConnectionDropped, args);
               break;
            case ServiceEventType.ServerDisconnected:
               //The server is disconnected and server properties might be not reliable, so launching a login wizard. 
               OnServerDisconnected(args);
               break;
            case ServiceEventType.SessionInvalid:
               OnSessionInvalid(args);
               break;
            case ServiceEventType.SessionRenewed:
               OnSessionRenewed(args);
               break;
            case ServiceEventType.ConnectionRestored:
               OnConnectionRestored();
               break;
            case ServiceEventType.SessionTerminated:
               OnSessionTerminated(args);
               break;
            case ServiceEventType.SessionChanged:
               OnSessionChanged();
               break;
         }
      }

      // handler to be able to execute OnConnectionDropped on the UI thread
      private void PostConnectionDropped(object args)
      {
         // The state arrives as object; any value that is not ServiceEventArgs is ignored.
         var serviceArgs = args as ServiceEventArgs;
         if (serviceArgs != null)
         {
            OnConnectionDropped(serviceArgs);
         }
      }

      /// <summary>
      /// One flag covers the whole batch, so every listed service is either subscribed or
      /// unsubscribed. The warning is then recomputed because the disconnected count may have
      /// changed.
      /// </summary>
      private void OnServicesAddedOrRemoved(ServiceAddRemoveEventArgs args)
      {
         foreach (Service serv in args.Services)
         {
            ChangeServiceEventsSubscription("OnServicesAddedOrRemoved", serv, args.AreServicesAdded);
         }
         RefreshConnectionWarning();
      }

      private void OnStatusBarClick(object sender, EventArgs e)
      {
         var title = Resource.GetString("vpxClient.Main.ServiceConnectionLostWarning");
         var details = GetWarningDetails();
         var caption = Resource.GetString("vpxClient.Main.ConnectionError");

         Dialogs.ShowWarning(_mainForm, title, details, caption);
      }

      /// <summary>
      /// Produces one display name per disconnected service in the group, joined by newlines; with
      /// none disconnected the result is an empty string.
      /// </summary>
      private string GetWarningDetails()
      {
         var sb = new List<string>();
         var svcGrp = ServiceManager.MultiServiceGroupFor(_service);

         foreach(var svc in svcGrp.DisconnectedServices)
         {
            sb.Add(Helper.GetRootDisplayableName(svc));
         }

         return string.Join(Environment.NewLine, sb.ToArray());
      }

      #region AttachToGroup

      /// <summary>
      /// Registers for group membership changes and subscribes each current participant; the
      /// remove-then-add in ChangeServiceEventsSubscription keeps a service that is already
      /// subscribed from being counted twice.
      /// </summary>
      private void HookServiceEvents()
      {
         var svcGrp = ServiceManager.MultiServiceGroupFor(_service);
         svcGrp.ServiceAddRemoveListeners += OnServicesAddedOrRemoved;
         foreach (Service serv in svcGrp.ParticipatingServices)
         {
            SubscribeForServiceEvents("HookServiceEvents", serv);
         }
      }

      private void UnHookServiceEvents()
      {
         var svcGrp = ServiceManager.MultiServiceGroupFor(_service);
         // Without a group there is nothing to unhook, so Dispose does nothing.
         if (svcGrp == null)
         {
            return;
         }

         svcGrp.ServiceAddRemoveListeners -= OnServicesAddedOrRemoved;
         foreach (Service serv in svcGrp.ParticipatingServices)
         {
            UnSubscribeForServiceEvents("UnHookServiceEvents", serv);
         }
      }

      private void SubscribeForStatusBarClick()
      {
         if (!mSubscribedForStatusBarClick)
         {
            Globals.TheApp.SetStatusBarClickEvent(OnStatusBarClick, 1);
            mSubscribedForStatusBarClick = true;
         }
      }

      private void UnsubscribeForStatusBarClick()
      {
         if (mSubscribedForStatusBarClick)
         {
            Globals.TheApp.RemoveStatusBarEvent(OnStatusBarClick, 1);
            mSubscribedForStatusBarClick = false;
         }
      }

      /// <summary>
      /// A single-host inventory always uses the host-lost text. Otherwise the count chooses the
      /// text: 3 disconnected gives the plural format filled with 3, 1 gives the singular format,
      /// and 0 leaves the text empty.
      /// </summary>
      private void ShowNotConnectedWarning()
      {
         string statusBarText = string.Empty;

         if (_service.Inventory.IsSingleHost)
         {
            statusBarText = Resource.GetString("vpxClient.Main.HostConnectionLost");
         }
         else
         {
            var disconnectedCnt = Helper.GetNumberOfDisconnectedServices(_service);
            if (disconnectedCnt > 0)
            {
               statusBarText = disconnectedCnt > 1
                                  ? String.Format(Resource.GetString("vpxClient.Main.ServiceConnectionLostPlural"), disconnectedCnt)
                                  : String.Format(Resource.GetString("vpxClient.Main.ServiceConnectionLostSingle"), disconnectedCnt);
            }
         }

         // An empty text returns early without clearing anything, so any warning and click handler
         // already shown stay in place.
         if (String.IsNullOrEmpty(statusBarText))
         {
            MgmtLog.Trace("ConnectionManagement.ShowNotConnectedWarning: Null Text", TraceType.Special);
            return;
         }

         MgmtLog.Trace("ConnectionManagement.ShowNotConnectedWarning: " + statusBarText, TraceType.Special);

         SetStatusBarText(statusBarText);
         SubscribeForStatusBarClick();
      }

      private void ClearNotConnectedWarning()
      {
         MgmtLog.Trace("ClearNotConnectedWarning", TraceType.Special);

         UnsubscribeForStatusBarClick();

         SetStatusBarText(String.Empty);
      }

      // SetStatusBarText as a helper
      private static void SetStatusBarText(string statusBarText)
      {
         var statusBarBackgroundColor = Color.FromArgb(VpxClient.Licensing.Util.E_RED,
                                                       VpxClient.Licensing.Util.E_GREEN,
                                                       VpxClient.Licensing.Util.E_BLUE);
         var statusBarForegroundColor = Color.White;
         Globals.TheApp.SetStatusBarText(statusBarText, 1,
                                         statusBarBackgroundColor, statusBarForegroundColor);
      }

      #endregion AttachToGroup

      #region ServiceEvent handlers

      /// <summary>
      /// Runs from the posted callback. With no connected service left, the user is offered a
      /// reconnect dialog; if at least one service is still connected, only the status-bar warning
      /// is updated.
      /// </summary>
      private void OnConnectionDropped(ServiceEventArgs args)
      {
         // A form that is null or already disposed cannot own the dialogs below, so the event is
         // dropped with only a trace.
         if (_mainForm == null)
         {
            MgmtLog.Trace("OnConnectionDropped:Main Form is null", TraceType.Special);
            return;
         }
         if (_mainForm.IsDisposed)
         {
            MgmtLog.Trace("OnConnectionDropped:Main Form is Disposed", TraceType.Special);
            return;
         }

         var connectedCount = Helper.GetNumberOfConnectedServices(_service);
         MgmtLog.Trace(string.Format("OnConnectionDropped:GetNumberOfConnectedServices = {0}", connectedCount), 
                       TraceType.Special);

         // if there is no connection to the service (server)
         if (connectedCount == 0)
         {
            // show a window asking the user if he wants to try reconnecting
            MgmtLog.Trace("OnConnectionDropped:Show Reconnect...", TraceType.Special);

            // Abort leads to the connection-lost message and Cancel closes the form for re-login;
            // any other result leaves the form open.
            var result = FormVpxReconnect.DoShowDialog(_mainForm, args.Service);

            if (result == DialogResult.Abort) // failed to reconnect
            {
               // Watcher.Abort is called on both the Abort and the Cancel paths before the form is
               // closed.
               Watcher.Abort();
               string message;
               // The shutdown flag only picks the message text; the Yes and No handling that
               // follows is the same either way.
               if (Globals.IsHostShuttingDown)
               {
                  message = string.Format(
                     Resource.GetString("vpxClient.Main.ConnectionLostRebootingMessage"),
                     Helper.GetRootDisplayableName(args.Service));
               }
               else
               {
                  message = string.Format(
                     Resource.GetString("vpxClient.Main.ConnectionLostMessage"),
                     Helper.GetRootDisplayableName(args.Service));
               }
               result = MessageBox.Show(_mainForm, message,
                  Resource.GetString("vpxClient.Main.ConnectionError"), MessageBoxButtons.YesNo,
                  MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
               // Yes closes with the ReLogin reason; No, or anything else, closes the form
               // plainly.
               if (result == DialogResult.Yes)
               {
                  _mainForm.Close(Form1.ClosingReason.ReLogin);
               }
               else
               {
                  _mainForm.Close();
               }
            }
            else if (result == DialogResult.Cancel) // abort
            {
               Watcher.Abort();
               _mainForm.Close(Form1.ClosingReason.ReLogin);
            }
         } // if there is an active connection to at least one server it might be a loss of one necessary server
         else 
         {
            MgmtLog.Trace("OnConnectionDropped:ShowNotConnectedWarning...", TraceType.Special);
            ShowNotConnectedWarning();
         }
      }

      /// <summary>
      /// Same shape as OnServerDisconnected, but with one fixed message and no shutdown check.
      /// </summary>
      private void OnSessionInvalid(ServiceEventArgs args)
      {
         var connectedCount = Helper.GetNumberOfConnectedServices(_service);

         // if there is no connection to the service (server)
         if (connectedCount == 0)
         {
            // show a window asking the user if he wants to reconnect
            string message = string.Format(
               Resource.GetString("vpxClient.Main.SessionInvalidMessage"),
               Helper.GetRootDisplayableName(args.Service));
            var result = MessageBox.Show(_mainForm, message,
               Resource.GetString("vpxClient.Main.ConnectionError"), MessageBoxButtons.YesNo,
               MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            MgmtLog.Trace("Session invalid message was displayed, action:" + result);
            if (result == DialogResult.Yes)
            {
               _mainForm.Close(Form1.ClosingReason.ReLogin);
            }
            else
            {
               _mainForm.Close();
            }
         }
         else // there is an active connection to at least one server, show it in the warning
         {
            ShowNotConnectedWarning();
         }
      }

      /// <summary>
      /// Unlike OnConnectionDropped, no reconnect dialog is offered; the user only chooses between
      /// re-login and closing.
      /// </summary>
      private void OnServerDisconnected(ServiceEventArgs args)
      {
         var connectedCount = Helper.GetNumberOfConnectedServices(_service);
         if (connectedCount == 0)
         {
            string message;

            if (Globals.IsHostShuttingDown)
            {
               message = string.Format(
                  Resource.GetString("vpxClient.Main.ConnectionLostRebootingMessage"),
                  Helper.GetRootDisplayableName(args.Service));
            }
            else
            {
               message = String.Format(
                  Resource.GetString("vpxClient.Main.ConnectionLostMessage"),
                  Helper.GetRootDisplayableName(args.Service));
            }

            var result = MessageBox.Show(_mainForm, message,
               Resource.GetString("vpxClient.Main.ConnectionError"), MessageBoxButtons.YesNo,
               MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
               _mainForm.Close(Form1.ClosingReason.ReLogin);
            }
            else
            {
               _mainForm.Close();
            }
         }
         else // there is an active connection to at least on server, show it in the warning
         {
            ShowNotConnectedWarning();
         }
      }
      /// <summary>
      /// The warning is refreshed first, then a modal warning naming the server is always shown,
      /// whatever the refreshed state is.
      /// </summary>
      private void OnSessionRenewed(ServiceEventArgs args)
      {
         RefreshConnectionWarning();
         var serverName = Helper.GetRootDisplayableName(args.Service);
         var message = string.Format(Resource.GetString("vpxClient.Main.OperationFailedMessage"), serverName);
         MessageBox.Show(_mainForm, message, Resource.GetString("vpxClient.Main.ConnectionError"),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      private void OnSessionChanged()
      {
         RefreshConnectionWarning();
      }

      private void OnConnectionRestored()
      {
         RefreshConnectionWarning();
      }

      /// <summary>
      /// Shared by the add, remove, restore, change and renew paths. For example, when a restored
      /// service takes the disconnected count from 1 to 0, the click handler is unregistered and
      /// the status-bar text is emptied.
      /// </summary>
      private void RefreshConnectionWarning()
      {
         var disconnectedCount = Helper.GetNumberOfDisconnectedServices(_service);
         if (disconnectedCount > 0)
         {
            ShowNotConnectedWarning();
         }
         else
         {
            ClearNotConnectedWarning();
         }
      }

      /// <summary>
      /// With other services still connected, the user is warned and the status bar updated. When
      /// none remain, an error is shown and Application.Exit ends the application instead of
      /// offering re-login.
      /// </summary>
      private void OnSessionTerminated(ServiceEventArgs args)
      {
         var service = args.Service;
         var rootDisplayableName = Helper.GetRootDisplayableName(service);
         var connectedCount = Helper.GetNumberOfConnectedServices(_service);
         if (connectedCount > 0)
         {
            var message = String.Format(Resource.GetString("vpxClient.Main.SessionTerminated.Message"), rootDisplayableName);
            Dialogs.ShowWarning(_mainForm, message, Resource.GetString("vpxClient.Main.SessionTerminated.Title"));
            ShowNotConnectedWarning();
         }
         else
         {
            var message = String.Format(Resource.GetString("vpxClient.Main.LastSessionTerminated.Message"), rootDisplayableName);
            Dialogs.ShowError(_mainForm, message, Resource.GetString("vpxClient.Main.SessionTerminated.Title"));            
            Application.Exit();
         }
      }

      #endregion ServiceEvent handlers

      /// <summary>
      /// Launched from Main form, not from addition.
      /// There is a small window between login and attach call, and event happen. 
      /// </summary>
      public void AttachToGroup()
      {
         // Removes the constructor's direct subscription. If _service is among the participants,
         // HookServiceEvents subscribes it again, and it still ends up with a single registration.
         UnSubscribeForServiceEvents("AttachToGroup", _service);
         HookServiceEvents();
      }

      public void Dispose()
      {
         // Removes the group membership handler and unsubscribes each participant the group lists
         // at this moment.
         UnHookServiceEvents();
      }
   }
}
