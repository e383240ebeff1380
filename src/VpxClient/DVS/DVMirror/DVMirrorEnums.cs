/*
 * Mirror source kinds and traffic directions for mirror sessions.
 */
namespace VpxClient.DVS.DVMirror
{
   public enum SourceType
   {
      Port,
      Uplink
   }

   public enum TrafficDirection
   {
      Both,
      Ingress,
      Egress,
      NA
   }
}
