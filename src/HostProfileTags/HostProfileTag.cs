/*
 * Groups data holders that tag profile, policy and deferred-parameter information with accessor
 * properties. Only PolicyTag has behavior: Clone builds an independent tag by calling ValueClone
 * on each member that is set and on every value in its option map.
 */
using System;
using System.Collections.Generic;

using Vmomi.Profile;

namespace HostProfileTags
{
   public class ProfileTag
   {
      private Object mProfile;
      private Type mType;
      private string mGenericProfileType;
      public QuabeVia.PropertyPath PropertyPath;

      public Object Profile
      {
         get { return mProfile; }
         set { mProfile = value; }
      }
      public Type Type
      {
         get { return mType; }
         set { mType = value; }
      }
      public string GenericProfileType
      {
         get { return mGenericProfileType;  }
         set { mGenericProfileType = value; }
      }
   }

   public class PolicyTag
   {
      private Policy mPolicy;
      private PolicyArray mPolicyArr;
      private ParameterMetadataArray mPopMetaArr;
      private PolicyOptionMetadata mSelectedPolicyOption;
      private Dictionary<string, PolicyOptionMetadata> mPolicyoptionParameterMap;
      public Policy Policy
      {
         get { return mPolicy; }
         set { mPolicy = value; }
      }
      public PolicyArray PolicyArr
      {
         get { return mPolicyArr; }
         set { mPolicyArr = value; }
      }
      public ParameterMetadataArray PopMetaArr
      {
         get { return mPopMetaArr; }
         set { mPopMetaArr = value; }
      }
      public PolicyOptionMetadata SelectedPolicyOption
      {
         get { return mSelectedPolicyOption; }
         set { mSelectedPolicyOption = value; }
      }
      public Dictionary<string, PolicyOptionMetadata> PolicyOptionParameterMap
      {
         get { return mPolicyoptionParameterMap; }
         set { mPolicyoptionParameterMap = value; }
      }


      /// <summary>
      /// Members that are null on this tag stay null on the copy, because each ValueClone call is
      /// guarded by its own null check.
      /// </summary>
      public PolicyTag Clone()
      {
         PolicyTag policyTag = new PolicyTag();
         // The as cast yields null rather than throwing if ValueClone returns an object of another
         // type, so a mismatched result leaves that member empty.
         if (mPolicy != null) policyTag.Policy = mPolicy.ValueClone() as Policy;
         if (mPolicyArr != null) policyTag.PolicyArr = mPolicyArr.ValueClone() as PolicyArray;
         if (mPopMetaArr != null) policyTag.PopMetaArr = mPopMetaArr.ValueClone() as ParameterMetadataArray;
         if (mSelectedPolicyOption != null) policyTag.SelectedPolicyOption = mSelectedPolicyOption.ValueClone() as PolicyOptionMetadata;
         Dictionary<string, PolicyOptionMetadata> PolicyOptionParameterMapClone = new Dictionary<string, PolicyOptionMetadata>();
         PolicyOptionMetadata policyOptionMeta;
         // Each entry goes under the same key into a new dictionary. Adding or removing keys on
         // the copy therefore leaves this tag's map unchanged.
         foreach (string key in mPolicyoptionParameterMap.Keys)
         {
            policyOptionMeta = mPolicyoptionParameterMap[key].ValueClone() as PolicyOptionMetadata;
            PolicyOptionParameterMapClone[key] = policyOptionMeta;
         }
         // This assigns the backing field directly, which has the same effect as going through the
         // PolicyOptionParameterMap setter.
         policyTag.mPolicyoptionParameterMap = PolicyOptionParameterMapClone;

         return policyTag;
      }

   }
   public class DeferredParameterTag 
   {
      public QuabeVia.PropertyPath propertyPath;
      public string policyId;
      public Vmomi.Profile.PolicyOptionMetadata poMeta;
      public int positionInList;
      /// <summary>
      /// This starts null and stays null until a caller assigns a table through
      /// DeferredParamValues.
      /// </summary>
      private System.Collections.Hashtable mDeferredParamValues = null;
      

      public System.Collections.Hashtable DeferredParamValues
      {
         get { return mDeferredParamValues;}
         set { mDeferredParamValues = value;}
      }
   }


}
