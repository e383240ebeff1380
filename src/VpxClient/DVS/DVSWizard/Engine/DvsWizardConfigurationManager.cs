using System.Collections.Generic;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVSWizard.Engine
{
   /// <summary>
   /// Keeps the switch wizard's configuration as each page first found it. When a page is
   /// activated again its changes are undone: the mediator gets a copy of the configuration as
   /// it was before the page, and what the pages after it had stored is dropped (they rebuild
   /// their part when the user reaches them again).
   /// </summary>
   public class DvsWizardConfigurationManager : IDvsWizardColleague
   {
      private IDvsWizardMediator mDvsWizardMediator;
      private readonly List<KeyValuePair<TocWzPage, DvsWizardConfiguration>> mSnapshots =
         new List<KeyValuePair<TocWzPage, DvsWizardConfiguration>>();

      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }

      public void ResetConfiguration(TocWzPage page)
      {
         int index = mSnapshots.FindIndex(delegate(KeyValuePair<TocWzPage, DvsWizardConfiguration> s) { return s.Key == page; });
         if (index < 0)
         {
            mSnapshots.Add(new KeyValuePair<TocWzPage, DvsWizardConfiguration>(page,
               (DvsWizardConfiguration)mDvsWizardMediator.DvsWizardConfiguration.Clone()));
            return;
         }
         mSnapshots.RemoveRange(index + 1, mSnapshots.Count - index - 1);
         mDvsWizardMediator.DvsWizardConfiguration = (DvsWizardConfiguration)mSnapshots[index].Value.Clone();
      }
   }
}
