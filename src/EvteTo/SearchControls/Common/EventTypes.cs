/*
 * Event argument classes for the search controls. Each one wraps a single value passed to its
 * constructor and exposes it through a read-only property, so handlers receive a fixed object
 * type, property, simple or advanced criteria, visual mode or custom-text flag. None of them
 * checks its argument, so a null passed in is returned as null.
 */
using System;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

namespace EvteTo.SearchControls.Common {
   /// <summary>
   /// Carries the search object type passed to the constructor.
   /// </summary>
   public class ObjectTypeInfoEventArgs : EventArgs {
      readonly SearchObjectType mObjectType;

      public SearchObjectType ObjectTypeInfo {
         get { return mObjectType; }
      }

      public ObjectTypeInfoEventArgs(SearchObjectType objectTypeInfo) {
         mObjectType = objectTypeInfo;
      }
   }

   /// <summary>
   /// Carries the search property passed to the constructor.
   /// </summary>
   public class PropertyInfoEventArgs : EventArgs {
      readonly SearchPropertyInfo mPropertyInfo;

      public SearchPropertyInfo SearchPropertyInfo {
         get { return mPropertyInfo; }
      }

      public PropertyInfoEventArgs(SearchPropertyInfo searchPropertyInfo) {
         mPropertyInfo = searchPropertyInfo;
      }
   }

   public class SimpleSearchEventArgs : EventArgs {
      readonly SimpleSearchCriteria mSearchCriteria;

      public SimpleSearchCriteria SearchCriteria {
         get { return mSearchCriteria; }
      }

      public SimpleSearchEventArgs(SimpleSearchCriteria searchCriteria) {
         mSearchCriteria = searchCriteria;
      }
   }

   public class AdvancedSearchEventArgs : EventArgs {
      readonly AdvancedSearchCriteria mSearchCriteria;

      public AdvancedSearchCriteria SearchCriteria {
         get { return mSearchCriteria; }
      }

      public AdvancedSearchEventArgs(AdvancedSearchCriteria searchCriteria) {
         mSearchCriteria = searchCriteria;
      }
   }

   /// <summary>
   ///   Mode in which the SearchControl will be displayed
   /// </summary>
   public class SearchModeEventArgs : EventArgs {
      readonly VisualMode mVisualMode;

      public VisualMode VisualMode {
         get { return mVisualMode; }
      }

      public SearchModeEventArgs(VisualMode visualMode) {
         mVisualMode = visualMode;
      }
   }

   /// <summary>
   /// Carries only a flag, given at construction, telling whether the text is custom.
   /// </summary>
   public class SearchTextChangedEventArgs : EventArgs {
      readonly bool mIsCustomText;

      public bool IsCustomText {
         get { return mIsCustomText; }
      }
      public SearchTextChangedEventArgs(bool isCustomText) {
         mIsCustomText = isCustomText;
      }
   }
}
