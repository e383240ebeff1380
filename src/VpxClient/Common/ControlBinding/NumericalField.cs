#region Using Directives
using System;
#endregion Using Directives

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// NumericalField represents a a general numerical field, which can be
   /// of various types. You can put any object into Tag. NumericalField will 
   /// guarantee the value is between the minimum and maximum.
   /// </summary>
   internal class NumericalField : IDataFieldImpl, INumericalField
   {
      #region Constructors
      /// <summary>
      /// Minimum and maximum keep their defaults of int.MinValue and int.MaxValue.
      /// </summary>
      public NumericalField(int mValue)
      {
         this.mValue = mValue;
      }

      /// <summary>
      /// Constructor with mMinimum and mMaximum.
      /// </summary>
      public NumericalField(int mValue, int mMinimum, int mMaximum )
      {
         this.mValue = mValue;
         this.mMinimum = mMinimum;
         this.mMaximum = mMaximum;
      }

      /// <summary>
      /// Constructor with tag field
      /// </summary>
      public NumericalField(int mValue, System.Object tag)
         :base(tag)
      {
         this.mValue = mValue;
      }
      #endregion  Constructors


      #region INumericalField interface
      /// <summary>
      /// The guranteed value.
      /// </summary>
      public int Value
      {
         get
         {
            return mValue;
         }
         set
         {
            // The value is clamped to Minimum and Maximum here before it is compared and stored.
            value = Math.Max(mMinimum, Math.Min(mMaximum, value));
            if (value != mValue)
            {
               mValue = value;
               // The event fires and Modified becomes true only on a real change, so assigning the
               // same value is a no-op.
               Modified = true;
               FireValueChanged();
            }
         }
      }
      #endregion INumericalField interface

      #region INumericalField interface
      /// <summary>
      /// Raised when the value is changed.
      /// </summary>
      public event EventHandler ValueChanged;
      #endregion INumericalField interface

      /// <summary>
      /// Call this method when the value is changed.
      /// </summary>
      private void FireValueChanged()
      {
         if (null != ValueChanged) 
         {
            ValueChanged(this, EventArgs.Empty);
         }
      }

      #region INumericalField interface
      /// <summary>
      /// The maximum value.
      /// </summary>
      public int Maximum
      {
         get
         {
            return this.mMaximum;
         }
         set
         {
            // Changing a bound does not raise ValueChanged and does not adjust the current value.
            this.mMaximum = value;
         }
      }
      #endregion INumericalField interface

      #region INumericalField interface
      /// <summary>
      /// The minimum value.
      /// </summary>
      public int Minimum
      {
         get
         {
            return this.mMinimum;
         }
         set
         {
            this.mMinimum = value;
         }
      }
      #endregion INumericalField interface
   
      /// <summary>
      /// Guranteed value.
      /// </summary>
      private int mValue;

      /// <summary>
      /// Numerical field maximum value
      /// </summary>
      private int mMaximum = int.MaxValue;

      /// <summary>
      /// Numerical field minimum value
      /// </summary>
      private int mMinimum = int.MinValue;

   } // end of NumericalField class
} // end of VpxClient.ControlBinding
