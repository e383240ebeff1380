using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// A base class for a device configuration wizard that supports
   /// setting and getting a device specification.  It also supports
   /// properly receiving connections from a data binding source
   /// (such as the device "mockup" dialog) to the GUI elements of the
   /// control wizard page.
   /// </summary>
   internal class HWzBasePage : TocWzPage
   {
      #region Lifecycle
      /// <summary>
      /// Needed to satiate the component designer.
      /// </summary>
      public HWzBasePage() { }

      /// <summary>
      /// Pages made with the parameterless constructor get their wizard later through
      /// AttachPageWizard.
      /// </summary>
      public HWzBasePage(TocWizard myBoss)
         : base(myBoss)
      {
      }
      #endregion

      /// <summary>
      /// Attaches the wizard that contains this page.
      /// </summary>
      /// <param name="myBoss">The wizard container of this page.</param>
      public void AttachPageWizard(TocWizard myBoss)
      {
         // A null wizard is ignored, and any wizard already attached is kept.
         if (null != myBoss) { mWizard = myBoss; }
      }

      /// <summary>
      /// Attaches the virtual device prototype for this instance.
      /// </summary>
      /// <param name="ptototype">The device type prototype.</param>
      /// <remarks>
      /// <p>This method will fail if the device prototype has
      /// previously been set by the owner.</p>
      /// </remarks>
      public void AttachDeviceBuilder(VirtualDeviceBuilder ptototype)
      {
         // A page takes a builder only once. Later calls leave the first builder in place, and a
         // null builder is ignored.
         VpxDebug.Assert(null == mDeviceBuilder);
         VpxDebug.Assert(null != ptototype);
         if (null == mDeviceBuilder && null != ptototype)
         {
            mDeviceBuilder = ptototype;
         }
      }

      /// <summary>
      /// Gets the device builder used to configure this page.
      /// </summary>
      /// <returns>The builder in use.</returns>
      protected VirtualDeviceBuilder GetDeviceBuilder()
      {
         return mDeviceBuilder;
      }

      /// <summary>
      /// This does nothing if no wizard has been attached.
      /// </summary>
      protected void EnableNextPageButton(bool enable)
      {
         VpxDebug.Assert(!(null == mWizard));
         if (null != mWizard)
         {
            mWizard.NextEnabled = enable;
         }
      }

      #region Data
      /// <summary>
      /// Each page has its own control binder.
      /// </summary>
      protected ControlBinder GuiMediator = new ControlBinder();
      private VirtualDeviceBuilder mDeviceBuilder;
      #endregion
   }
}
