using System;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Manages a collection of pages for configuring a device.
   /// </summary>
   internal abstract class HWzPageManager
   {
      #region Data
      private VirtualDeviceBuilder mBuilder;
      private TocWizard mWizard;
      #endregion

      #region Properties
      protected VirtualDeviceBuilder GetDeviceBuilder()
      {
         // This asserts that AttachDeviceBuilder has already been called.
         VpxDebug.Assert(!(null == mBuilder));
         return mBuilder;
      }

      /// <summary>
      /// Unlike GetDeviceBuilder, this returns the builder without asserting, so it may return null
      /// before a builder is attached.
      /// </summary>
      protected VirtualDeviceBuilder _GetBuilder_()
      {
         return mBuilder;
      }
      #endregion

      /// <summary>
      /// Returns all of the pages owned by this manager.
      /// </summary>
      /// <returns>An enumeration of pages.</returns>
      /// <remarks>
      /// This method is useful when attaching a device builder.
      /// </remarks>
      public abstract System.Collections.IEnumerable GetPages();

      /// <summary>
      /// Returns the complete set of pages configured to support this device.
      /// </summary>
      /// <remarks>
      /// <p>The pages are in the order of display to the user.</p>
      /// <p>If the builder implementing API changes the thread, it
      /// should notify others who want to know about it by raising
      /// a <see cref="PageThreadChanged">PageThreadChanged</see> event.</p>
      /// </remarks>
      public abstract System.Collections.IEnumerable GetPageThread();

      /// <summary>
      /// Occurs whenever the page thread changes
      /// </summary>
      /// <remarks>
      /// <p>This notification might be triggered by
      /// a combination of device type and options
      /// the user selected.</p>
      /// </remarks>
      public event System.EventHandler PageThreadChanged;

      /// <summary>
      /// Fires an event to notify that the page thread changed.
      /// </summary>
      protected void FirePageThreadChanged()
      {
         System.EventHandler handler = this.PageThreadChanged;
         // With no listener the call does nothing. Listeners receive null event args.
         if (null != handler) { handler(this, null); }
      }

      /// <summary>
      /// Attaches a device builder to all of the pages of this
      /// device wizard.
      /// </summary>
      /// <param name="builder">The device builder</param>
      public void AttachDeviceBuilder(VirtualDeviceBuilder builder)
      {
         // This is meant to be called once per manager. Each page keeps the first builder it
         // receives.
         VpxDebug.Assert(null == mBuilder);
         VpxDebug.Assert(null != builder);
         // The field is set even to null, but HookEventHandlers runs only for a non-null builder.
         mBuilder = builder;
         if (null != builder)
         {
            HookEventHandlers(builder);
         }
         foreach (object page in GetPages())
         {
            // Pages that are not HWzBasePage are skipped and get no builder.
            if (page is HWzBasePage)
            {
               HWzBasePage rootPage = page as HWzBasePage;
               rootPage.AttachDeviceBuilder(builder);
            }
         }
      }

      /// <summary>
      /// Provides a pointer to the wizard so this instance can modify
      /// the GUI as required.
      /// </summary>
      public TocWizard PageWizard
      {
         get { return mWizard; }
      }

      #region Lifecycle
      protected HWzPageManager(TocWizard myboss)
      {
         // The wizard is fixed at construction and cannot be changed afterwards.
         mWizard = myboss;
         VpxDebug.Assert(null != mWizard);
      }

      /// <summary>
      /// Overrides the implementing class to enable notifications this
      /// object receives from the prototype.
      /// </summary>
      /// <param name="data">A device builder instance.</param>
      protected virtual void HookEventHandlers(VirtualDeviceBuilder data)
      {}

      /// <summary>
      /// Overrides the implementing class to disable notifications this
      /// object receives from the prototype.
      /// </summary>
      /// <param name="data">A device prototype instance.</param>
      protected virtual void UnhookEventHandlers(VirtualDeviceBuilder data)
      {}
      #endregion
   }
}
