/*
 * Derives every file and folder name an OVF or OVA export uses from the template name, and lists
 * which of those names are present in a target folder. Names pass through ToFilesystemName, which
 * replaces characters the file system rejects. Names used for files inside the package also pass
 * through ToHrefName, which replaces spaces and percent signs.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClient.Ovf.Export
{
   internal class OvfExportUtils
   {
      /// <summary>
      /// Encodes the name as ASCII, where each non-ASCII character becomes '?', and returns the
      /// result unless it runs past 80 bytes. A longer name is replaced by the fixed name
      /// "package"; for example, a 90-character name gives "package".
      /// </summary>
      public static string GetOvaBaseName(string templateName)
      {
         byte[] temp = Encoding.ASCII.GetBytes(templateName);
         if (temp.Length > 80)
         {
            return "package";
         }
         return Encoding.ASCII.GetString(temp);
      }

      public static string GetOvaFileName(string templateName)
      {
         return ToFilesystemName(templateName) + ".ova";
      }

      public static string GetOvaFilePath(string directory, string templateName)
      {
         return Path.Combine(directory, GetOvaFileName(templateName));
      }

      /// <summary>
      /// Returns an empty list when the folder is missing; otherwise it returns the one .ova path,
      /// whether or not that file exists.
      /// </summary>
      public static List<string> GetOvaFiles(string directory, string templateName)
      {
         List<string> files = new List<string>();
         if (Directory.Exists(directory))
         {
            files.Add(GetOvaFilePath(directory, templateName));
         }

         return files;
      }

      public static string GetOvfFileName(string templateName)
      {
         return ToFilesystemName(templateName) + ".ovf";
      }

      public static string GetOvfFilePath(string directory, string templateName)
      {
         return Path.Combine(directory, GetOvfFileName(templateName));
      }

      /// <summary>
      /// Disk and numbered-file entries come from a directory scan, so those files exist. The
      /// manifest and descriptor paths are added without a check, and the caller tests each one. A
      /// missing folder gives an empty list.
      /// </summary>
      public static List<string> GetOvfFiles(string directory, string templateName)
      {
         List<string> files = new List<string>();
         if (Directory.Exists(directory))
         {
            // Get disk files.
            string diskPattern = GetDiskFilePattern(directory, templateName, false/*chunking*/);
            files.AddRange(Directory.GetFiles(directory, diskPattern, SearchOption.TopDirectoryOnly));

            // Get non-disk files.
            string filePattern = GetFilePattern(directory, templateName, false/*chunking*/);
            files.AddRange(Directory.GetFiles(directory, filePattern, SearchOption.TopDirectoryOnly));

            // Add manifest.
            files.Add(Path.Combine(directory, GetManifestFileName(templateName)));

            // Add descriptor.
            files.Add(GetOvfFilePath(directory, templateName));
         }

         return files;
      }

      public static string GetManifestFileName(string templateName)
      {
         return ToFilesystemName(templateName) + ".mf";
      }

      /// <summary>
      /// Builds a wildcard for Directory.GetFiles, and a chunking request throws. Example: "My VM"
      /// gives "My_VM-disk*.vmdk", which matches the disk names GetDiskFileName produces.
      /// </summary>
      public static string GetDiskFilePattern(string directory, string templateName, bool chunking)
      {
         if (chunking)
         {
            throw new System.NotSupportedException();
         }
         string hrefName = ToHrefName(ToFilesystemName(templateName));
         // We are trying to match :
         // - <disk base name>.vmdk -> for not chunked disks
         // - <disk base name>-#chunkNum#.vmdk -> for chunked disks

         string pattern = hrefName + "-disk*.vmdk";
         return pattern;
      }

      public static string GetFilePattern(string directory, string templateName, bool chunking)
      {
         if (chunking)
         {
            throw new System.NotSupportedException();
         }
         string hrefName = ToHrefName(ToFilesystemName(templateName));
         // We are trying to match :
         // - <file base name>-#fileNum#.* -> for files without chunks
         // - <file base name>-#fileNum#-#chunkNum#.* -> for files with chunks

         string pattern = hrefName + "-file*.*";
         return pattern;
      }

      /// <summary>
      /// Example: "My VM", disk 2, isDisk true and a URL ending in "/disk-0.vmdk" give
      /// "My_VM-disk2.vmdk"; with isDisk false the result is "My_VM-file2.vmdk". Only the URL's
      /// extension is kept.
      /// </summary>
      public static string GetDiskFileName(string templateName, int diskNum, bool isDisk, string deviceUrl)
      {
         string fileNameSuffix = GetFileNameSuffix(deviceUrl);
         string type = isDisk ? "-disk" : "-file";
         return ToHrefName(ToFilesystemName(templateName) + type + diskNum + (fileNameSuffix ?? ""));
      }

      /// <summary>
      /// Takes the text after the last '/', or the whole string when there is no '/', and returns
      /// its extension including the dot.
      /// </summary>
      public static string GetFileNameSuffix(string fileUrl)
      {
         int start = fileUrl.LastIndexOf('/');
         string urlBaseName = fileUrl.Substring(start + 1, fileUrl.Length - start - 1);
         return Path.GetExtension(urlBaseName);
      }

      /// <summary>
      /// Only the OVF layout gets a template subfolder. Spaces survive here because ToHrefName is
      /// not applied, so "web 01" under "C:\out" gives "C:\out\web 01".
      /// </summary>
      public static string GetExportDirectory(string root, string templateName, bool createDirectoryForTemplate)
      {
         if (createDirectoryForTemplate)
         {
            return Path.Combine(root, ToFilesystemName(templateName));
         }
         else
         {
            return root;
         }
      }


      /// <summary>
      /// Each invalid character becomes '_', so different names can end up the same; on Windows,
      /// "a?b" and "a*b" both give "a_b".
      /// </summary>
      private static string ToFilesystemName(string name)
      {
         // remove bad path characters
         foreach (char c in Path.GetInvalidPathChars())
         {
            name = name.Replace(c, '_');
         }
         // remove bad filename characters
         foreach (char c in Path.GetInvalidFileNameChars())
         {
            name = name.Replace(c, '_');
         }
         return name;
      }

      private static string ToHrefName(string name)
      {
         return name.Replace(' ', '_').Replace('%', '_');
      }
   }
}
