/*
 * Base record for plugin metadata: name, vendor, description, version, flags, location, status,
 * error text and the list of PVE entries. Status and ErrorString raise their change events only
 * when the value actually differs. The custom event accessors refuse a handler that is already
 * present, so each subscriber is called at most once per change.
 */
using System;
using System.Collections.Generic;

namespace VpxClient.Plugins
{
   internal abstract class PluginInformation
   {
      private string _name = string.Empty;
      private string _vendor = string.Empty;
      private string _description = string.Empty;
      private string _errorString = string.Empty;
      /// <summary>
      /// Created by the getter on first read; the setter may store null, which the next read
      /// replaces with an empty list.
      /// </summary>
      private List<PVE> _pves;
      private string _version;
      private bool _vcOnly;
      private bool _multiVCSupported;
      private string _location;
      private string _status;

      protected PluginInformation()
      {
      }

      public List<PVE> PVEs
      {
         get
         {
            if (_pves == null)
            {
               _pves = new List<PVE>();
            }
            return _pves;
         }
         set
         {
            _pves = value;

         }
      }

      /// <summary>
      /// A null value is ignored, so Name, Vendor and Description stay non-null, starting from the
      /// empty string.
      /// </summary>
      public string Name
      {
         get { return _name; }
         set
         {
            if (value != null)
            {
               _name = value;
            }
         }
      }

      public string Vendor
      {
         get { return _vendor; }
         set
         {
            if (value != null)
            {
               _vendor = value;
            }
         }
      }

      public string Version
      {
         get { return _version; }
         set
         {
            _version = value;
         }
      }

      public string Description
      {
         get { return _description; }
         set
         {
            if (value != null)
            {
               _description = value;
            }
         }
      }

      public bool VCOnly
      {
         get { return _vcOnly; }
         set
         {
            _vcOnly = value;
         }
      }

      public bool MultiVCSupported
      {
         get { return _multiVCSupported; }
         set
         {
            _multiVCSupported = value;
         }
      }

      public string Location
      {
         get { return _location; }
         set
         {
            _location = value;
         }
      }

      /// <summary>
      /// Status starts as null. String.Compare returns 0 for two nulls or equal text, so re-setting
      /// the current value raises nothing, while any change notifies subscribers with this object.
      /// </summary>
      public string Status
      {
         get { return _status; }
         set
         {
            if (String.Compare(_status, value) == 0)
            {
               return;
            }
            _status = value;
            if (_statusChangedEvent != null)
            {
               _statusChangedEvent(this);
            }
         }
      }

      /// <summary>
      /// This event should be fired only if
      /// Status field of the PluginInformation changes
      /// </summary>
      public event PluginInformationHandler StatusChangedEvent
      {
         // Skips a handler equal to one already subscribed. Delegate equality compares both target
         // and method, so the same method on the same object is added only once.
         add
         {
            if (IsDuplicateHandler(_statusChangedEvent, value))
            {
               return;
            }
            _statusChangedEvent += value;
         }
         remove
         {
            if (_statusChangedEvent != null)
            {
               _statusChangedEvent -= value;
            }
         }
      }

      private event PluginInformationHandler _statusChangedEvent;

      /// <summary>
      /// Null is turned into the empty string before the comparison, so setting null on an empty
      /// error string raises no event.
      /// </summary>
      public string ErrorString
      {
         get { return _errorString; }
         set
         {
            if (value == null)
            {
               value = String.Empty;
            }
            if (String.Compare(_errorString, value) == 0)
            {
               return;
            }
            _errorString = value;
            if (_errorStringChangedEvent != null)
            {
               _errorStringChangedEvent(this);
            }
         }
      }

      /// <summary>
      /// This event should be fired only if
      /// ErrorString field of the PluginInformation changes
      /// </summary>
      public event PluginInformationHandler ErrorStringChangedEvent
      {
         // Uses the same duplicate guard as StatusChangedEvent.
         add
         {
            if (IsDuplicateHandler(_errorStringChangedEvent, value))
            {
               return;
            }
            _errorStringChangedEvent += value;
         }
         remove
         {
            if (_errorStringChangedEvent != null)
            {
               _errorStringChangedEvent -= value;
            }
         }
      }

      private event PluginInformationHandler _errorStringChangedEvent;

      ///
      /// Checks to see if the event to be added is already added to the list of event hadlers
      ///
      /// <param name = "myHandler">pointer to event handlers</param >
      /// <param name = "newHandler">param event that will be added to list of handlers</param>
      private bool IsDuplicateHandler(PluginInformationHandler myHandler, PluginInformationHandler newHandler)
      {
         if (myHandler != null)
         {
            foreach (Delegate d in myHandler.GetInvocationList())
            {
               if (d == newHandler)
               {
                  return true;
               }
            }
         }
         return false;
      }

   }
}
