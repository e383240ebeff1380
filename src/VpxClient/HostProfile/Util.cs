using System;
using Vmomi.Fault;
using Vmomi;
using Vmomi.Profile;
using System.Collections;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Event;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClient.HostProfile
{
   using System.Collections.Generic;
   using System.Diagnostics.CodeAnalysis;
   using System.Reflection;
   using System.Text;
   using System.Text.RegularExpressions;
   using Vmomi;
   using VpxClientCommon.Util;

   internal class Util
   {

      #region helper methods
      /// <summary>
      /// Get Profile Names given compliance result
      /// </summary>
      /// <param name="service">Virtual infrastructure VMODL service</param>
      /// <param name="cResultArr">Compliance result array obtained from apply profile</param>
      /// <returns>Array of host profile names</returns>
      public static Dictionary<Profile, string> GetProfileNames(Service service, ComplianceResultArray cResultArr)
      {
         ProfileArray profiles = new ProfileArray(cResultArr.Count) ;
         foreach (ComplianceResult compRes in cResultArr)
         {
            profiles.Append(compRes.Profile);
         }
         return Util.GetProfileNames(service, profiles);
      }

      public static StringArray ToStringArray(string csvString)
      {
         char[] separators = {','};
         return ToStringArray(csvString, separators);
      }

      public static StringArray ToStringArray(string csvString, char[] separators)
      {
         StringArray strArray = new StringArray();
         if (!String.IsNullOrEmpty(csvString))
         {
            // RemoveEmptyEntries drops only zero-length pieces, so a whitespace-only piece is
            // trimmed to an empty string and kept. For example "a, b,,c" gives a, b, c, and "a,
            // ,b" gives a, "", b.
            string[] arr = csvString.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            if( arr.Length > 0)
            {
               foreach (string val in arr)
               {
                  strArray.Append(val.Trim());
               }
            }
         }
         return strArray;
      }

      public static IntArray ToIntArray(string csvString)
      {
         char[] separators = { ',' };
         return ToIntArray(csvString, separators);
      }

      public static IntArray ToIntArray(string csvString, char[] separators)
      {
         IntArray intArray = new IntArray();
         if (!String.IsNullOrEmpty(csvString))
         {
            string[] arr = csvString.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            if( arr.Length > 0)
            {
               foreach (string val in arr)
               {
                  // Int32.Parse accepts surrounding whitespace but throws on pieces that are not
                  // numeric or are out of range. For example "1, 2,,3" gives 1, 2, 3.
                  intArray.Append(Int32.Parse(val));
               }
            }
         }
         return intArray;
      }

      public static string Join(IEnumerable collection, string separator)
      {
         StringBuilder builder = new StringBuilder();
         if (null != collection)
         {
            foreach (object value in collection)
            {
               builder.Append(value.ToString());
               builder.Append(separator);
            }
            if (builder.Length > 0)
            {
               // Drops the trailing separator. A null or empty collection gives an empty string.
               builder.Remove(builder.Length - separator.Length, separator.Length);
            }
         }
         return builder.ToString();
      }

      /// <summary>
      /// Get the names of the profiles given array of profiles. This method use property collector on the server
      /// and returns the name of all profiles. This code is purely for performance reasons. It gets all the
      /// host profile names in a single web service call without having to do a web service call for each
      /// profile name.
      /// </summary>
      /// <param name="service">Virtual infrastructure VMODL service.</param>
      /// <param name="profiles">Profiles whose names should be retrieved.</param>
      /// <returns>Array of profile names.</returns>
      public static Dictionary<Profile, string> GetProfileNames(Service service, ProfileArray profiles)
      {
         Dictionary<Profile, string> mapProfileToNames = new Dictionary<Profile, string>() ;
         // One round trip fetches every requested name. Profiles absent from the result are also
         // absent from the dictionary.
         ObjectContentArray contentArray = service.UpdatesManager.PropertyCollector.RetrieveContents(Util.GetProfileNameFilterSpec(profiles)) ;
         foreach (ObjectContent content in contentArray)
         {
            Profile profile = content.Obj as Profile;
            // Only entries carrying exactly the name property are kept. A value that is not a
            // string is stored as null.
            if (profile != null && content.PropSet != null && content.PropSet.Count == 1 && content.PropSet[0].Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name)
            {
               mapProfileToNames[profile] = content.PropSet[0].Val as string;
            }
         }
         return mapProfileToNames ;
      }

      /// <summary>
      /// Get All Host Profile Names with a Single Web Service Call.  
      /// This code is purely for performance reasons. It gets all the host 
      /// profile names in a single web service call without having to do a web service call for each profile name.
      /// </summary>
      /// <param name="service">Virtual infrastructure VMODL service.</param>
      /// <returns>Array of profile names.</returns>
      public static Dictionary<Profile, string> GetAllHostProfileNames(Service service)
      {
         Dictionary<Profile, string> mapProfileToNames = new Dictionary<Profile, string>();
         // The traversal starts at the host profile manager, so the caller need not know the
         // profiles in advance.
         ObjectContentArray contentArray = service.ServiceInstanceContent.PropertyCollector.RetrieveContents(GetAllHostProfileNamesFilterSpec(service));
         foreach (ObjectContent content in contentArray)
         {
            Profile profile = content.Obj as Profile;
            if (profile != null && content.PropSet != null && content.PropSet.Count == 1 && content.PropSet[0].Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name)
            {
               mapProfileToNames[profile] = content.PropSet[0].Val as string;
            }
         }
         return mapProfileToNames;
      }

      /// <summary>
      /// Get the names of the profiles given array of profiles. This method use property collector on the server
      /// and returns the name of all profiles. This code is purely for performance reasons. It gets all the
      /// host profile names in a single web service call without having to do a web service call for each
      /// profile name.
      /// </summary>
      /// <param name="service">Virtual infrastructure VMODL service</param>
      /// <param name="profiles">Profiles whose names should be retrieved</param>
      /// <param name="handler">Method invocation return handler which will be called
      /// once the names have been retrieved</param>
      public static void GetProfileNames(Service service, ProfileArray profiles, MethodInvocationReturnHandler handler)
      {
         // The handler gets the raw retrieve result, without the filtering the synchronous
         // overload applies.
         service.UpdatesManager.PropertyCollector.RetrieveContents(Util.GetProfileNameFilterSpec(profiles), handler);
      }

      /// <summary>
      /// Helper method to get profile name filter spec.
      /// </summary>
      /// <param name="profiles">Array of profiles for which the filter spec should be created.</param>
      /// <returns>FilterSpecArray for the input array of profiles</returns>
      public static FilterSpecArray GetProfileNameFilterSpec(ProfileArray profiles)
      {
         FilterSpecArray filterSpecArray = new FilterSpecArray();
         // One filter spec is built per profile, so an empty array gives an empty spec array.
         foreach (Profile p in profiles)
         {
            FilterSpec filter = FilterSpec.NewInstance();
            ObjectSpec objSpec = ObjectSpec.NewInstance();
            objSpec.Obj = p;
            filter.ObjectSet.Append(objSpec);
            // Invoke RetrieveContents method of PropertyCollector.
            // PropSet for each content object contains requested properties
            //      - PropSet[0] => DisplayName - SimpleString containing name of the profile
            filter.PropSet = PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name);
            filterSpecArray.Append(filter);
         }
         return filterSpecArray;
      }

      /// <summary>
      /// Helper method to get all profile names filter spec.
      /// </summary>
      /// <param name="service">Service object</param>
      /// <returns>Filter spec array covering all host profiles.</returns>
      private static FilterSpecArray GetAllHostProfileNamesFilterSpec(Service service)
      {
         FilterSpecArray filterSpecArray = new FilterSpecArray();
         FilterSpec filter = FilterSpec.NewInstance();
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         // Skip keeps the manager itself out of the results, so only the profiles reached through
         // its profile property are returned.
         objSpec.Skip = true;
         objSpec.Obj = service.ServiceInstanceContent.HostProfileManager;
         TraversalSpec traversalSpec = PropertyCollectorOps.ToTraversalSpec(VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.PropertyPath.Profile);
         objSpec.SelectSet.Append(traversalSpec);
         filter.ObjectSet.Append(objSpec);
         filter.PropSet = PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name);
         filterSpecArray.Append(filter);
         return filterSpecArray;
      }

      /// <summary>
      /// Sort Profiles in ArrayObject according to ProfileSortSpec.
      /// </summary>
      /// <param name="arrayOfProfiles">Array of profiles to sort.</param>
      /// <param name="pMeta">Profile Metadata.</param>
      /// <remarks>ArrayOfProfiles should be an array of 'ApplyProfile' type</remarks>
      public static void SortProfiles(ArrayObject arrayOfProfiles, ProfileMetadata pMeta)
      {
         ArrayList list = arrayOfProfiles.List as ArrayList;
         // We need to have atleast 1 item in the array to have sort
         if (list != null && list.Count > 0)
         {
            // Now if profile metadata specifies a sort spec, we need to sort.
            if (pMeta != null && pMeta.SortSpec != null && pMeta.SortSpec.Count > 0)
            {
               // Sorts in place. A list with no items, a list that is not an ArrayList, or
               // metadata without a sort spec is left untouched.
               list.Sort(new ProfileComparer(pMeta));
            }
         }
      }

      public static String GetLocalizedStringsForProfiles(CatalogManager catalogManager, String originalMessage, String catalogKeyPrefix, String catalogKeySuffix, KeyAnyValueArray args)
      {
         if (catalogManager == null)
         {
            // Without a catalog the result is an empty string, not originalMessage.
            return "";
         }
         String msg = catalogManager.LocalizedMessageFor(catalogKeyPrefix + catalogKeySuffix, args);
         String regex = "^[xX]{3,}.*[xX]{3,}$" ;
         // A result that starts and ends with three or more x or X characters is treated as
         // unresolved, and the original message is used instead. For example "XXX key XXX" falls
         // back, but "Host xx" does not.
         if (Regex.IsMatch(msg, regex))
         {
            msg = originalMessage;
         }
         return msg;
      }

      /// <summary>
      /// Gets the name of profile with attributes in {}'s given a hostd's string label. 
      /// If label is not like format {<attribute1>.<attribute2>}, the output will be the label itself
      /// Other types of Apply Profille Policy Option may not be supported currenctly.
      /// </summary>
      public static string GetNameFromLabel(ApplyProfile prof, string label)
      {
         string name = string.Empty;
         if (!label.Contains("{"))
         {
            return label;
         }
         // The default result is the text before the first brace, trimmed. It is kept when the
         // policy, the parameter or the property path is not found.
         name = label.Remove(label.IndexOf("{")).Trim();

         // Policy option for boot profile will be of the form:
         //<profile> {  policy['<policy id>'].policyOption.parameter['<parameter id>']	}
         //policy id and parameter id will contain alphanumeric, "-" and "_"
         String regSearchPolicy = @"(?<={\s*policy\[')[^][}{]+(?='\].policyOption.parameter\['[^][}{]+'\]\s*})";
         // .NET allows variable-length lookbehind, so each id is captured as the whole match. For
         // example "Boot { policy['p-1'].policyOption.parameter['opt_2'] }" gives policy "p-1" and
         // parameter "opt_2". Both must match, or the label is read as a property path.
         String regSearchParam  = @"(?<={\s*policy\['[^][}{]+\].policyOption.parameter\[')[^][}{]+(?='\]\s*})";
         Match matchForPolicy = new Regex(regSearchPolicy).Match(label);
         Match matchForParam = new Regex(regSearchParam).Match(label);
         if (matchForPolicy.Success && matchForParam.Success)
         {
            String policyId = matchForPolicy.Value;
            String paramId = matchForParam.Value;
            Policy policyObj = null;
            foreach (Policy p in prof.Policy)
            {
               if (p.Id == policyId)
               {
                  policyObj = p;
                  break;
               }
            }
            if (policyObj != null)
            {
               foreach (KeyAnyValue kv in policyObj.PolicyOption.Parameter)
               {
                  if (kv.Key == paramId)
                  {
                     // Some of the hostd Api return enum. Then we need to check
                     // if the Value of the property is an instance of ArrayObject.
                     // If that is the case, we need iterate through the items and 
                     // construct the value of the property to be displayed 
                     // to the user. otherwise, the whole string will look as an 
                     // array list.
                     if (kv.Value is ArrayObject)
                     {
                        // Items are joined with commas and the trailing comma is dropped, so an
                        // empty array gives an empty name.
                        StringBuilder sbValue = new StringBuilder();
                        foreach (string value in kv.Value as ArrayObject)
                        {
                           sbValue.Append(value + ",");
                        }
                        name = sbValue.ToString();
                        int lastComma = name.LastIndexOf(",");
                        if (lastComma >= 0)
                        {
                           name = name.Remove(lastComma);
                        }
                     }
                     else
                     {
                        name = kv.Value.ToString();
                     }
                     break;
                  }
               }
            }
         }
         // Policy option for other profiles will be of the form:
         //<profile> {  <property1>.<property2>	}
         else
         {
            String searchPattern = @"(?<={\s*)[\w-_.]+(?=\s*})";
            Match match = new Regex(searchPattern).Match(label);
            if (match.Success)
            {
               String pathName = match.Value;
               string[] pathNames = pathName.Split(new char[] { '.' });
               // Each dotted segment is read from the previous value, starting at the profile. For
               // example "{a.b}" reads a, then b on that value, ignoring case. A missing segment
               // yields null, which leaves the prefix as the name.
               object obj = prof;
               foreach (string pName in pathNames)
               {
                  obj = GetPropertyValue(obj, pName);
               }
               if (obj != null)
               {
                  name = obj.ToString();
               }
            }
         }
         return name;
      }

      /// <summary>
      /// Gets the value of a property of the given object, matching the property name case-insensitively.
      /// </summary>
      public static object GetPropertyValue(object obj, string propName)
      {
         // Returning null here lets a path walk keep yielding null after the first missing
         // segment.
         if (obj == null || propName == string.Empty)
         {
            return null;
         }

         PropertyInfo propInfo = null ;
         foreach (PropertyInfo property in obj.GetType().GetProperties())
         {
            // The first property in GetProperties order whose name matches, ignoring case, wins.
            if (property.Name.Equals(propName, StringComparison.InvariantCultureIgnoreCase))
            {
               propInfo = property;
               break;
            }
         }
         if (propInfo != null)
         {
            return propInfo.GetValue(obj, null);
         }
         return null;
      }

      /// <summary>
      /// Prefixes a localized label when the property name contains one of these markers. The first
      /// match wins, and other names are left unchanged.
      /// </summary>
      public static void AdjustProfileName(ref string profName, PropertyInfo propInfo)
      {
         if (propInfo.Name.Contains("ConsoleIpRouteConfig"))
         {
            profName = VpxClient.Common.Localization.Resource.GetString("FormApplyProfileEditor.ServiceConsoleIpRouteConfig") + " " + profName;
         }
         else if (propInfo.Name.Contains("MutualCHAPProfile"))
         {
            profName = VpxClient.Common.Localization.Resource.GetString("FormApplyProfileEditor.MutualChapProfile") + " " + profName;
         }
      }

      /// <summary>
      /// Check if the given type is either 'ApplyProfile' or 'ApplyProfileElement'
      /// </summary>
      /// <param name="type">Type on which filtering should be done.</param>
      /// <returns>true if input parameter is of type 'ApplyProfile' or 'ApplyProfileElement'</returns>
      public static bool IsGenericProfileType(Type type)
      {
         // The match is exact, so subclasses of either type return false.
         return type == typeof(ApplyProfile) || type == typeof(ApplyProfileElement);
      }

      /// <summary>
      /// Method to show error dialog for errors generated during Check Compliance operation
      /// </summary>
      /// <param name="error">Error to display</param>
      /// <param name="catalogManager">Catalog manager to get localized error message strings</param>
      public static void ShowError(Exception error, CatalogManager catalogManager)
      {
         if (error != null)
         {
            if (catalogManager != null)
            {
               if (error is ProfileUpdateFailed)
               {
                  ProfileUpdateFailed updateError = (ProfileUpdateFailed) error;
                  StringBuilder errorBuffer = new StringBuilder(updateError.Message + "\n\n");
                  foreach (ProfileUpdateFailed.UpdateFailure updateFailure in updateError.Failure)
                  {
                     // The empty suffix passes the failure's key unchanged as the catalog key.
                     errorBuffer.Append(Util.GetLocalizedStringsForProfiles(catalogManager, updateFailure.ErrMsg.Message, updateFailure.ErrMsg.Key, "", updateFailure.ErrMsg.Arg));
                     errorBuffer.Append("\n");
                  }
                  Dialogs.ShowError(errorBuffer.ToString());
                  // Returning here keeps the generic exception dialog from being shown as well.
                  return;
               }
               else
               {
                  if (error is HostConfigFailed)
                  {
                     HostConfigFailed hostError = (HostConfigFailed)error;
                     StringBuilder errorBuffer = new StringBuilder(hostError.Message + "\n\n");
                     foreach (MethodFault fault in hostError.Failure)
                     {
                        foreach (LocalizableMessage message in fault.FaultMessage)
                        {
                           errorBuffer.Append(Util.GetLocalizedStringsForProfiles(catalogManager, message.Message, message.Key, "", message.Arg));
                           errorBuffer.Append("\n");
                        }
                     }
                     Dialogs.ShowError(errorBuffer.ToString());
                     return;
                  }
               }
            }
            // Reached for other error types, or when no catalog is available to localize itemized
            // failures.
            Dialogs.ShowException(error);
         }
      }
      #endregion

      /// <summary>
      /// Raises events when profiles are attached to or detached from one managed entity, or when
      /// its compliance is checked. Setup is asynchronous, and DestroyEventDispatcher must be
      /// called to remove the collector and the update filter.
      /// </summary>
      public class EventDispatcher
      {
         private const int PAGE_SIZE = 10;

         public delegate void ProfileAssociated(ProfileAssociatedEvent profileAssociatedEvent);
         public delegate void ProfileDissociated(ProfileDissociatedEvent profileDissociatedEvent);
         public delegate void ClusterComplianceChecked(ClusterComplianceCheckedEvent clusterComplianceCheckedEvent);
         public delegate void HostComplianceChecked(HostComplianceCheckedEvent hostComplianceCheckedEvent);
         public event ProfileAssociated OnProfileAssociated = null;
         public event ProfileDissociated OnProfileDissociated = null;
         public event ClusterComplianceChecked OnClusterComplianceChecked = null;
         public event HostComplianceChecked OnHostComplianceChecked = null;

         private Vmomi.ManagedEntity mManagedEntity = null;
         private EventHistoryCollector mEventsCollector = null;
         private bool mAlreadyBeenDestroyed = false;

         public EventDispatcher (ManagedEntity entity)
         {
            mManagedEntity = entity;
            CreateEventsFilter();
         }


         /// <summary>
         /// Helper method to create events filter.
         /// </summary>
         private void CreateEventsFilter()
         {
            EventFilterSpec eventFilterSpec = new EventFilterSpec();
            EventFilterSpec.ByEntity entitySpec = new EventFilterSpec.ByEntity();
            entitySpec.Entity = mManagedEntity;
            // With self, only events on this entity are collected, not those of child entities
            // such as a cluster's hosts.
            entitySpec.Recursion = EventFilterSpec.RecursionOption.self;
            eventFilterSpec.Entity = entitySpec;
            eventFilterSpec.Type = new TypeArray();
            eventFilterSpec.Type.Append(typeof(ProfileAssociatedEvent));
            eventFilterSpec.Type.Append(typeof(ProfileDissociatedEvent));
            // A cluster listens for cluster compliance checks, and any other entity listens for
            // host compliance checks.
            if (mManagedEntity is ClusterComputeResource)
            {
               eventFilterSpec.Type.Append(typeof(ClusterComplianceCheckedEvent));
            }
            else
            {
               eventFilterSpec.Type.Append(typeof(HostComplianceCheckedEvent));
            }
            mManagedEntity.Service.ServiceInstanceContent.EventManager.CreateCollector(
               eventFilterSpec,
               delegate(MethodInvocation mi)
               {
                  if (mi.Error != null)
                  {
                     Dialogs.ShowException(mi.Error);
                     return;
                  }
                  mEventsCollector = mi.ReturnValue as EventHistoryCollector;
                  // Destroy may have run while CreateCollector was pending. It could not remove
                  // the collector then because the field was still null, so the collector is
                  // removed here.
                  if (mAlreadyBeenDestroyed == true)
                  {
                     mEventsCollector.Remove(VpxClient.Common.Util.AsyncError.SilentHandler);
                  }
                  else
                  {
                     // The latest page holds at most PAGE_SIZE (10) recent events, and only
                     // changes to that page are watched.
                     mEventsCollector.SetLatestPageSize(PAGE_SIZE, delegate(MethodInvocation methInv)
                     {
                        if (methInv.Error != null)
                        {
                           Dialogs.ShowException(methInv.Error);
                           return;
                        }
                        // There could be a case that this form has been unloaded while waiting for
                        // the response for CreateCollector(...). In that case, we dont need to add
                        // any update handlers...
                        if (mAlreadyBeenDestroyed == true || mEventsCollector == null)
                        {
                           return;
                        }

                        FilterSpec filter = FilterSpec.NewInstance();
                        ObjectSpec objSpec = ObjectSpec.NewInstance();
                        objSpec.Obj = mEventsCollector;
                        filter.ObjectSet.Append(objSpec);
                        filter.PropSet = PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.PropertyPath.LatestPage);
                        mManagedEntity.Service.UpdatesManager.CreateFilter(filter, true, new UpdatesHandler(this.OnEvents));
                     });
                  }
               });
         }

         private void OnEvents(FilterUpdateArray fUpdates)
         {
            foreach (FilterUpdate fUpdate in fUpdates)
            {
               foreach (ObjectUpdate oUpdate in fUpdate.ObjectSet)
               {
                  foreach (Change change in oUpdate.ChangeSet)
                  {
                     // Only values added to the collector's latest page are dispatched, and other
                     // changes are ignored. Association events reach the handler only for host
                     // profiles, while dissociation events are forwarded for any profile.
                     if (change.Val != null && change.Name.Top.Super == VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.PropertyPath.LatestPage && change.Op_ == Change.Op.add)
                     {
                        if (change.Val is ProfileAssociatedEvent)
                        {
                           ProfileAssociatedEvent profAssocEv = change.Val as ProfileAssociatedEvent;
                           if (profAssocEv.Profile.Profile is Vmomi.Profile.Host.HostProfile && OnProfileAssociated != null)
                              OnProfileAssociated(profAssocEv);
                        }
                        else if (change.Val is ProfileDissociatedEvent)
                        {
                           if (OnProfileDissociated != null)
                              OnProfileDissociated(change.Val as ProfileDissociatedEvent);
                        }
                        else if (change.Val is ClusterComplianceCheckedEvent)
                        {
                           if (OnClusterComplianceChecked != null)
                              OnClusterComplianceChecked(change.Val as ClusterComplianceCheckedEvent);
                        }
                        else if (change.Val is HostComplianceCheckedEvent)
                        {
                           if (OnHostComplianceChecked != null)
                              OnHostComplianceChecked(change.Val as HostComplianceCheckedEvent);
                        }
                     }
                  }
               }
            }
         }

         public void DestroyEventDispatcher()
         {
            try
            {
               if (!mAlreadyBeenDestroyed)
               {
                  // Set before any removal so that callbacks still in flight from CreateCollector
                  // or SetLatestPageSize see the flag and stop.
                  this.mAlreadyBeenDestroyed = true;
                  mManagedEntity.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(this.OnEvents));
                  if (mEventsCollector != null)
                  {
                     mEventsCollector.Remove(VpxClient.Common.Util.AsyncError.SilentHandler);
                     mEventsCollector = null;
                  }
               }
            }
            catch (Exception e)
            {
               // Teardown failures are only traced. The flag is already set, so a second call does
               // nothing.
               QuabeVia.Utils.Log.Trace(e);
            }
         }
      }
      
      #region other declarations
      public struct Constants
      {
         //Constant Values for join Ad Domain
         public const string AD_USERNAME_POLICY_ID = "ADUserNamePolicy";
         public const string USERNAME_PARAMETER_KEY = "userName";

         public const string AD_PASSWORD_POLICY_ID = "ADPasswordPolicy";
         public const string PASSWORD_PARAMETER_KEY = "password";
      
         public const string JOIN_DOMAIN_POLICY_ID = "JoinDomainMethodPolicy";
      }
      #endregion
   }
}
