#region Using Directives
using System;

#endregion Using Directives

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// IDataFieldImpl represents a a general data field, which can be
   /// of various types. You can put any object into Tag.
   /// </summary>
   internal class IDataFieldImpl : IDataField
   {
      #region Constructors
      /// <summary>
      /// Default constructor
      /// </summary>
      public IDataFieldImpl()
      {
      }

      /// <summary>
      /// Constructor with tag field.
      /// </summary>
      public IDataFieldImpl(System.Object mTag)
      {
         // When this constructor is not used, Tag starts as an empty string instead of null.
         this.mTag = mTag;
      }
      #endregion Constructors

      #region Interfaces Implementations
      #region IDataField interface
      /// <summary>
      /// The Tag is a pointer to an arbitrary user defined object.
      /// </summary>
      public System.Object Tag
      {
         get
         {
            return mTag;
         }
         set
         {
            mTag = value;
         }
      }
      #endregion IDataField interface

      #region IDataField interface
      /// <summary>
      /// Have members of IDataField been modified?
      /// </summary>
      public bool Modified
      {
         get
         {
            // Modified is only ever set to true by the subclasses in these files; clearing it is
            // up to the caller.
            return mModified;
         }
         set
         {
            mModified = value;
         }
      }
      #endregion IDataField interface

      #endregion Interfaces Implementations

      #region Field Variables
      // has this field been modified?
      private bool mModified = false;

      protected System.Object mTag = "";
      #endregion Field Variables
   } // end of IDataFieldImpl class
} // end of VpxClient.ControlBinding
