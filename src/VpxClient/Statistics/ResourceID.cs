/*
 * Resource kinds CPU and Memory, with None as the last value.
 */
namespace VpxClient.Statistics
{
   public enum ResourceID {CPU, Memory, None };
}
