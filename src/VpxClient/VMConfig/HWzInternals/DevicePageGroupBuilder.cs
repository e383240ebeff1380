using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals
{
   internal class DevicePageGroupBuilder
   {
      /// <summary>
      /// This is the primary factory method used to create and connect device
      /// pagegroups to a target page manager using reflection techniques ...
      /// values are layered in
      /// </summary>
      public static DevicePageGroup CreatePageGroup(
         VirtualDeviceOption option, TocWizard wizard)
      {
         // find the source device builder
         VirtualDeviceBuilder deviceBuilder = VirtualDeviceBuilders.CreateBuilder(option);

         // No builder or no page manager for this option type gives null and no group, so callers
         // must check for null.
         if (null == deviceBuilder)
            return null;

         // find the target manager class by reflectin
         HWzPageManager pageManager = HWzPageManagerFactory.CreatePageManager(
            wizard, option);

         if (null == pageManager)
            return null;

         // connect the two
         pageManager.AttachDeviceBuilder(deviceBuilder);

         // create the group
         DevicePageGroup group = new DevicePageGroup();
         group.AttachDeviceBuilder(deviceBuilder);
         group.AttachPageManager(pageManager);
         group.DeviceOptionType = option.GetType();
         group.DisplayName = VirtualDevicePresentation.LookupDisplayName(option.GetType());
         
         group.Bitmap = VirtualDevicePresentation.GetDeviceIcon(option.GetType());
         return group;
      }
   }
}
