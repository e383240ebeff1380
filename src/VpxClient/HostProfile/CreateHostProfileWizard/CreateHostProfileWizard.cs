/*
 * Runs a wizard that creates a host profile, either from a reference host or by importing
 * serialized profile XML. AddPages registers the pages, and ReviseThread re-links their order
 * whenever the creation type changes or imported content is set. The parameters page writes name
 * and annotation into the shared HostBasedConfigSpec. DoFinish sends the chosen spec to the
 * profile manager asynchronously. OnProfileCreated then, where privileges allow, attaches
 * entities, sets the reference host and schedules a daily compliance check. The constructor that
 * takes a host leaves out the host-selection pages.
 */
using System;
using System.Text;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using System.Windows.Forms;
using QuabeVia;

using VpxClient.Common.Localization;
using Vmomi.Scheduler;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VmomiSupport;

namespace VpxClient.HostProfile.CreateHostProfileWizard
{
   public class CreateHostProfileWizard : TocWizard
   {
      /// <summary>
      /// Upper bound on scheduled task name length, enforced by ApplyTaskNameLimits.
      /// </summary>
      const int TASK_NAME_MAX_CHARS = 80;
      /// <summary>
      /// Init replaces this with the localized ellipsis before any task name is truncated.
      /// </summary>
      private string ELLIPSIS = "...";

      private CreateProfileParametersPage mCreateProfileParametersPage;
      private ChooseHostPage mChooseHostPage;
      private TocSummaryPage mSummaryPage;
      private ChooseImportLocationPage mChooseLocationPage;
      private ChooseProifleCreationPage mChooseProfileCreationPage;

      //The Spec used to create a host based profile
      private Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec mHostProfileCreateSpec;
      /// <summary>
      /// Holds the imported profile text; for Import, DoFinish fills its name, validator host and
      /// annotation from mHostProfileCreateSpec.
      /// </summary>
      private Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec mSerialisedSpec;

      //Manage profile related stuff
      private Vmomi.Profile.Host.ProfileManager mProfileManager;

      /// <summary>
      /// Defaults to New, the first enum member, until ChangeCreationType sets it.
      /// </summary>
      private CreationType mCreationType;

      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Returns null when no profile manager was given; Init's host branch and OnProfileCreated
      /// use the result without checking it.
      /// </summary>
      public VmomiSupport.Service Service
      {
         get
         {
            if (mProfileManager != null)
            {
               return mProfileManager.Service;
            }
            else
            {
               return null;
            }
         }
      }

      public enum CreationType
      {
         New,
         Import
      };

       //Specifies whether a choose host page is required.
      private bool mChoosingHostRequired = true;
      /// <summary>
      /// Set by SetSerializedProfileContent; the import thread includes the host page only when
      /// this and mChoosingHostRequired are both true.
      /// </summary>
      private bool mChoosingHostRequiredForImport = true;

      public Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec HostProfileCreateSpec
      {
         get { return mHostProfileCreateSpec; }
      }

      public Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec SerialisedCreateSpec
      {
         get { return mSerialisedSpec; }
      }

      private Vmomi.ManagedEntityArray mEntitiesToBeAttachedToProfile;

      /// <summary>
      /// Indicates a set of entities that will be attached to the profile
      /// and are therefore required to be compliant as part of the profile
      /// semantics.
      /// </summary>
      public Vmomi.ManagedEntityArray EntitiesToBeAttachedToProfile
      {
         get
         {
            return mEntitiesToBeAttachedToProfile;
         }
         set
         {
            mEntitiesToBeAttachedToProfile = value;
         }
      }

      #region Constructors
      /// <summary>
      /// The host is picked later on ChooseHostPage, and Init creates the empty spec because
      /// mChoosingHostRequired stays true.
      /// </summary>
      public CreateHostProfileWizard(Vmomi.Profile.Host.ProfileManager profileManager)
      {
         InitializeComponent();

         mProfileManager = profileManager;
         Init();
      }

