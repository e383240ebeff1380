namespace VpxClient.HostConfig
{
   /// <summary>
   /// The SNMP agents of a host as the SNMP agents dialog (FormSNMPAgents) shows them: whether
   /// the master agent runs and how it starts.
   /// </summary>
   public class SNMPAgents
   {
      public enum AgentStatus
      {
         Running,
         Stopped,
      }

      public enum AgentStartupType
      {
         Automatic,
         Manual,
      }
   }
}
