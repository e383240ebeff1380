using System.Collections;
using System.Collections.Specialized;
using VpxClientCommon.Util;

namespace VpxClient
{
   // The CustomViewReader operates on a static list of keys to determine
   // which sets of views can be built. The keys are formed out of the entity
   // for the view and the category in which these views are placed. It also
   // provides some friendly-to-read names (in the mEntityDict and mCategoryDict
   // dictionaries) for these views.

   public class CustomViewReader {
      /// <summary>
      /// StringDictionary stores its keys in lower case, and Keys returns them that way. Keep every
      /// key lower case, or lookups and round trips will change them.
      /// </summary>
      public StringDictionary mEntityDict;
      public StringDictionary mCategoryDict;

      /// <summary>
      /// Add throws on a duplicate key. Every category key begins with the key of its entity.
      /// </summary>
      public CustomViewReader() {
         mEntityDict = new StringDictionary();
         mCategoryDict = new StringDictionary(); 

         // Establishes a static list of keys which can be used for our CustomViews
         mEntityDict.Add("/vpx/vm/#/", "Virtual Machines");
         mEntityDict.Add("/vpx/host/#/", "Hosts");

         mCategoryDict.Add("/vpx/host/#/info/state", "State");
         mCategoryDict.Add("/vpx/host/#/info/status/overall", "Status");
         mCategoryDict.Add("/vpx/vm/#/conf/host", "Host");
         mCategoryDict.Add("/vpx/vm/#/info/guest/os", "Guest Operating System");
         mCategoryDict.Add("/vpx/vm/#/info/state", "State");
         mCategoryDict.Add("/vpx/vm/#/info/status/overall", "Status");	
      }

      /// <summary>
      /// Appends to the caller's list without clearing it. When nothing is saved, three VM views
      /// are used as defaults.
      /// </summary>
      public void GetSavedCustomViews(ref ArrayList list) 
      {
         string props = null;
         RegKey.GetUIProp("CustomViewMenuItems", ref props);

         if (props == null) 
         {
            list.Add("/vpx/vm/#/conf/host");
            list.Add("/vpx/vm/#/info/guest/os");
            list.Add("/vpx/vm/#/info/state");
         }
         else 
         {
            // The saved text is space-separated and ends with a space, so empty pieces are
            // skipped. Keys must never contain spaces.
            string[] keys = props.Split(' ');
            foreach (string key in keys) {
               if(key != "") {
                  list.Add(key);
               }
            }
         }
      }

      /// <summary>
      /// For example, keys a and b are saved as "a b ".
      /// </summary>
      public void SaveCustomViews(ArrayList list)
      {
         string keys = "";
         for (int i = 0; i < list.Count; ++i) {
            keys += (string)list[i];
            keys += " ";
         }

         RegKey.SaveUIProp("CustomViewMenuItems", keys);
      }



      /// <summary>
      /// The key must begin with a known entity key and also be a category key. For example,
      /// "/vpx/host/#/info/state" gives "Hosts by State".
      /// </summary>
      public string PrettyPrintViewKey(string key) 
      {
         string rtnStr = "";

         // We loop through each entity we know about
         foreach (string entityKey in mEntityDict.Keys) {
            if (key.StartsWith(entityKey)) {
               rtnStr = mEntityDict[entityKey];
               break;
            }
         }

         VpxDebug.Assert(rtnStr != "");

         rtnStr += " by ";

         rtnStr += mCategoryDict[key];

         return rtnStr;
      }



      public string GetKeyFromPrettyPrint(string prettyEntity, string prettyCategory)
      {
         string entity = "";

         // We loop through each value we know about and find the real, MIR-able object
         foreach (string key in mEntityDict.Keys) {
            if (prettyEntity == mEntityDict[key]) {
               entity = key;
               break;
            }
         }

         VpxDebug.Assert(entity != "");

         // If we are not concatenting this with anything, we might just be done with this
         if (prettyCategory == "") 
         {
            return entity;
         }

         // Now loop through our categories to find the other half
         foreach (string key in mCategoryDict.Keys) {
            if ( (prettyCategory == mCategoryDict[key]) &&
                 (key.StartsWith(entity))                ) {
               return key;
            }
         }

         VpxDebug.Assert(false); //You shouldn't be here
         return "";
      }

      public string GetKeyFromPrettyPrint(string prettyPrint) 
      {
         // Splits at the last " by ", which is 4 characters long, so the text must contain it.
         // "Virtual Machines by Guest Operating System" splits into "Virtual Machines" and "Guest
         // Operating System".
         int index = prettyPrint.LastIndexOf(" by ");
         string entity = prettyPrint.Substring(0, index);
         string category = prettyPrint.Substring(index + 4);

         return GetKeyFromPrettyPrint(entity, category);
      }
   }
}
