using System;
using System.IO;
using System.Text;

using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClientCommon.Util.HtmlTemplate
{
   /// <summary>
   /// A page built from a template and shown in the user's browser: Show saves the page and the
   /// resources it refers to into the pages folder, then opens it.
   /// </summary>
   public class TemplatePage
   {
      private readonly Template mTemplate;
      private readonly Service mService;
      private readonly Logger mLog;

      public TemplatePage(string templateText, Service service, Logger logger)
      {
         mTemplate = new Template(templateText);
         mService = service;
         mLog = logger ?? Logger.Unknown;
      }

      public Template Template
      {
         get { return mTemplate; }
      }

      public Service Service
      {
         get { return mService; }
      }

      protected Logger Log
      {
         get { return mLog; }
      }

      /// <summary>
      /// The folder the pages and their resources are saved in.
      /// </summary>
      protected string DefaultResourcePath
      {
         get { return Path.Combine(Path.GetTempPath(), "HtmlTemplate"); }
      }

      /// <summary>
      /// The start of the saved file's name.
      /// </summary>
      protected virtual string FileNamePrefix
      {
         get { return GetType().Name; }
      }

      /// <summary>
      /// What tells this page's file from the other pages of the same prefix; null for none.
      /// </summary>
      protected virtual string FileID
      {
         get { return null; }
      }

      /// <summary>
      /// Called before the page is written, for the last values of the template.
      /// </summary>
      protected virtual void BeforeDisplay()
      {
      }

      /// <summary>
      /// Saves the files the page refers to into destPath.
      /// </summary>
      protected virtual void OnSaveResources(string destPath)
      {
      }

      public void Show()
      {
         try
         {
            string destPath = DefaultResourcePath;
            Directory.CreateDirectory(destPath);
            OnSaveResources(destPath);
            BeforeDisplay();
            string name = FileID == null ? FileNamePrefix : FileNamePrefix + "_" + FileID;
            string file = Path.Combine(destPath, name + ".html");
            File.WriteAllText(file, "<html><head><meta charset=\"utf-8\"/></head><body>"
                              + mTemplate.Render() + "</body></html>", Encoding.UTF8);
            Dialogs.ShowWebPage(file);
         }
         catch (Exception e)
         {
            mLog.Trace(e);
            Dialogs.ShowException(e);
         }
      }
   }
}