      /// <summary>
      /// The spec and host must exist before Init, whose non-choosing branch reads the host's name
      /// for the title; clearing mChoosingHostRequired first also stops Init from replacing the
      /// spec.
      /// </summary>
      public CreateHostProfileWizard(Vmomi.Profile.Host.ProfileManager profileManager, Vmomi.HostSystem host)
      {
         InitializeComponent();

         mProfileManager = profileManager;

         //Create the main profile create spec
         mHostProfileCreateSpec = Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec.NewInstance();
         mHostProfileCreateSpec.Host = host;

         mChoosingHostRequired = false;
         Init();
      }

      private void Init()
      {
         ELLIPSIS = Resource.GetString("vpxClient.Ellipsis");
         Size = new System.Drawing.Size(705, 525);
         this.mTocWidth = 165;
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         this.Text = Resource.GetString("CreateProfileWizard");
         mEntitiesToBeAttachedToProfile = new Vmomi.ManagedEntityArray();

         // Only host-choosing wizards create the spec here; recreating it when a host was supplied
         // would drop that host.
         if (mChoosingHostRequired)
         {
            mHostProfileCreateSpec = Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec.NewInstance();
            mWzContextHelpID = "IDH_PROFILE_CREATE"; 
         }
         else
         {
            // The window title names the supplied host, looked up through the service inventory.
            this.Text = string.Format(Resource.GetString("CreateProfileWizard.CreateProfileFromHost"), Service.Inventory.Topology.NameOf(mHostProfileCreateSpec.Host));
            mWzContextHelpID = "IDH_PROFILE_CREATE_FROMHOST"; 
         }

         mSerialisedSpec = Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec.NewInstance();
         

         // All four pages are built in every case; AddPages registers the creation, location and
         // host pages only when a host must be chosen.
         mChooseHostPage = new ChooseHostPage(this);
         mCreateProfileParametersPage = new CreateProfileParametersPage(this);
         mChooseProfileCreationPage = new ChooseProifleCreationPage(this);
         mChooseLocationPage = new ChooseImportLocationPage(this);


         mSummaryPage = new TocSummaryPage(this, Resource.GetString("CreateProfileWizard.SummaryPage.Title"), Resource.GetString("CreateProfileWizard.SummaryPage.SubTitle"));

         
         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;

      }

      #endregion

      /// <summary>
      /// Links the registered pages in order with Rethread, then RepopulateToc refreshes the table
      /// of contents. For example, Import with a 5.0.0-or-later profile and host choosing gives
      /// creation, location, host, parameters, summary; an older profile skips the host page. New
      /// with a supplied host is just parameters then summary.
      /// </summary>
      private void ReviseThread()
      {
         if (mCreationType == CreationType.New)
         {
             // New Profile Thread
             if (mChoosingHostRequired)
             {
                 mPages.Rethread(mChooseProfileCreationPage, mChooseHostPage);
                 mPages.Rethread(mChooseHostPage, mCreateProfileParametersPage);
                 mPages.Rethread(mCreateProfileParametersPage, mSummaryPage);                 
             }
             else
             {
                 mPages.Rethread(mCreateProfileParametersPage, mSummaryPage);                 
             }
         }
         else if(mCreationType == CreationType.Import)
         {
            // Profile BackUp
            if (mChoosingHostRequired && mChoosingHostRequiredForImport)
            {
                mPages.Rethread(mChooseProfileCreationPage, mChooseLocationPage);
                mPages.Rethread(mChooseLocationPage, mChooseHostPage);
                mPages.Rethread(mChooseHostPage, mCreateProfileParametersPage);
                mPages.Rethread(mCreateProfileParametersPage, mSummaryPage);
            }
            else
            {
                mPages.Rethread(mChooseProfileCreationPage, mChooseLocationPage);
                mPages.Rethread(mChooseLocationPage, mCreateProfileParametersPage);
                mPages.Rethread(mCreateProfileParametersPage, mSummaryPage);                
            }
         }
         RepopulateToc();

      }

