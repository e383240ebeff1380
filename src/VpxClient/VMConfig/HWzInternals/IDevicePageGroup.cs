namespace VpxClient.VMConfig.HWzInternals
{
   using System;
   using System.Drawing;
   using VpxClientCommon.WizardFramework;

   /// <summary>
   /// This interface defines a common behavior for all the device page groups.
   /// </summary>
   internal interface IDevicePageGroup
   {
      /// <summary>
      /// Device builder that build virtual device base on the configuration
      /// the user made in a device group.
      /// </summary>
      /// <value>Virtual device builder referrence.</value>
      VirtualDeviceBuilder DeviceBuilder { get; }

      /// <summary>
      /// Get/Set the display name of the device page group.
      /// </summary>
      /// <value>Virtual device name.</value>
      string DisplayName { get; set; }

      /// <summary>
      /// Get/Set the device type for the virtual device.
      /// </summary>
      /// <value>Virtual device option.</value>
      Type DeviceOptionType { get; set; }

      /// <summary>
      /// Get/Set the bitmap to be displayed on the device/config page.
      /// </summary>
      /// <value>Device bitmap.</value>
      Image Bitmap { get; set; }

      /// <summary>
      /// Prepare the device page group before displaying to the user.
      /// </summary>
      /// <returns>True to continue, False to stop.</returns>
      bool OnBeforeActivate();

      /// <summary>
      /// Rethread the page sequence internaly.
      /// </summary>
      /// <param name="pageList">The page list that keeps all the pages.</param>
      /// <param name="pageAfter">The page to thread to.</param>
      /// <param name="pageBefore">The page to thread back.</param>
      void Rethread( PageList pageList, TocWzPage pageAfter, TocWzPage pageBefore );
   }

   /// <summary>
   /// Provide access for the initialization for the device page group.
   /// </summary>
   internal interface IDevicePageGroupInit
   {
      /// <summary>
      /// Initialize the page manager for the page group.
      /// </summary>
      /// <param name="manager">Page manager referrence.</param>
      void AttachPageManager( HWzPageManager manager );

      /// <summary>
      /// Attach a device builder object to the page group.
      /// </summary>
      /// <param name="builder">Device builder referrence.</param>
      void AttachDeviceBuilder( VirtualDeviceBuilder builder );
   }
}
