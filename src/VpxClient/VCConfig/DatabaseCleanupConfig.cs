/*
 * Holds the task and event database cleanup settings as two on/off flags and two numeric maximum
 * ages. The flags start false and the ages start at 180. LoadData passes each backing field and
 * its key to a binding delegate supplied by the caller.
 */
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using VimApi = Vmomi;

namespace VpxClient.VCConfig
{
   internal class DatabaseCleanupConfig : IDatabaseCleanupConfig
   {
      public IBoolean TaskMaxAgeEnabled { get { return mTaskMaxAgeEnabled; } }
      public IBoolean EventMaxAgeEnabled { get { return mEventMaxAgeEnabled; } }
      public INumericalField TaskMaxAge { get { return mTaskMaxAge; } }
      public INumericalField EventMaxAge { get { return mEventMaxAge; } }

      private readonly IBooleanImpl mTaskMaxAgeEnabled = new IBooleanImpl(false);
      private readonly IBooleanImpl mEventMaxAgeEnabled = new IBooleanImpl(false);
      private readonly NumericalField mTaskMaxAge = new NumericalField(180);
      private readonly NumericalField mEventMaxAge = new NumericalField(180);

      public void LoadData(BindDataField bindDataField)
      {
         // The key strings name the setting each field is bound to, so they must match the keys
         // that the delegate expects.
         bindDataField(mEventMaxAgeEnabled, "event.maxAgeEnabled");
         bindDataField(mEventMaxAge, "event.maxAge");
         bindDataField(mTaskMaxAgeEnabled, "task.maxAgeEnabled");
         bindDataField(mTaskMaxAge, "task.maxAge");
      }
   }
}
