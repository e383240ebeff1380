/*
 * Shows a host's hardware health as a three-level list: a root row for vendor and model, a group
 * row per sensor category, and a child row per sensor, each with a status icon and a reading. Each
 * refresh of the managed object clears the list, takes the host's health status system and
 * registers a property filter on three host properties. The Updates callback stores whichever of
 * those values changed and calls UpdatePage, which adds or updates rows by display text, marks
 * every key it touches, then drops unmarked rows and sets each group's status to the worst of its
 * children. The refresh and reset links call the health status system directly; reset is
 * asynchronous and locks the links until OnResetCompleted runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;



namespace VpxClient.HostConfig
{
   public class SystemHealthStatus : HostConfigPage
   {
      #region Member vars

      /// <summary>
      /// Latest values delivered through the property filter; each can become null when an update
      /// carries no value, and UpdatePage then skips that section.
      /// </summary>
      private Vmomi.Host.SystemHealthInfo mSystemHealthInfo              = null;
      private Vmomi.Host.HardwareStatusInfo mHardwareStatusInfo          = null;
      private Vmomi.Host.HealthStatusSystem mHealthStatusSystem          = null;
      private Vmomi.Host.Summary.HardwareSummary mHardwareSummary        = null;
      /// <summary>
      /// Maps each row's display text (root, group or sensor name) to its row; all three kinds
      /// share one dictionary. Built anew on each refresh and set to null on cleanup.
      /// </summary>
      private Dictionary<String, ListViewItem> mListViewItemsCache       = null;
      /// <summary>
      /// Used as a set: UpdatePage records every key it adds or updates during one pass, and
      /// RemoveAllDeletedItems deletes cached rows whose key is absent. The values are always null.
      /// </summary>
      private Dictionary<String, Object> mNewerListItemsCache            = new Dictionary<String, Object>();
      /// <summary>
      /// The vendor and model row that group rows hang under and that the sensor of type "system"
      /// sets the status of.
      /// </summary>
      private ListViewItem mHealthStatusRootItem                         = null;

      /// <summary>
      /// Lower case because GetHealthImageIndex and GetHealthImageText compare them to the
      /// lower-cased health key.
      /// </summary>
      private static class HEALTH_STATE
      {
         #region Public constants

         public const string GREEN = "green";
         public const string YELLOW = "yellow";
         public const string RED = "red";
         public const string UNKNOWN = "unknown";

         #endregion
      }

      /// <summary>
      /// Sensor type strings that UpdatePage matches case-sensitively, unlike the enum-based types
      /// before them.
      /// </summary>
      private static class SENSOR_TYPE
      {
         #region Public constants

         public const string CPU = "Processors";
         public const string MEMORY = "Memory";
         public const string STORAGE = "Storage";

         #endregion

      }

      /// <summary>
      /// Each member's position is the index of the matching image added to the sensor column in
      /// the constructor, so Host is 0 and Other is 8.
      /// </summary>
      private enum SensorImages
      {
         Host,
         CPU,
         Memory,
         Storage,
         Fan,
         Voltage,
         Temperature,
         Power,
         Other
      }

      #endregion

      #region Construction

      /// <summary>
      /// The order of the AddColumnImage calls fixes the image indexes, so the sensor column calls
      /// must stay in SensorImages order.
      /// </summary>
      public SystemHealthStatus()
      {
         InitializeComponent();
         mHealthStatusList.InitialExpandState = false;
         mHealthStatusList.UseInitialExpandState = true;
         // assing imags for sensor column
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/host"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/CPU"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/Memory"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/datastore"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/fan"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/power"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/temp"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/pwr_supply"));
         mSensorColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/slidepanel/open"));

         // assign images for status column
         mStatusColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-green"));
         // Status images are added as green 0, unknown 1, yellow 2, red 3, matching
         // GetHealthImageIndex; because of this ordering a larger index means a worse state, which
         // the "max index" logic throughout depends on.
         mStatusColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-unknown"));
         mStatusColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-yellow"));
         mStatusColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-red"));

         // Links are enabled or disabled with the host connection through
         // SystemHealthStatus_HostConnectionStateChanged.
         HostConnectionStateChanged += new HostConnectionStateHandler(SystemHealthStatus_HostConnectionStateChanged);
      }

      /// <summary>
      /// Both links call the host, so they are enabled only while IsHostConnected is true.
      /// </summary>
      void SystemHealthStatus_HostConnectionStateChanged()
      {
         mRefreshLink.Enabled = IsHostConnected;
         mResetLink.Enabled = IsHostConnected;
      }
      #endregion

      #region Public properties

      /// <summary>
      /// Asks for HostSystem properties as the page's context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      #endregion

      #region Private methods

      /// <summary>
      /// Maps a health key, case-insensitively, to a status image index; any key other than green,
      /// yellow or red, including "unknown", gives 1.
      /// </summary>
      private int GetHealthImageIndex( String health )
      {
        int iImgIndex = 0;

        switch( health.ToLower() )
        {
           case HEALTH_STATE.GREEN:
             iImgIndex = 0;
             break;
           case HEALTH_STATE.YELLOW:
             iImgIndex = 2;
             break;
           case HEALTH_STATE.RED:
             iImgIndex = 3;
             break;
           // Case UNKNOWN
           default :
             iImgIndex = 1;
             break;
        }

        return iImgIndex;
      }

      /// <summary>
      /// Text for a health key, using the vpxClient.Status resource strings; unmatched keys get the
      /// unknown text.
      /// </summary>
      private string GetHealthImageText( String health )
      {
        switch (health.ToLower())
        {
           case HEALTH_STATE.GREEN:
             return VpxClient.Common.Localization.Resource.GetString("vpxClient.Status.Green");
           case HEALTH_STATE.YELLOW:
             return VpxClient.Common.Localization.Resource.GetString("vpxClient.Status.Yellow");
           case HEALTH_STATE.RED:
             return VpxClient.Common.Localization.Resource.GetString("vpxClient.Status.Red");
           // Case UNKNOWN
           default :
             return VpxClient.Common.Localization.Resource.GetString("vpxClient.Status.Unknown");
        }
      }

      /// <summary>
      /// Text for a status image index, used where only the index is known; it reads the
      /// SystemHealthStatus resource strings, not the ones used by the key overload. Index 1 and
      /// any out-of-range index give the unknown text.
      /// </summary>
      private string GetHealthImageText( int imageIndex )
      {
        switch (imageIndex)
        {
          case 0:
             return VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Green");
          case 2:
             return VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Yellow");
          case 3:
             return VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Red");
          default:
             return VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Unknown");
        }
      }
      #endregion

      #region Protected overrides

      /// <summary>
      /// Resets the page for the current host: empties the row cache and the list, then registers
      /// the property filter whose callbacks fill the list. Exceptions from the host calls are
      /// shown in a dialog rather than thrown.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
        if( mManagedObject != null )
        {
          mListViewItemsCache = new Dictionary<String, ListViewItem>();
          try
          {
             Vmomi.Host.ConfigManager configManager = ((Vmomi.HostSystem)mManagedObject).GetConfigManager();
             if( configManager != null )
             {
                mListViewItemsCache.Clear();
                mHealthStatusList.RemoveItems(true);
                // Turned on here and off at the end of every UpdatePage, so the InitialExpandState
                // set in the constructor applies only to rows added during the first pass after a
                // refresh.
                mHealthStatusList.UseInitialExpandState = true;
                mHealthStatusSystem = configManager.HealthStatusSystem;
                // Needs mManagedObject set and mHealthStatusSystem taken first; rows arrive later
                // through Updates.
                CreateHealthStatusPoller();
             }
          }
          catch (Exception ex)
          {
             Dialogs.ShowException(ex);
          }
        }

        base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Drops all cached data and rows and re-enables the links, so a reset still pending from the
      /// previous host does not leave them locked.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
        mHealthStatusList.RemoveItems(false);
        mListViewItemsCache = null;
        mSystemHealthInfo = null;
        mHardwareStatusInfo = null;
        mHealthStatusSystem = null;
        mHardwareSummary = null;

        // Update button state
        mRefreshLink.Enabled = true;
        mResetLink.Enabled = true;
        mHealthStatusList.Cursor = Cursors.Default;

        // Removes filters associated with the Updates handler, the one CreateHealthStatusPoller
        // registers.
        VimContext.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(Updates));
        
        base.CleanupManagedObjectRelatedData();
      }
      #endregion

      #region Private methods

      /// <summary>
      /// Registers one filter on the current host for the system health info, the hardware status
      /// info and the hardware summary, with Updates as the handler.
      /// </summary>
      private void CreateHealthStatusPoller()
      {
          UpdatesManager updatesMgr = VimContext.Service.UpdatesManager;
          Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

          Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
          objectSpec.Obj = mManagedObject;
          filterSpec.ObjectSet.Append(objectSpec);

          Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
          propSpec.Type = typeof(Vmomi.HostSystem);
          propSpec.PathSet.Append((VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.HealthSystemRuntime.SystemHealthInfo);
          propSpec.PathSet.Append((VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.HealthSystemRuntime.HardwareStatusInfo);
          propSpec.PathSet.Append((VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware);
          filterSpec.PropSet.Append(propSpec);
          
          updatesMgr.CreateFilter(null, filterSpec, false, new UpdatesHandler(Updates));
      }

      /// <summary>
      /// Walks every change of every object update; UpdatePage runs once per object update, after
      /// all of its changes are applied, so the page never shows one property new and another
      /// stale.
      /// </summary>
      private void Updates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
        foreach ( Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates )
        {
           Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = fUpdate.ObjectSet;
           foreach( Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in objUpdates )
           {
              foreach ( Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet )
              {
                 if( change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.HealthSystemRuntime.SystemHealthInfo )
                 {
                    // A null or non-matching value clears the field, so that section is skipped
                    // and its rows are removed on this pass.
                    mSystemHealthInfo = change.Val as Vmomi.Host.SystemHealthInfo;
                 }
                 else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.HealthSystemRuntime.HardwareStatusInfo)
                 {
                    mHardwareStatusInfo = change.Val as Vmomi.Host.HardwareStatusInfo;
                 }
                 else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware && change.Val!=null)
                 {
                    // Unlike the other two properties, the hardware summary is only replaced when
                    // a non-null value arrives, so the root row keeps its last vendor and model.
                    mHardwareSummary = change.Val as Vmomi.Host.Summary.HardwareSummary;
                 }
              }

              UpdatePage();
           }
        }
      }

      /// <summary>
      /// Rebuilds the list incrementally from the stored values. The root row is added first so
      /// that group rows created later in the same pass can be attached to it; every touched key
      /// goes into mNewerListItemsCache and the cleanup at the end relies on that.
      /// </summary>
      private void UpdatePage()
      {
        // Start a pass with an empty set of seen keys.
        mNewerListItemsCache.Clear();

        if( mHardwareSummary != null)
        {
           string name = String.Format(VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.ManifacturerModel"), mHardwareSummary.Vendor, mHardwareSummary.Model);
           int imageIndex = (int)SensorImages.Host;
           AddManifacturerModelToList( name, imageIndex);
        }

        if( mHardwareStatusInfo != null )
        {
           if( mHardwareStatusInfo.CpuStatusInfo != null && mHardwareStatusInfo.CpuStatusInfo.Count > 0)
           {
              string name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.CPU");
              int imageIndex = (int)SensorImages.CPU;
              AddHardwareSensorinfoToList( name, imageIndex, mHardwareStatusInfo.CpuStatusInfo );
           }

           if( mHardwareStatusInfo.MemoryStatusInfo != null && mHardwareStatusInfo.MemoryStatusInfo.Count > 0)
           {
              string name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Memory");
              int imageIndex = (int)SensorImages.Memory;
              AddHardwareSensorinfoToList( name, imageIndex, mHardwareStatusInfo.MemoryStatusInfo );
           }

           if( mHardwareStatusInfo.StorageStatusInfo_ != null && mHardwareStatusInfo.StorageStatusInfo_.Count > 0)
           {
              string name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Storage");
              int imageIndex = (int)SensorImages.Storage;
              AddStorageSensorinfoToList( name, imageIndex, mHardwareStatusInfo.StorageStatusInfo_ );
           }
        } // if( mHardwareStatusInfo != null )

        // Numeric sensors are grouped by their type; each branch picks a localized group name and
        // a sensor image.
        if( mSystemHealthInfo != null && mSystemHealthInfo.NumericSensorInfo != null && mSystemHealthInfo.NumericSensorInfo.Count>0)
        {
           for( int i=0; i<mSystemHealthInfo.NumericSensorInfo.Count; i++ )
           {
              Vmomi.Host.NumericSensorInfo nsi = mSystemHealthInfo.NumericSensorInfo[ i ];
              String name = "";
              int imageIndex = (int)SensorImages.Other;

              // The first five types compare case-insensitively with the names of the SensorType
              // enum members.
              if( String.Compare( nsi.SensorType_, Vmomi.Host.NumericSensorInfo.SensorType.thermal.ToString(), true) == 0 )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Temperature");
                 imageIndex = (int)SensorImages.Temperature;
              }
              else if( String.Compare( nsi.SensorType_, Vmomi.Host.NumericSensorInfo.SensorType.fan.ToString(), true) == 0 )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Fan");
                 imageIndex = (int)SensorImages.Fan;
              }
              else if( String.Compare( nsi.SensorType_, Vmomi.Host.NumericSensorInfo.SensorType.voltage.ToString(), true) == 0 )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Voltage");
                 imageIndex = (int)SensorImages.Voltage;
              }
              else if( String.Compare( nsi.SensorType_, Vmomi.Host.NumericSensorInfo.SensorType.power.ToString(), true) == 0 )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Power");
                 imageIndex = (int)SensorImages.Power;
              }
              else if (String.Compare(nsi.SensorType_, Vmomi.Host.NumericSensorInfo.SensorType.other.ToString(), true) == 0)
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Other");
                 imageIndex = (int)SensorImages.Other;
              }
              else if( nsi .SensorType_ == SENSOR_TYPE.CPU)
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.CPU");
                 imageIndex = (int)SensorImages.CPU;
              }
              else if(nsi .SensorType_ == SENSOR_TYPE.MEMORY )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Memory");
                 imageIndex = (int)SensorImages.Memory;
              }
              else if(nsi .SensorType_ == SENSOR_TYPE.STORAGE )
              {
                 name = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Storage");
                 imageIndex = (int)SensorImages.Storage;
              }
              else
              {
                 // Unknown type: the raw type string is the group name unless a SensorType
                 // resource exists for it; a lookup result beginning with "XXX" is treated as no
                 // translation. For example type "system" uses the SensorType.system string if
                 // defined, otherwise "system".
                 name = nsi .SensorType_;
                 string tname = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.SensorType." + name);
                 if( !tname.StartsWith("XXX") )
                 {
                    name = tname;
                 }
                 // Matches the name against the localized labels and falls back to the Other
                 // image.
                 imageIndex = GetImageIndex(name);
              }
              AddNumericSensorinfoToList( name, imageIndex, mSystemHealthInfo.NumericSensorInfo[ i ] );
           }
        } // if( mSystemHealthInfo != null && mSystemHealthInfo.NumericSensorInfo.Count>0)

        // Runs only after all sections, so a row counts as deleted only if no section touched it
        // in this pass.
        RemoveAllDeletedItems();
        // Later passes no longer apply the initial expand state.
        mHealthStatusList.UseInitialExpandState = false;
      }

      /// <summary>
      /// Deletes rows not seen in the current pass, then recomputes each group's status from the
      /// children that remain.
      /// </summary>
      private void RemoveAllDeletedItems()
      {
        // Keys are collected first and removed afterwards because the dictionary cannot be changed
        // while it is enumerated.
        List<String> removeKeys = new List<String>();
        foreach( String key in mListViewItemsCache.Keys )
        {
          if( !mNewerListItemsCache.ContainsKey( key ) )
          {
            removeKeys.Add( key );
          }
        } // foreach( String key in mListViewItemsCache.Keys )
        foreach( String key in removeKeys )
        {
           mHealthStatusList.RemoveItem(mListViewItemsCache[key], true);
           mListViewItemsCache.Remove( key );
        }
        mNewerListItemsCache.Clear();

        // Every non-root row whose Tag is an ItemInfo with children is treated as a group.
        foreach( ListViewItem li in mHealthStatusList.Items )
        {
          if ( mHealthStatusRootItem != li )
          {
             EvteTo.CustomControls.ItemInfo itemInfo =li.Tag as EvteTo.CustomControls.ItemInfo;
             if( itemInfo != null )
             {
                if( itemInfo.ChildItemCount > 0 )
                {
                   EvteTo.CustomControls.TextObject grpTtxtObject = mHealthStatusList.GetObject(li.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
                   int maxImageIndex = 0;
                   // Worst child wins: children at yellow (2) and red (3) give 3; once the red
                   // child is removed the group drops to 2.
                   foreach( ListViewItem cli in itemInfo.ChildItems )
                   {
                      EvteTo.CustomControls.TextObject txtObject = mHealthStatusList.GetObject(cli.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
                      if( txtObject.ImageIndex > maxImageIndex )
                      {
                         maxImageIndex = txtObject.ImageIndex;
                      }
                   }
                   // Only writes and repaints when the index changed; the text comes from the
                   // index overload of GetHealthImageText.
                   if( grpTtxtObject.ImageIndex != maxImageIndex )
                   {
                      grpTtxtObject.ImageIndex = maxImageIndex;
                      grpTtxtObject.TextList[0] = GetHealthImageText( maxImageIndex );
                      grpTtxtObject.Invalidate();
                   }
                }
             } // if( itemInfo != null )
          } // if ( mHealthStatusRootItem != li )
        } // foreach( ListViewItem li in mHealthStatusList.Items )
      }

      /// <summary>
      /// Adds the vendor and model row once per distinct name; a new vendor or model produces a new
      /// key, and the row with the old key is removed at the end of the pass.
      /// </summary>
      private void AddManifacturerModelToList(String name, int imageIndex)
      {
        if( !mListViewItemsCache.ContainsKey( name ) )
        {
           ListViewItem li = mHealthStatusList.AddItem( name, imageIndex );
           mHealthStatusList.SetItemTag( li, new Object() );
           mHealthStatusList.AddSubItem( li, "", -1);
           mHealthStatusList.AddTextSubItem( li, "",  2, "");
           mHealthStatusList.AddChildItem( li, null, -1 );
           mListViewItemsCache[ name ] = li;
           // The newest root row becomes the parent for groups and the target of the "system"
           // sensor.
           mHealthStatusRootItem = li;
        } // if( !mListViewItemsCache.ContainsKey( name ) )
        mNewerListItemsCache[ name ] = null;
      }

      /// <summary>
      /// Maps a localized group name back to a sensor image by comparing it with each localized
      /// label; any name that matches none of them gets Other.
      /// </summary>
      private int GetImageIndex(String sensorType)
      {
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.CPU"))
        {
           return (int)SensorImages.CPU;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Memory"))
        {
           return (int)SensorImages.Memory;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Storage"))
        {
           return (int)SensorImages.Storage;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Temperature"))
        {
           return (int)SensorImages.Temperature;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Fan"))
        {
           return (int)SensorImages.Fan;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Voltage"))
        {
           return (int)SensorImages.Voltage;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Power"))
        {
           return (int)SensorImages.Power;
        }
        if( sensorType == VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Other"))
        {
           return (int)SensorImages.Other;
        }
        // If the type does not match any of the existing categories return index of Other
        return (int)SensorImages.Other;
      }

      /// <summary>
      /// Adds or updates one numeric sensor row under its group and refreshes the group's status
      /// from that sensor alone.
      /// </summary>
      private void AddNumericSensorinfoToList( String name, int imageIndex, Vmomi.Host.NumericSensorInfo ni)
      {
         // A sensor of type "system" does not get its own row: its state is written to the root
         // row's status. Without a root row it falls through and is listed like other sensors.
         if( ni.SensorType_ == "system" && mHealthStatusRootItem != null)
         {
            int iNewImageIndex = GetHealthImageIndex( ni.HealthState_.Key );
            EvteTo.CustomControls.TextObject txtObject = mHealthStatusList.UpdateTextSubitem( mHealthStatusRootItem, 1, GetHealthImageText( ni.HealthState_.Key ) );
            if( txtObject.ImageIndex != iNewImageIndex )
            {
               txtObject.ImageIndex = iNewImageIndex;
            }
            return;
         }

         // Creates the group row on first use, attached under the root row, with an empty status
         // and reading.
         if ( !mListViewItemsCache.ContainsKey( name ) ) 
         { 
            // Add parent node for this SensorType 
            ListViewItem group = mHealthStatusList.AddItem( name, imageIndex ); 
            mHealthStatusList.SetItemTag( group, new Object() );
            mHealthStatusList.AddSubItem( group, "", 0 );
            mHealthStatusList.AddTextSubItem( group, "",  2, "");
            mHealthStatusList.AddChildItem( group, mHealthStatusRootItem, -1 ); 
            mListViewItemsCache[ name ] = group; 
         } 

         mNewerListItemsCache[ name ] = null; 

         // Add a node entry for this Sensor 
         ListViewItem grpListVewItem = mListViewItemsCache[ name ];
         EvteTo.CustomControls.TextObject grpTtxtObject = mHealthStatusList.GetObject(grpListVewItem.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
         // Covers only this one sensor, so during a pass the group shows the state of the last
         // sensor processed; RemoveAllDeletedItems replaces it with the maximum over all children
         // when the pass ends.
         int maxImageIndex = 0;
         string maxHealthStatus = ni.HealthState_.Key;

         if ( mListViewItemsCache.ContainsKey( ni.Name ) ) 
         { 
            int iImageIndex = UpdateNumericSensorItemIfNeeded( mListViewItemsCache[ ni.Name ], ni ); 
            if( iImageIndex > maxImageIndex )
            {
               maxImageIndex = iImageIndex;
            }
         } 
         else 
         { 
            ListViewItem li = mHealthStatusList.AddItem( ni.Name, imageIndex ); 
            mListViewItemsCache[ ni.Name ] = li; 
            mHealthStatusList.SetItemTag( li, ni.ValueClone() ); 
            int iNewImageIndex = GetHealthImageIndex( ni.HealthState_.Key );
            if( iNewImageIndex > maxImageIndex )
            {
               maxImageIndex  = iNewImageIndex;
            }
            mHealthStatusList.AddSubItem( li, GetHealthImageText( ni.HealthState_.Key ), iNewImageIndex );
            AddTextSubItemForList( li, 2, ni );
            mHealthStatusList.AddChildItem( li, grpListVewItem , -1 ); 
         }
         mNewerListItemsCache[ ni.Name ] = null;

         // A group created with index 0 and empty text followed by a green sensor keeps index 0,
         // so the second branch is what fills in its text.
         if( maxImageIndex != grpTtxtObject.ImageIndex )
         {
            grpTtxtObject.ImageIndex = maxImageIndex;
            grpTtxtObject.TextList[ 0 ] = GetHealthImageText( maxHealthStatus );
         }
         else if( grpTtxtObject.TextList[ 0 ] == "" )
         {
            grpTtxtObject.TextList[ 0 ] = GetHealthImageText( maxHealthStatus );
         }
         grpTtxtObject.Invalidate(); 
      }

      /// <summary>
      /// Adds or updates rows for hardware elements under one group, then sets the group to the
      /// worst element status found in the array.
      /// </summary>
      private void AddHardwareSensorinfoToList( String name, int imageIndex, Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray infoArr)
      {
         if ( !mListViewItemsCache.ContainsKey( name ) ) 
         { 
            // Add parent node for this SensorType 
            ListViewItem group = mHealthStatusList.AddItem( name, imageIndex); 
            mHealthStatusList.SetItemTag( group, new Object() );
            mHealthStatusList.AddSubItem( group, "", 0 );
            mHealthStatusList.AddTextSubItem( group, "",  2, "");
            mHealthStatusList.AddChildItem( group, mHealthStatusRootItem, -1 ); 
            mListViewItemsCache[ name ] = group; 
         } 
         mNewerListItemsCache[ name ] = null; 

         // maxHealthStatus starts as the first element's key and changes only when a strictly
         // worse index appears; keys green, red, yellow give index 3 and "red", while all green
         // gives 0 and the first key.
         int maxImageIndex = 0;
         string maxHealthStatus="";

         // Add a node entry for this Sensor 
         ListViewItem grpListVewItem = mListViewItemsCache[ name ];

         foreach( Vmomi.Host.HardwareStatusInfo.HardwareElementInfo hi in infoArr )
         {
            string tname;
            // Element names "Processors" and "Memory" are shown with the localized CPU and Memory
            // labels; other names are shown as they are.
            if( hi .Name == "Processors" )
            {
               tname = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.CPU");
            }
            else if( hi .Name == "Memory" )
            {
               tname = VpxClient.Common.Localization.Resource.GetString("SystemHealthStatus.Memory");
            }
            else
            {
               tname = hi.Name;
            }
            if ( mListViewItemsCache.ContainsKey( tname ) ) 
            { 
               int imageIndex1 = UpdateHardwareItemIfNeeded( mListViewItemsCache[ tname ], hi ); 
               if( maxHealthStatus == "" )
               {
                  maxHealthStatus = hi.Status.Key;
               }
               if( imageIndex1 > maxImageIndex )
               {
                 maxImageIndex = imageIndex1;
                 maxHealthStatus = hi.Status.Key;
               }
            } 
            else 
            { 
               ListViewItem li = mHealthStatusList.AddItem( tname, imageIndex ); 
               mListViewItemsCache[ tname ] = li; 
               mHealthStatusList.SetItemTag( li, hi.ValueClone() ); 
               int iImageIndex = GetHealthImageIndex( hi.Status.Key );
               if( maxHealthStatus == "" )
               {
                  maxHealthStatus = hi.Status.Key;
               }
               if( iImageIndex > maxImageIndex )
               {
                  maxImageIndex = iImageIndex;
                 maxHealthStatus = hi.Status.Key;
               }
               mHealthStatusList.AddSubItem( li, GetHealthImageText( hi.Status.Key ), iImageIndex );
               mHealthStatusList.AddTextSubItem( li, "",  2, "");
               mHealthStatusList.AddChildItem( li, grpListVewItem , -1 ); 
            }
            mNewerListItemsCache[ tname ] = null;
         }
         // Unlike the numeric path, the group status is always overwritten here with the maximum
         // over the whole array.
         EvteTo.CustomControls.TextObject grpTtxtObject = mHealthStatusList.GetObject(grpListVewItem.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
         grpTtxtObject.ImageIndex = maxImageIndex;
         grpTtxtObject.TextList[ 0 ] = GetHealthImageText( maxHealthStatus );
         grpTtxtObject.Invalidate(); 
      }

      /// <summary>
      /// Same as AddHardwareSensorinfoToList for storage elements, plus a reading column.
      /// </summary>
      private void AddStorageSensorinfoToList(String name, int imageIndex, Vmomi.Host.HardwareStatusInfo.StorageStatusInfoArray infoArr)
      {
         if ( !mListViewItemsCache.ContainsKey( name ) ) 
         { 
            // Add parent node for this SensorType 
            ListViewItem group = mHealthStatusList.AddItem( name, imageIndex); 
            mHealthStatusList.SetItemTag( group, new Object() );
            mHealthStatusList.AddSubItem( group, "", 0 );
            mHealthStatusList.AddTextSubItem( group, "",  2, "");
            mHealthStatusList.AddChildItem( group, mHealthStatusRootItem, -1 ); 
            mListViewItemsCache[ name ] = group; 
         } 
         mNewerListItemsCache[ name ] = null; 

         int maxImageIndex = 0;
         string maxHealthStatus="";

         // Add a node entry for this Sensor 
         ListViewItem grpListVewItem = mListViewItemsCache[ name ];

         foreach( Vmomi.Host.HardwareStatusInfo.StorageStatusInfo hi in infoArr)
         {
            if ( mListViewItemsCache.ContainsKey( hi.Name ) ) 
            { 
               int imageIndex1 = UpdateHardwareItemIfNeeded( mListViewItemsCache[ hi.Name ], hi );
               if( maxHealthStatus == "" )
               {
                  maxHealthStatus = hi.Status.Key;
               }
               if( imageIndex1 > maxImageIndex )
               {
                 maxImageIndex = imageIndex1;
                 maxHealthStatus = hi.Status.Key;
               }
            } 
            else 
            { 
               ListViewItem li = mHealthStatusList.AddItem( hi.Name, imageIndex ); 
               mListViewItemsCache[ hi.Name ] = li; 
               mHealthStatusList.SetItemTag( li, hi.ValueClone() ); 
               int iImageIndex = GetHealthImageIndex( hi.Status.Key );
               if( maxHealthStatus == "" )
               {
                  maxHealthStatus = hi.Status.Key;
               }
               if( iImageIndex > maxImageIndex )
               {
                  maxImageIndex = iImageIndex;
                 maxHealthStatus = hi.Status.Key;
               }
               mHealthStatusList.AddSubItem( li, GetHealthImageText( hi.Status.Key ), iImageIndex );
               // The reading is built from the first operational info entry as "Property : Value",
               // only when the row is created; later updates through UpdateHardwareItemIfNeeded
               // change only the status.
               Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray oi = hi.OperationalInfo_;
               String reading = "";
               if( oi.Count > 0 )
               {
                  Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo infoEntry;
                  infoEntry = oi[ 0 ];
                  reading = infoEntry.Property + " : " + infoEntry.Value;
               }
               mHealthStatusList.AddTextSubItem( li, "",  2, reading);
               mHealthStatusList.AddChildItem( li, grpListVewItem , -1 ); 
            }
            mNewerListItemsCache[ hi.Name ] = null;
         }
         EvteTo.CustomControls.TextObject grpTtxtObject = mHealthStatusList.GetObject(grpListVewItem.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
         grpTtxtObject.ImageIndex = maxImageIndex;
         grpTtxtObject.TextList[ 0 ] = GetHealthImageText( maxHealthStatus );
         grpTtxtObject.Invalidate(); 
      }

      /// <summary>
      /// Sets the row's status image and text when the health index changed, stores a clone of the
      /// new info as the row's tag, and returns the row's image index for the caller's group
      /// maximum.
      /// </summary>
      private int UpdateHardwareItemIfNeeded( ListViewItem li, Vmomi.Host.HardwareStatusInfo.HardwareElementInfo hi)
      {
         Vmomi.Host.HardwareStatusInfo.HardwareElementInfo liHi =mHealthStatusList.GetItemTag( li ) as Vmomi.Host.HardwareStatusInfo.HardwareElementInfo;

         EvteTo.CustomControls.TextObject txtObject = mHealthStatusList.GetObject(li.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
         int iImageIndex = GetHealthImageIndex( hi.Status.Key );
         if( txtObject.ImageIndex != iImageIndex )
         {
            txtObject.ImageIndex = iImageIndex;
            txtObject.TextList[ 0 ] = GetHealthImageText( hi.Status.Key );
            txtObject.Invalidate();
         }
         mHealthStatusList.SetItemTag( li, hi.ValueClone() ); 
         return txtObject.ImageIndex;
      }
      /// <summary>
      /// Builds the reading column text for a numeric sensor; null or unknown-health sensors get an
      /// empty string.
      /// </summary>
      private string CreateReadingString( Vmomi.Host.NumericSensorInfo ni )
      {
         if (ni == null)
         {
             return string.Empty;
         }

         if (ni.HealthState_.Key.ToLower() == "unknown")
         {
             return string.Empty;
         }

         string mag = "";
         string baseUnit = "";
         string readingStr = string.Empty;
         // A zero reading with empty base units shows nothing; otherwise the scaled value is
         // shown.
         if (ni.CurrentReading != 0 || ni.BaseUnits != string.Empty)
         {
             // Reading times ten to the unit modifier, formatted with the current culture: 3500
             // with modifier -2 gives "35".
             mag = ((double)ni.CurrentReading * Math.Pow(10, (double)ni.UnitModifier)).ToString();
             if (ni.BaseUnits != null)
             {
                 baseUnit = ni.BaseUnits + " " + ni.RateUnits;
             }
             readingStr = mag + " " + baseUnit;
         }
         return readingStr;
      }

      /// <summary>
      /// Rewrites the reading only when it differs from the one in the stored clone, updates the
      /// status like UpdateHardwareItemIfNeeded, and returns the row's image index.
      /// </summary>
      private int UpdateNumericSensorItemIfNeeded(ListViewItem li, Vmomi.Host.NumericSensorInfo ni)
      {
         Vmomi.Host.NumericSensorInfo liNi =mHealthStatusList.GetItemTag( li ) as Vmomi.Host.NumericSensorInfo;

         if( liNi.CurrentReading != ni.CurrentReading )
         {
            mHealthStatusList.UpdateTextSubitem( li, 2, CreateReadingString( ni ) );
         }

         EvteTo.CustomControls.TextObject txtObject = mHealthStatusList.GetObject(li.SubItems[ 1 ]) as EvteTo.CustomControls.TextObject;
         int iImageIndex = GetHealthImageIndex( ni.HealthState_.Key );
         if( txtObject.ImageIndex != iImageIndex )
         {
            txtObject.ImageIndex = iImageIndex;
            txtObject.TextList[ 0 ] = GetHealthImageText( ni.HealthState_.Key );
            txtObject.Invalidate();
         }
         // The new clone becomes the baseline for the next reading comparison.
         mHealthStatusList.SetItemTag( li, ni.ValueClone() ); 
         return txtObject.ImageIndex;
      }

      /// <summary>
      /// Adds the reading as a text sub-item at the given column index.
      /// </summary>
      private void AddTextSubItemForList( ListViewItem li, int index, Vmomi.Host.NumericSensorInfo ni )
      {
         String readingStr = CreateReadingString( ni );
         mHealthStatusList.AddTextSubItem( li, "",  index, readingStr);
      }
      #endregion


      #region Event Handlers

      /// <summary>
      /// Asks the host to refresh its health data; the new values reach the page through the
      /// property filter, not through this call. Errors are shown in a dialog.
      /// </summary>
      private void mRefreshLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
        VpxDebug.Assert(mHealthStatusSystem != null);

        if( mHealthStatusSystem != null )
        {
          try
          {
            mHealthStatusSystem.Refresh();
          }
          catch(Exception ex)
          {
            Dialogs.ShowException(ex);
          }
        }
      }

      /// <summary>
      /// Starts an asynchronous reset of the health info; the links stay disabled and the list
      /// shows a wait cursor until OnResetCompleted runs.
      /// </summary>
      private void mResetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
        VpxDebug.Assert(mHealthStatusSystem != null);

        if( mHealthStatusSystem != null )
        {
          mRefreshLink.Enabled = false;
          mResetLink.Enabled = false;
          mHealthStatusList.Cursor = Cursors.WaitCursor;
          mHealthStatusSystem.ResetSystemHealthInfo(new MethodInvocationReturnHandler(OnResetCompleted));
        }
      }

      /// <summary>
      /// Completion of the reset call, which can arrive after the page is disposed or switched to
      /// another host.
      /// </summary>
      private void OnResetCompleted(MethodInvocation mi)
      {
        Vmomi.Host.HealthStatusSystem target = mi.Target as Vmomi.Host.HealthStatusSystem;
        // Nothing to update once the page is disposed; errors are not shown in that case either.
        if (IsDisposed)
          return;
        // Controls are restored only if the page still shows the health system the reset was
        // started on; after a host change the cleanup has already re-enabled them.
        if (mHealthStatusSystem == target)
        {
          mRefreshLink.Enabled = true;
          mResetLink.Enabled = true;
          mHealthStatusList.Cursor = Cursors.Default;
        }
        // Errors are shown whether or not the target still matches.
        if (mi.Error != null)
          Dialogs.ShowException(mi.Error);
      }

      #endregion

      #region UI code

      /// <summary>
      /// Disposes the designer components container along with the page.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the two links, the splitter and the three-column list (sensor, status, reading)
      /// and applies their localized layout resources.
      /// </summary>
      private void InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemHealthStatus));
        this.mDockPanel = new System.Windows.Forms.Panel();
        this.mRefreshLink = new VpxClient.HostConfig.LinkButton();
        this.mResetLink = new VpxClient.HostConfig.LinkButton();
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.mHealthStatusList = new EvteTo.CustomControls.ListViewEx();
        this.mSensorColumn = new EvteTo.CustomControls.ColumnHeaderEx();
        this.mStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
        this.mReadingColumn = new EvteTo.CustomControls.ColumnHeaderEx();
        this.mDockPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mDockPanel
        // 
        this.mDockPanel.Controls.Add(this.mRefreshLink);
        this.mDockPanel.Controls.Add(this.mResetLink);
        resources.ApplyResources(this.mDockPanel, "mDockPanel");
        this.mDockPanel.Name = "mDockPanel";
        // 
        // mRefreshLink
        // 
        resources.ApplyResources(this.mRefreshLink, "mRefreshLink");
        this.mRefreshLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.mRefreshLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
        this.mRefreshLink.Name = "mRefreshLink";
        this.mRefreshLink.TabStop = true;
        this.mRefreshLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
        this.mRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshLink_LinkClicked);
        // 
        // mResetLink
        // 
        resources.ApplyResources(this.mResetLink, "mResetLink");
        this.mResetLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.mResetLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
        this.mResetLink.Name = "mResetLink";
        this.mResetLink.TabStop = true;
        this.mResetLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
        this.mResetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mResetLink_LinkClicked);
        // 
        // splitter1
        // 
        this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
        resources.ApplyResources(this.splitter1, "splitter1");
        this.splitter1.Name = "splitter1";
        this.splitter1.TabStop = false;
        // 
        // mHealthStatusList
        // 
        this.mHealthStatusList.AntiAliasedText = false;
        this.mHealthStatusList.ApplyMultiSelectionChanges = false;
        this.mHealthStatusList.AutoResizeVertical = false;
        this.mHealthStatusList.AutoSizeLastCol = false;
        this.mHealthStatusList.CacheFilteredItems = false;
        this.mHealthStatusList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.mHealthStatusList.CenterDraw = true;
        this.mHealthStatusList.ChangeSelectionOnRightClick = true;
        this.mHealthStatusList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mSensorColumn,
            this.mStatusColumn,
            this.mReadingColumn});
        this.mHealthStatusList.ColumnsEx.Add(this.mSensorColumn);
        this.mHealthStatusList.ColumnsEx.Add(this.mStatusColumn);
        this.mHealthStatusList.ColumnsEx.Add(this.mReadingColumn);
        this.mHealthStatusList.DefaultFilterColumns = null;
        this.mHealthStatusList.DefaultImageColumn = 0;
        this.mHealthStatusList.DefaultImageColumnIndex = -1;
        this.mHealthStatusList.DefaultInlineEditColumnIndex = -1;
        this.mHealthStatusList.DefaultShowFiltering = false;
        this.mHealthStatusList.DesignProp = true;
        this.mHealthStatusList.DisplayMessage = "";
        resources.ApplyResources(this.mHealthStatusList, "mHealthStatusList");
        this.mHealthStatusList.DoubleBuffer = true;
        this.mHealthStatusList.DrawGrid = false;
        this.mHealthStatusList.EnableContextMenu = true;
        this.mHealthStatusList.EnableDelete = false;
        this.mHealthStatusList.EnableDrag = true;
        this.mHealthStatusList.EnableRename = true;
        this.mHealthStatusList.EnableSetRedraw = true;
        this.mHealthStatusList.EnableShowInView = false;
        this.mHealthStatusList.EnableShowInViewColor = false;
        this.mHealthStatusList.EnableSubitemSelection = false;
        this.mHealthStatusList.EndDrag = false;
        this.mHealthStatusList.EndTrack = false;
        this.mHealthStatusList.EscapeEdit = false;
        this.mHealthStatusList.FullRowSelect = true;
        this.mHealthStatusList.HasEmbeddedControls = false;
        this.mHealthStatusList.HeaderColumnsWidthProp = "";
        this.mHealthStatusList.HeaderControlHeight = 17;
        this.mHealthStatusList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
        this.mHealthStatusList.InitialExpandState = true;
        this.mHealthStatusList.InsertItems = false;
        this.mHealthStatusList.IntegralHeight = false;
        this.mHealthStatusList.ItemHeight = 17;
        this.mHealthStatusList.Loading = false;
        this.mHealthStatusList.MaxLengthInlineEditing = 80;
        this.mHealthStatusList.Name = "mHealthStatusList";
        this.mHealthStatusList.RemovingItems = false;
        this.mHealthStatusList.SavePropWhenDestroyed = false;
        this.mHealthStatusList.SavePropWhenModified = true;
        this.mHealthStatusList.ShowLines = false;
        this.mHealthStatusList.SortedColumnProp = "";
        this.mHealthStatusList.SubitemSelectionIndex = -1;
        this.mHealthStatusList.UseCompatibleStateImageBehavior = false;
        this.mHealthStatusList.UseHeaderFont = true;
        this.mHealthStatusList.UseInitialExpandState = true;
        this.mHealthStatusList.View = System.Windows.Forms.View.Details;
        // 
        // mSensorColumn
        // 
        this.mSensorColumn.AllowDuplicateText = true;
        this.mSensorColumn.AntiAliasedText = false;
        this.mSensorColumn.CanCollapseExpand = true;
        this.mSensorColumn.CanDrag = false;
        this.mSensorColumn.CanEdit = false;
        this.mSensorColumn.CanResize = true;
        this.mSensorColumn.CanSort = true;
        this.mSensorColumn.CheckBoxImage = null;
        this.mSensorColumn.CheckBoxImageCount = 5;
        this.mSensorColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
        this.mSensorColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
        this.mSensorColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mSensorColumn.CollapseExpandImage")));
        this.mSensorColumn.CollapseExpandImageCount = 2;
        this.mSensorColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
        this.mSensorColumn.ColumnImage = null;
        this.mSensorColumn.ColumnImageCount = 1;
        this.mSensorColumn.ColumnImageCountEx = 1;
        this.mSensorColumn.ColumnImageEx = null;
        this.mSensorColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
        this.mSensorColumn.Custom = false;
        this.mSensorColumn.Disabled = false;
        this.mSensorColumn.HasCheckBox = false;
        this.mSensorColumn.HasMultiLineText = false;
        this.mSensorColumn.HasRadioButton = false;
        this.mSensorColumn.HdrColumnImageCount = 1;
        this.mSensorColumn.HdrImageIndex = 0;
        this.mSensorColumn.HeaderImage = null;
        this.mSensorColumn.Hidden = false;
        this.mSensorColumn.ImageOffset = 4;
        this.mSensorColumn.IntegralHeight = false;
        this.mSensorColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
        this.mSensorColumn.LinkColor = System.Drawing.Color.Blue;
        this.mSensorColumn.LinkLabel = false;
        this.mSensorColumn.RadioButtonImage = null;
        this.mSensorColumn.RadioButtonImageCount = 4;
        this.mSensorColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
        this.mSensorColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        resources.ApplyResources(this.mSensorColumn, "mSensorColumn");
        this.mSensorColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
        this.mSensorColumn.TransparentColor = System.Drawing.Color.Empty;
        this.mSensorColumn.ValidateValue = false;
        this.mSensorColumn.WidthEx = 207;
        // 
        // mStatusColumn
        // 
        this.mStatusColumn.AllowDuplicateText = true;
        this.mStatusColumn.AntiAliasedText = false;
        this.mStatusColumn.CanCollapseExpand = false;
        this.mStatusColumn.CanDrag = true;
        this.mStatusColumn.CanEdit = false;
        this.mStatusColumn.CanResize = true;
        this.mStatusColumn.CanSort = false;
        this.mStatusColumn.CheckBoxImage = null;
        this.mStatusColumn.CheckBoxImageCount = 5;
        this.mStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
        this.mStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
        this.mStatusColumn.CollapseExpandImage = null;
        this.mStatusColumn.CollapseExpandImageCount = 1;
        this.mStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
        this.mStatusColumn.ColumnImage = null;
        this.mStatusColumn.ColumnImageCount = 1;
        this.mStatusColumn.ColumnImageCountEx = 1;
        this.mStatusColumn.ColumnImageEx = null;
        this.mStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
        this.mStatusColumn.Custom = false;
        this.mStatusColumn.Disabled = false;
        this.mStatusColumn.HasCheckBox = false;
        this.mStatusColumn.HasMultiLineText = false;
        this.mStatusColumn.HasRadioButton = false;
        this.mStatusColumn.HdrColumnImageCount = 1;
        this.mStatusColumn.HdrImageIndex = 0;
        this.mStatusColumn.HeaderImage = null;
        this.mStatusColumn.Hidden = false;
        this.mStatusColumn.ImageOffset = 4;
        this.mStatusColumn.IntegralHeight = false;
        this.mStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
        this.mStatusColumn.LinkColor = System.Drawing.Color.Blue;
        this.mStatusColumn.LinkLabel = false;
        this.mStatusColumn.RadioButtonImage = null;
        this.mStatusColumn.RadioButtonImageCount = 4;
        this.mStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
        this.mStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        resources.ApplyResources(this.mStatusColumn, "mStatusColumn");
        this.mStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
        this.mStatusColumn.TransparentColor = System.Drawing.Color.White;
        this.mStatusColumn.ValidateValue = false;
        this.mStatusColumn.WidthEx = 181;
        // 
        // mReadingColumn
        // 
        this.mReadingColumn.AllowDuplicateText = true;
        this.mReadingColumn.AntiAliasedText = false;
        this.mReadingColumn.CanCollapseExpand = false;
        this.mReadingColumn.CanDrag = true;
        this.mReadingColumn.CanEdit = false;
        this.mReadingColumn.CanResize = true;
        this.mReadingColumn.CanSort = false;
        this.mReadingColumn.CheckBoxImage = null;
        this.mReadingColumn.CheckBoxImageCount = 5;
        this.mReadingColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
        this.mReadingColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
        this.mReadingColumn.CollapseExpandImage = null;
        this.mReadingColumn.CollapseExpandImageCount = 1;
        this.mReadingColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
        this.mReadingColumn.ColumnImage = null;
        this.mReadingColumn.ColumnImageCount = 1;
        this.mReadingColumn.ColumnImageCountEx = 1;
        this.mReadingColumn.ColumnImageEx = null;
        this.mReadingColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
        this.mReadingColumn.Custom = false;
        this.mReadingColumn.Disabled = false;
        this.mReadingColumn.HasCheckBox = false;
        this.mReadingColumn.HasMultiLineText = false;
        this.mReadingColumn.HasRadioButton = false;
        this.mReadingColumn.HdrColumnImageCount = 1;
        this.mReadingColumn.HdrImageIndex = 0;
        this.mReadingColumn.HeaderImage = null;
        this.mReadingColumn.Hidden = false;
        this.mReadingColumn.ImageOffset = 4;
        this.mReadingColumn.IntegralHeight = false;
        this.mReadingColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
        this.mReadingColumn.LinkColor = System.Drawing.Color.Blue;
        this.mReadingColumn.LinkLabel = false;
        this.mReadingColumn.RadioButtonImage = null;
        this.mReadingColumn.RadioButtonImageCount = 4;
        this.mReadingColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
        this.mReadingColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        resources.ApplyResources(this.mReadingColumn, "mReadingColumn");
        this.mReadingColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
        this.mReadingColumn.TransparentColor = System.Drawing.Color.Empty;
        this.mReadingColumn.ValidateValue = false;
        this.mReadingColumn.WidthEx = 60;
        // 
        // SystemHealthStatus
        // 
        this.Controls.Add(this.mHealthStatusList);
        this.Controls.Add(this.splitter1);
        this.Controls.Add(this.mDockPanel);
        resources.ApplyResources(this, "$this");
        this.Name = "SystemHealthStatus";
        this.mDockPanel.ResumeLayout(false);
        this.mDockPanel.PerformLayout();
        this.ResumeLayout(false);

      }
      #endregion

      #region Private variables
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Panel mDockPanel;
      private LinkButton mRefreshLink;
      private LinkButton mResetLink;
      private System.Windows.Forms.Splitter splitter1;
      /// <summary>
      /// Rows are added and removed only through its item API; the cache dictionaries above hold
      /// references to the same rows.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mHealthStatusList;
      private EvteTo.CustomControls.ColumnHeaderEx mSensorColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mStatusColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mReadingColumn;
      #endregion
   }
}
