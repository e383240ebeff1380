/*
 * Verifies SHA1 hashes of downloaded files against the manifest that OvfReader exposes, even when
 * the manifest arrives after the files it covers. Each VerifyHashAsap call appends filename/hash
 * pairs to a shared queue and then tries to drain it. Draining loads the manifest once through
 * OvfReader.OpenManifestStream and hands each pair to OvfManifest.CheckHash, which throws on a
 * mismatch. When no manifest stream is available, the queue is kept and later attempts are skipped
 * until AllDiskFilesDownloaded clears the not-found flag and drains the queue again.
 */
namespace VpxClient.Ovf.Import {
   using System.Collections.Generic;
   using System.IO;
   using Common;
   using Ovf;

   /// <summary>
   ///    Utility class to verify the checksums of the downloaded files using the
   ///    downloaded .mf manifest file.
   /// 
   ///    VerifyHashAsap method is provided for verifying smaller files as soon as
   ///    possible (the descriptor itself or the message bundles). If the manifest
   ///    hasn't been downloaded at that point, then the verifications are delayed
   ///    until it becomes available. After it's downloaded, the verifications in
   ///    the queue are performed immediately.
   /// 
   ///    AllDiskFilesDownloaded method is to tell the class (through a call back from
   ///    OvfReader) that all the .vmdk files have been downloaded, and therefore
   ///    the manifest has become available (after the .vmdk files as specified
   ///    in the descriptor) and any verifications left in the queue can be done.
   /// 
   ///    In case of .vmdk files the verifications will happen at the very end of
   ///    the import.
   /// </summary>
   public class ManifestChecker {
      /// <summary>
      /// Set when OpenManifestStream returned null; while it is true, ProcessQueue and
      /// EnsureManifest return at once without reopening the stream.
      /// </summary>
      private bool mManifestNotFound;
      private OvfReader mOvfReader;
      private OvfManifest mManifest;
      /// <summary>
      /// Checks waiting for the manifest, in the order they were requested; emptied only after
      /// every entry has been checked.
      /// </summary>
      private List<KeyValuePair<string, string>> mQueuedChecks;

      public byte[] Sha1Hash {
         get {
            // Null until the manifest has been loaded, and it stays null if no manifest was ever
            // found.
            if (mManifest == null) { return null; }
            return mManifest.Sha1Hash;
         }
      }

      private void LoadManifest() {
         Stream stream = mOvfReader.OpenManifestStream();
         // A null stream is taken to mean the manifest is not available; the flag stops a new open
         // attempt for every later check.
         if (stream == null) {
            mManifestNotFound = true;
            return;
         }

         mManifest = new OvfManifest(stream);
      }

      /// <summary>
      ///    Ensures that the manifest is loaded and verifications can be done.
      /// </summary>
      /// <remarks>
      ///    If manifest has never been found earlier, then we just return without
      ///    trying again to save time.
      /// </remarks>
      /// <returns>False if manifest could not be found, otherwise true.</returns>
      private bool EnsureManifest() {
         if (mManifestNotFound) {
            return false;
         }

         // Once loaded, the manifest is reused for every later check, so the stream is opened at
         // most once per successful load.
         if (mManifest != null) { return true; }

         LoadManifest();
         return (mManifest != null);
      }

      #region Queueing

      private void EnqueueCheck(string filename, string hash) {
         mQueuedChecks.Add(
            new KeyValuePair<string, string>(filename, hash));
      }

      #endregion

      /// <summary>
      ///    Performs all the verifications that has been queued in the queue 'til now.
      /// </summary>
      private void ProcessQueue() {
         if (mManifestNotFound) {
            return;
         }

         if (!EnsureManifest()) { return; }

         // CheckHash throws on the first mismatch, which leaves that entry and the rest in the
         // queue because Clear is not reached.
         foreach (KeyValuePair<string, string> fileHashPair in
            mQueuedChecks) {
            mManifest.CheckHash(fileHashPair.Key, fileHashPair.Value);
         }

         // Clearing after the loop means each queued pair is checked once; a later ProcessQueue
         // only sees pairs queued since then.
         mQueuedChecks.Clear();
      }

      #region Constructor

      public ManifestChecker(OvfReader ovfReader) {
         mManifestNotFound = false;
         mOvfReader = ovfReader;
         mQueuedChecks = new List<KeyValuePair<string, string>>();
      }

      #endregion

      #region Public methods

      /// <summary>
      /// Example: while the manifest stream is not yet available, a call for the descriptor only
      /// queues the pair; it is checked by the first ProcessQueue after the manifest loads.
      /// </summary>
      public void VerifyHashAsap(string filename, string hash) {
         EnqueueCheck(filename, hash);
         ProcessQueue();
      }

      public void VerifyHashAsap(Dictionary<string, string> hashes) {
         foreach (KeyValuePair<string, string> fileHashPair in hashes) {
            EnqueueCheck(fileHashPair.Key, fileHashPair.Value);
         }

         ProcessQueue();
      }

      /// <summary>
      /// Clearing the flag is what lets EnsureManifest try OpenManifestStream again, because the
      /// manifest is only expected after the disk files; if it is still missing, the queue stays as
      /// it is.
      /// </summary>
      public void AllDiskFilesDownloaded() {
         mManifestNotFound = false;
         ProcessQueue();
      }

      #endregion
   }
}
