using System;

namespace VpxClient {

   /// <summary>
   ///   This class define Host Item properties
   /// </summary>
   public class HostItemInfo : EvteTo.CustomControls.ItemInfo {
       // Overall CPU In Hertz
       private int mOverallCpu;
       // Overall Memory in Megabytes
       private int mOverallMem;
       /// <summary>
       /// Null until assigned. The getters and setters store and return values as given, with no
       /// validation or conversion.
       /// </summary>
       private Vmomi.Host.Summary mSummary;
       private short mNumCpuCores = 0;
       private int mCpuMhz = 0;
       /// <summary>
       /// Held as a long because byte counts pass the int limit of 2,147,483,647. For example, 16
       /// GB is 17,179,869,184 bytes.
       /// </summary>
       private long mMemorySize = 0;
       /// <summary>
       /// The connection strings stay null until assigned, so readers must handle null as well as
       /// empty text.
       /// </summary>
       private string mDatastoreConnection = null;
       private string mDvsConnectionStatus = null;
       private string mDvsConnectionStatusDetail = null;
       /// <summary>
       ///   Overall memory in bytes
       /// </summary>
       public int OverallMem {
          get { 
             return mOverallMem; 
          }
          set { 
             mOverallMem = value; 
          }
       }
       /// <summary>
       ///   Overall Cpu in hertz
       /// </summary>
       public int OverallCpu {
          get {
             return mOverallCpu;
          }
          set {
             mOverallCpu = value;
          }
       }
       /// <summary>
       /// HostSystem Summary
       /// </summary>
       public Vmomi.Host.Summary Summary {
          get {
             return mSummary;
          }
          set {
             mSummary = value;
          }
       }
       /// <summary>
       ///  Total memory size in bytes
       /// </summary>
       public long MemorySize {
          get { return mMemorySize; }
          set { mMemorySize = value; }
       }
       /// <summary>
       ///   Cpu Mhz of each core in Host
       /// </summary>
       public int CpuMhz {
          get { return mCpuMhz; }
          set { mCpuMhz = value; }
       }
       /// <summary>
       ///   Number of Cores on each cpu in Host
       /// </summary>
       public short NumCpuCores {
          get { return mNumCpuCores; }
          set { mNumCpuCores = value; }
       }

       public string DatastoreConnection {
          get { return mDatastoreConnection; }
          set { mDatastoreConnection = value; }
       }

       public string DvsConnectionStatus {
        get { return mDvsConnectionStatus; }
        set { mDvsConnectionStatus = value; }
     }

       /// <summary>
       /// The public name differs from the field it wraps. This property reads and writes
       /// mDvsConnectionStatusDetail.
       /// </summary>
       public string DvsConnectionStatusReason {
        get { return mDvsConnectionStatusDetail; }
        set { mDvsConnectionStatusDetail = value; }
     }
   }
}
