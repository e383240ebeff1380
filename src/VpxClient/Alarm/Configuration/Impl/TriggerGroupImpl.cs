/*
 * A numbered group of triggers with a note and an error message, both empty by default; the id
 * defaults to 1.
 */
using System;

namespace VpxClient.Alarm.Configuration.Impl
{
   internal class TriggerGroupImpl : TriggerGroup
   {
      public const int DEFAULT_GROUP_ID = 1;

      private int mId = DEFAULT_GROUP_ID;
      private String mNote = String.Empty;
      private String mErrorMessage = String.Empty;

      public TriggerGroupImpl()
      { 
      }

      public int Id { get { return mId; } internal set { mId = value; } }
      public String Note { get { return mNote; } internal set { mNote = value; } }
      public String ErrorMessage { get { return mErrorMessage; } internal set { mErrorMessage = value; } }

      public static TriggerGroup DefaultGroup
      {
         get
         {
            // Each read builds a fresh instance, so two reads give distinct objects.
            return new TriggerGroupImpl() { Id = DEFAULT_GROUP_ID };
         }
      }
   }
}
