namespace VpxClient.VCConfig
{
   using System;
   using VpxClient.Common.ControlBinding;
   using QuabeVia;
   using EvteTo.Vim.Ui.Framework;

   /// <summary>
   /// The public interface for all the VC setting components.
   /// </summary>
   public interface IVirtualCenterSettings : 
      IActiveDirectorySettings, IConnectionSettings, ILicenseServerSettings,
      ILoggingSettings, IRuntimeSettings, ISmtpServerSettings, ISnmpSettings, 
      IStatisticsSettings, IWebServiceSettings, IDatabaseSettings, IVMotionSettings,
      ManagedVimComponent
   {
      /// <summary>
      /// Load the settings model from the server machine
      /// </summary>
      void Load();

      /// <summary>
      /// This method perform a async-save on the server object
      /// </summary>
      /// <param name="callback">The callback function</param>
      void SaveAsync( NotifyHandler<SaveAsyncResultArgs> callback );

      /// <summary>
      /// Exposes the database cleanup configuration alongside the other setting groups inherited
      /// above.
      /// </summary>
      IDatabaseCleanupConfig DatabseCleanupConfig { get; }
   }

   /// <summary>
   /// Groups the HTTP and HTTPS port fields that the settings interface exposes as numerical
   /// fields.
   /// </summary>
   public interface IWebServiceSettings
   {
      INumericalField HttpPort { get; }
      INumericalField HttpsPort { get; }
   }

   /// <summary>
   /// This interface defines a callback structure describing the results for
   /// performing an async save.
   /// </summary>
   public interface SaveAsyncResultArgs
   {
      /// <summary>
      /// Determining the whether the save has succeeded
      /// </summary>
      bool Success { get; }

      /// <summary>
      /// Exception generated when performing a save on the license settings
      /// </summary>
      Exception LicenseException { get; }

      /// <summary>
      /// Exception generated when performing a save on the statistics settings
      /// </summary>
      Exception StatisticsException { get; }

      /// <summary>
      /// Exception generated when performing a save on options settings.
      /// </summary>
      Exception OptionsException { get; }
   }

   /// <summary>
   /// Explicit values 0 and 1 keep the two pruning choices stable wherever they are stored or
   /// compared as numbers.
   /// </summary>
   internal enum StatisticsDbPruning
   {
      DbSizeLimit = 0,
      DbAgeOut = 1
   }
}
