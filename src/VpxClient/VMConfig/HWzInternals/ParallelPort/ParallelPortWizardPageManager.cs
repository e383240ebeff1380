/*
 * Decides which pages the parallel-port hardware wizard shows. The three pages are created once.
 * Two chains share the type-selection page: one with the physical-port page and one with the
 * output-file page. GetPageThread picks a chain from the builder's current backing option.
 * HookEventHandlers subscribes to BackingOptionChanged, so a new choice fires
 * FirePageThreadChanged and the wizard can ask for the thread again. Each hook must be paired with
 * an unhook on the same builder, or the handler stays attached.
 */
using System.Collections;
using VpxClient.Common;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
   internal class ParallelPortWizardPageManager : HWzPageManager
   {
      /// <summary>
      /// physical / file selector
      /// </summary>
      TocWzPage page1;

      /// <summary>
      /// Select Port
      /// </summary>
      TocWzPage page2;

      /// <summary>
      /// Select file
      /// </summary>
      TocWzPage page3;

      /// <summary>
      /// These lists are templates. GetPageThread returns shallow clones, so a caller that edits
      /// the returned list cannot change them.
      /// </summary>
      private ArrayList PhysicalPortPages = new ArrayList();
      private ArrayList FileBackingPages = new ArrayList();

      public ParallelPortWizardPageManager(TocWizard myBoss)
         : base(myBoss)
      {
         // keep duplicated components in the lists; this is resolved
         // via clone in the page thread.
         page1 = new ParallelSelectPortTypePage(myBoss);
         page2 = new ParallelPhysicalPortPage(myBoss);
         page3 = new ParallelOutputFilePage(myBoss);

         // the first page is the port type selection page

         // the selection page plus the physical port select page form a chain
         PhysicalPortPages.Add(page1);
         PhysicalPortPages.Add(page2);

         // the selection page plus the file output selection page form a chain
         FileBackingPages.Add(page1);
         FileBackingPages.Add(page3);
      }

      protected override void HookEventHandlers(VirtualDeviceBuilder builder)
      {
         builder.BackingOptionChanged += new System.EventHandler(builder_BackingOptionChanged);
      }

      protected override void UnhookEventHandlers(VirtualDeviceBuilder builder)
      {
         // Removing a freshly built delegate works because delegates with the same target and
         // method compare equal.
         builder.BackingOptionChanged -= new System.EventHandler(builder_BackingOptionChanged);
      }

      /// <summary>
      /// Returns all three pages whatever the backing option is. Null pages trip a debug assert and
      /// are skipped in release builds.
      /// </summary>
      public override IEnumerable GetPages()
      {
         VpxDebug.Assert(null != page1);
         VpxDebug.Assert(null != page2);
         VpxDebug.Assert(null != page3);
         ArrayList pages = new ArrayList();
         
         if (page1 != null)
         {
            pages.Add(page1);
         }
         if (page2 != null)
         {
            pages.Add(page2);
         }
         if (page3 != null)
         {
            pages.Add(page3);
         }

         return pages;
      }

      public override IEnumerable GetPageThread()
      {
         // Stays empty when there is no builder or the builder is of another type.
         ArrayList thread = new ArrayList(0);

         if (null != GetDeviceBuilder())
         {
            VirtualParallelPortBuilder builder = (GetDeviceBuilder() as VirtualParallelPortBuilder);

            if (null != builder)
            {
               if (VirtualParallelPortBuilder.BackingOptions.Port == builder.BackingOption)
               {
                  thread = PhysicalPortPages.Clone() as ArrayList;
               }
               else if (VirtualParallelPortBuilder.BackingOptions.File == builder.BackingOption)
               {
                  thread = FileBackingPages.Clone() as ArrayList;
               }
               else
               {
                  // With no backing chosen, only the selector page is shown. For example, when the
                  // user picks File there, BackingOptionChanged fires and the thread becomes
                  // selector plus output-file page.
                  if (VirtualParallelPortBuilder.BackingOptions.None == builder.BackingOption)
                  {
                     thread.Add(page1);
                  }
               }
            }
            else
            {
               // A builder that is not a parallel-port builder asserts and yields an empty thread.
               VpxDebug.Assert(false);
            }
         }
         return thread;
      }

      private void builder_BackingOptionChanged(object sender, System.EventArgs e)
      {
         FirePageThreadChanged();
      }
   }
}
