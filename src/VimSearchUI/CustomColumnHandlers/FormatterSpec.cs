/*
 * Keeps a table of column handlers keyed first by searchable type and then by property path.
 * Handlers are registered through a fluent chain,
 * ForType(type).ForColumn(path).ApplyFormatter(handler), and looked up with GetColumnHandler. When
 * no handler is registered, a DefaultColumnHandler showing the "not available" text is returned.
 */
using System.Collections.Generic;
using VimSearchUI.Resources;
using QuabeVia;
using EvteTo.SearchControls.Configuration;

namespace VimSearchUI.CustomColumnHandlers
{
   internal class FormatterSpec
   {
      #region Private fields
      readonly Dictionary<SearchableType, Dictionary<PropertyPath, IColumnHandler>>
         mFormattersMap = new Dictionary<SearchableType,
                                         Dictionary<PropertyPath, IColumnHandler>>();
      #endregion

      #region Private and protected methods

      /// <summary>
      /// A type with no entry gets a new empty dictionary that is not stored in the map, so lookups
      /// never add entries.
      /// </summary>
      private Dictionary<PropertyPath, IColumnHandler> GetTypeFormatters(SearchableType type)
      {
         if(mFormattersMap.ContainsKey(type))
         {
            return mFormattersMap[type];
         }

         return new Dictionary<PropertyPath, IColumnHandler>();
      }
      #endregion

      #region Public methods
      public FormatterDescriptor ForType(SearchableType type)
      {
         return new FormatterDescriptor(this, type);
      }

      public IColumnHandler GetColumnHandler(SearchableType targetType, PropertyPath propertyPath)
      {
         Dictionary<PropertyPath, IColumnHandler> typeFormatters = GetTypeFormatters(targetType);

         if(typeFormatters.ContainsKey(propertyPath))
         {
            return typeFormatters[propertyPath];
         }

         return new DefaultColumnHandler(InternalResource.NotAvailable);
      }

      #endregion

      #region Nested Types
      /// <summary>
      /// Holds one type and one column path for a registration; ForColumn must set the path before
      /// ApplyFormatter is called.
      /// </summary>
      internal class FormatterDescriptor
      {
         #region Private fields
         private PropertyPath mPropertyPath;
         private readonly FormatterSpec mOwner;
         private readonly SearchableType mSearchableType;

         #endregion

         #region Constructors and Destructors
         public FormatterDescriptor(
            FormatterSpec owner, SearchableType type)
         {
            mOwner = owner;
            mSearchableType = type;
         }

         #endregion

         #region Public methods
         /// <summary>
         /// This changes this same descriptor and returns it, so one descriptor can register
         /// several columns in turn.
         /// </summary>
         public FormatterDescriptor ForColumn(PropertyPath path)
         {
            mPropertyPath = path;

            return this;
         }

         public void ApplyFormatter(IColumnHandler formatter)
         {
            Dictionary<PropertyPath, IColumnHandler> typeFormatters;

            // The per-type dictionary is created and stored here on first use, because
            // GetTypeFormatters does not store the empty one it returns.
            if(mOwner.mFormattersMap.ContainsKey(mSearchableType))
            {
               typeFormatters = mOwner.GetTypeFormatters(mSearchableType);
            }
            else
            {
               typeFormatters = new Dictionary<PropertyPath, IColumnHandler>();
               mOwner.mFormattersMap.Add(mSearchableType, typeFormatters);
            }

            // Registering the same type and path again replaces the earlier handler, so the last
            // registration wins.
            if(!typeFormatters.ContainsKey(mPropertyPath))
            {
               typeFormatters.Add(mPropertyPath, formatter);
            }
            else
            {
               typeFormatters[mPropertyPath] = formatter;
            }
         }
         #endregion
      }
      #endregion
   }
}
