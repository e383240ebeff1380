/*
 * Maps an XML document with root element "xml" for XmlSerializer: a "manifestList" element holds
 * "manifest" elements, each read into a ManifestInfo from its id, group, defaultSelected and
 * vmOnly attributes.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.Xml.Serialization;
   
   [Serializable]
   [XmlRoot("xml")]
   public class ManifestXml
   {
      [XmlArray("manifestList")]
      [XmlArrayItem("manifest")]
      public ManifestInfo[] Manifests
      {
         get { return mManifests; }
         set { mManifests = value; }
      }
      
      private ManifestInfo[] mManifests;
   }
   
   [Serializable]
   public class ManifestInfo
   {
      [XmlAttribute("id")]
      public string Id
      {
         get { return mId; }
         set { mId = value; }
      }
      
      [XmlAttribute("group")]
      public string Group
      {
         get { return mGroup; }
         set { mGroup = value; }
      }

      /// <summary>
      /// XmlSerializer reads xs:boolean text here ("true", "false", "1" or "0"); if the attribute
      /// is absent the property keeps its default of false.
      /// </summary>
      [XmlAttribute("defaultSelected")]
      public bool IncludedByDefault
      {
         get { return mIsIncludedByDefault; }
         set { mIsIncludedByDefault = value; }
      }

      [XmlAttribute("vmOnly")]
      public bool IsApplicableForVmOnly
      {
         get { return mIsApplicableForVmOnly; }
         set { mIsApplicableForVmOnly = value; }
      }
      
      
      private string mId;
      private string mGroup;
      private bool mIsIncludedByDefault;
      private bool mIsApplicableForVmOnly;
   }
}
