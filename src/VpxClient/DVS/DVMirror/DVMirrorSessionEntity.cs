namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// This class represents a session source entity, either a port or port group,
   /// in input the dv mirror wizard.
   /// </summary>
   public class DVMirrorSessionEntity
   {
      #region Fields
      private readonly SourceType mSourceType;
      private readonly string mKey;
      private TrafficDirection mTrafficDirection = TrafficDirection.NA;
      #endregion

      #region Properties
      /// <summary>
      /// Gets the type of session source entity (port or port group )
      /// </summary>
      public SourceType SourceType
      {
         get
         {
            return mSourceType;
         }
      }
      /// <summary>
      /// Gets or sets the specified traffic direction ( Egress, Ingress or Both )
      /// </summary>
      public TrafficDirection TrafficDirection
      {
         get
         {
            return mTrafficDirection;
         }
         set
         {
            mTrafficDirection = value;
         }
      }
      /// <summary>
      /// Gets the session source key.
      /// </summary>
      public string Key
      {
         get
         {
            return mKey;
         }
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="sourceType">session entity source type, port, port group</param>
      /// <param name="key">port key</param>
      public DVMirrorSessionEntity(SourceType sourceType, string key)
      {
         mKey = key;
         mSourceType = sourceType;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="sourceType">session entity source type, port, port group</param>
      /// <param name="key">port key</param>
      /// <param name="trafficDirection">traffic direction</param>
      public DVMirrorSessionEntity(SourceType sourceType, string key, TrafficDirection trafficDirection)
         : this(sourceType, key)
      {
         mTrafficDirection = trafficDirection;
      }
      #endregion

      #region Equality implementation
      public static bool operator ==(DVMirrorSessionEntity left, DVMirrorSessionEntity right)
      {
         if (object.ReferenceEquals(left, right))
         {
            return true;
         }

         // The casts to object avoid calling this operator again, which would recurse endlessly.
         if ((object)left == null || (object)right == null)
         {
            return false;
         }
         return left.Equals(right);
      }

      public static bool operator !=(DVMirrorSessionEntity left, DVMirrorSessionEntity right)
      {
         return !(left == right);
      }

      public override int GetHashCode()
      {
         // Key must be non-null, or this throws NullReferenceException. The constructors do not
         // check for null.
         return SourceType.GetHashCode() ^ Key.GetHashCode();
      }

      public override bool Equals(object obj)
      {
         DVMirrorSessionEntity entity = obj as DVMirrorSessionEntity;
         if ((object)entity == null)
         {
            return false;
         }
         // Direction is ignored, so two entities that differ only in direction compare equal and
         // can be merged.
         return Key == entity.Key && SourceType == entity.SourceType;
      }

      /// <summary>
      /// Updates the traffic direction in case the entity exists already and the direction is changed
      /// </summary>
      public void Merge(DVMirrorSessionEntity entity)
      {
         // Does nothing unless key and type match. Only an Ingress/Egress pair widens to Both; for
         // example, an existing Ingress merged with an Egress becomes Both. Equal directions, Both
         // and NA are left as they are.
         if (this == entity)
         {
            //check if the traffic direction of the reference entity need updated
            if ((TrafficDirection == TrafficDirection.Ingress && entity.TrafficDirection == TrafficDirection.Egress) ||
                 ( TrafficDirection == TrafficDirection.Egress && entity.TrafficDirection == TrafficDirection.Ingress))
            {
               TrafficDirection = TrafficDirection.Both;
            }
         }
      }
      #endregion

   }
}
