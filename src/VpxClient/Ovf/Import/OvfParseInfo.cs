/*
 * Holds what was read from an OVF descriptor for the deploy steps: its descriptive text,
 * deployment choices, network and IP settings, vApp properties, the annotated OST and any parse
 * warnings. It is plain public fields with no logic of its own.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;
using static Vmomi.OvfManager;

namespace VpxClient.Ovf.Import
{
   public class OvfParseInfo
   {
      public string Name;
      public String Annotation;
      public StringArray Eula;
      public DeploymentOptionArray Deployments;
      public String DefaultDeployment;
      public NetworkInfoArray Network;
      public StringArray IpAllocationScheme;
      public StringArray IpProtocols;
      public Vmomi.VApp.PropertyInfoArray Property;
      public Vmomi.VApp.ProductInfo ProductInfo;
      /// <summary>
      /// The size estimates are nullable, so a missing value can be told apart from zero.
      /// </summary>
      public long? ApproximateDownloadSize;
      public long? ApproximateFlatDeploymentSize;
      public long? ApproximateSparseDeploymentSize;

      public bool IsVirtualApp;

      // Contains the vApp's OST, annotated with information about
      // overloaded configurations. If the OST contains no overloaded
      // configurations, the AnnotatedOst will be null. This property is used
      // to determine the details that the end user will need to provide
      // before we can deploy the OVF.
      public VpxClient.Ovf.OvfConsumer.OstNode AnnotatedOst;

      // Contains information about any warnings that were found during the OVF
      // parsing process.
      public List<QuabeVia.MethodFault> Warnings;
   }
}