      /// <summary>
      /// Parses the XML with DTDs prohibited and no resolver, then reads
      /// vim:obj/vim:applyProfile/vim:profileVersion in the urn:vim25 namespace. The content is
      /// stored whether or not parsing succeeds, and the page thread is revised afterwards.
      /// </summary>
      public void SetSerializedProfileContent(string profileContent)
      {
         // Stays false when the element is missing or any caught exception occurs, which keeps the
         // host page out of the import thread.
         bool choosingHostRequiredForImport = false;
         try
         {
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (System.IO.StringReader stringreader = new System.IO.StringReader(profileContent))
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(stringreader, settings))
            {
               System.Xml.XPath.XPathDocument doc = new System.Xml.XPath.XPathDocument(xmlReader);
               System.Xml.XPath.XPathNavigator navigator = doc.CreateNavigator();
               System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(navigator.NameTable);
               ns.AddNamespace("vim", "urn:vim25");
               // Only the first matching node is examined.
               System.Xml.XPath.XPathNodeIterator docs = navigator.Select("/vim:obj/vim:applyProfile/vim:profileVersion", ns);
               if (docs.MoveNext())
               {
                  // Throws FormatException for text like "abc" and ArgumentException for an empty
                  // value. These and OverflowException are caught below.
                  System.Version docVersion = new System.Version(docs.Current.Value);
                  // System.Version treats an undefined build as -1, so "5.0" compares lower than
                  // "5.0.0" and leaves this false, while "5.1" or "5.0.0" sets it.
                  if (docVersion != null && docVersion.CompareTo(new System.Version("5.0.0")) >= 0)
                  {
                     choosingHostRequiredForImport = true;
                  }
               }
            }
         }
         catch (System.Xml.XmlException)
         {
            VpxDebug.Log.Trace("Unable to parse xml for host profile. Assumming profile version is not 5.0.0 or later.");
         }
         catch (System.FormatException)
         {
            VpxDebug.Assert(false, "Invalid format for host profile version.");
            VpxDebug.Log.Trace("Unable to parse host profile version. Assumming profile version is not 5.0.0 or later.");
         }
         catch (System.ArgumentException)
         {
            VpxDebug.Log.Trace("Unable to parse host profile version. Assumming profile version is not 5.0.0 or later.");
         }
         catch (System.OverflowException)
         {
            VpxDebug.Log.Trace("Unable to parse host profile version. Assumming profile version is not 5.0.0 or later.");
         }

         //Set the content.
         mSerialisedSpec.ProfileConfigString = profileContent;
         // Stored before ReviseThread, which reads it to choose the import page order.
         mChoosingHostRequiredForImport = choosingHostRequiredForImport;
         ReviseThread();
      }

      #region Pages
      /// <summary>
      /// Registration order sets page order; Initialize must run before the first
      /// ChangeCreationType, which threads the default New path.
      /// </summary>
      public override void AddPages()
      {
         if (mChoosingHostRequired)
         {
            mPages.AddPage(mChooseProfileCreationPage);
            mPages.AddPage(mChooseLocationPage);
            mPages.AddPage(mChooseHostPage);
         }
         mPages.AddPage(mCreateProfileParametersPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();

         ChangeCreationType(CreationType.New);
      }

      /// <summary>
      /// Re-threads immediately, so the table of contents follows every change of creation type.
      /// </summary>
      public void ChangeCreationType(CreationType type)
      {
         mCreationType = type;
         ReviseThread();
      }
      #endregion

      #region Finish
      /// <summary>
      /// New marks the host-based spec enabled and engine-backed before sending it. Import copies
      /// name, reference host (as validator host) and annotation onto the serialized spec. Both
      /// calls complete in OnProfileCreated. Synchronous exceptions are shown, the cursor is
      /// restored in finally, and base.DoFinish runs even after an error.
      /// </summary>
      public override void DoFinish()
      {

         Cursor.Current = Cursors.WaitCursor;
         
        try
        {
            //Create a new host profile
            if (mCreationType == CreationType.New)
            {
               mHostProfileCreateSpec.Enabled = true;
               mHostProfileCreateSpec.UseHostProfileEngine = true;
               mProfileManager.CreateProfile(mHostProfileCreateSpec, OnProfileCreated);
            }
            else if (mCreationType == CreationType.Import)
            {
               mSerialisedSpec.Name = mHostProfileCreateSpec.Name;
               mSerialisedSpec.ValidatorHost = mHostProfileCreateSpec.Host;
               mSerialisedSpec.Annotation = mHostProfileCreateSpec.Annotation;

               mProfileManager.CreateProfile(mSerialisedSpec, OnProfileCreated);

            }
        }
        catch (System.Exception e)
        {
           Dialogs.ShowException(e);
        }
        finally
        {
            Cursor.Current = Cursors.Arrow;
        }

         base.DoFinish();
      }

      /// <summary>
      /// Shows DuplicateName as a localized "already exists" message and other errors as exception
      /// dialogs. Follow-up work runs only when a HostProfile-compatible return value came back.
      /// </summary>
      private void OnProfileCreated(QuabeVia.MethodInvocation method)
      {
         if (method.Error != null)
         {
            if (method.Error is Vmomi.Fault.DuplicateName)
            {
               Dialogs.ShowError(Resource.GetString("HostProfile.AlreadyExists"));
            }
            else
            {
               Dialogs.ShowException(method.Error);
            }
         }
         //Profile was created.
         if (method.ReturnValue != null && method.ReturnType.IsAssignableFrom(typeof(Vmomi.Profile.Host.HostProfile)))
         {
            //Assign the entities to this profile
            Vmomi.Profile.Host.HostProfile hostProfile = (method.ReturnValue) as Vmomi.Profile.Host.HostProfile;

            // Profile edit rights on the root folder gate both entity association (skipped when
            // the list is empty) and setting the reference host.
            if(Helper.CheckPrivilegeOnEntity(Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Edit))
            {
               if (mEntitiesToBeAttachedToProfile.Count > 0)
               {
                  hostProfile.AssociateEntities(mEntitiesToBeAttachedToProfile, AsyncError.Handler);
               }

               if (mHostProfileCreateSpec.Host != null)
               {
                  hostProfile.UpdateReferenceHost(mHostProfileCreateSpec.Host,AsyncError.Handler);
               }
            }
            
            // Task-creation rights are checked separately, so the compliance task can still be
            // scheduled without edit rights.
            if(Helper.CheckPrivilegeOnEntity(Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.ScheduledTask.Create))
            {
               CreateCheckComplianceScheduledTask(hostProfile);
            }                
         }
         
      }

      /// <summary>
      /// Builds a daily schedule at the current hour and minute with an interval of one day. The
      /// action is the profile's CheckCompliance method with a single null argument. The task name
      /// is the localized format filled with the profile name, trimmed by ApplyTaskNameLimits.
      /// </summary>
      private void CreateCheckComplianceScheduledTask(Vmomi.Profile.Host.HostProfile profile)
      {
         // Set up and create the scheduled task
         ScheduledTaskSpec task_spec = ScheduledTaskSpec.NewInstance();

         DailyTaskScheduler scheduler = DailyTaskScheduler.NewInstance();
         DateTime now = DateTime.Now;

         scheduler.Hour = now.Hour;
         scheduler.Minute = now.Minute;
         scheduler.Interval = 1;

         Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
         action.Name = VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.CheckCompliance;
         action.Argument = new Vmomi.Action.MethodActionArgumentArray();
         Vmomi.Action.MethodActionArgument innerActionArgument = Vmomi.Action.MethodActionArgument.NewInstance(); 

         // CheckCompliance receives one argument whose value is null.
         innerActionArgument.Value = null;
         action.Argument.Append(innerActionArgument);

         String taskName = String.Format(VpxClient.Common.Localization.Resource.GetString("HostProfile.ComplianceCheck.TaskName"), mHostProfileCreateSpec.Name);
         task_spec.Name = ApplyTaskNameLimits(taskName);
         task_spec.Scheduler = scheduler;
         task_spec.Action = action;

         Service.ServiceInstanceContent.ScheduledTaskManager.CreateObjectScheduledTask(profile,task_spec, AsyncError.Handler);
      }

      /// <summary>
      /// Names of up to 80 characters pass unchanged. Longer ones keep 80 minus the ellipsis
      /// length, then get the ellipsis: a 95-character name with "..." becomes 77 characters plus
      /// "...", 80 in all.
      /// </summary>
      private string ApplyTaskNameLimits(string taskName)
      {
         string resultTaskName = taskName;

         if (taskName.Length > TASK_NAME_MAX_CHARS)
         {
            resultTaskName = taskName.Substring(0, TASK_NAME_MAX_CHARS - ELLIPSIS.Length) + ELLIPSIS;
         }

         return resultTaskName;
      }

      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer container only on explicit disposal, then lets the base wizard
         // release its own resources.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
   }
}
