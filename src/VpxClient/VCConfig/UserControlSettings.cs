using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.ControlBinding;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VCConfig
{
   /// <summary>
   /// The server settings control (component id "VimVcConfig") that the server settings dialog
   /// hosts: the list of settings pages at the left and the selected page beside it. The pages
   /// are bound to the settings this control holds; each setting stands for one option of the
   /// server's settings (its option manager), named by the tag LoadData binds it with. Load
   /// reads the options from the server; BeginSave sends the ones the user changed back and tells
   /// the caller whether the server took them.
   /// </summary>
   public class UserControlSettings : UserControl, VimVcConfig2, IActiveDirectorySettings, ILoggingSettings
   {
      private readonly List<VCBasePage> mPages = new List<VCBasePage>();
      private readonly List<IDataField> mFields = new List<IDataField>();
      // The type of each option's value as the server gave it, so a changed value goes back as such.
      private readonly Dictionary<string, Type> mValueTypes = new Dictionary<string, Type>();

      // The numeric boxes take their fields' ranges when bound: these are the page's own.
      private readonly NumericalField mConnectionTimeout = new NumericalField(5, 5, 180);
      private readonly IBooleanImpl mEnableQueryLimit = new IBooleanImpl(false);
      private readonly NumericalField mQuerySizeLimit = new NumericalField(0);
      private readonly IBooleanImpl mEnableValidation = new IBooleanImpl(false);
      private readonly NumericalField mValidationPeriod = new NumericalField(1, 1, 72);
      private readonly SimpleSingleSelection mLoggingOptions = new SimpleSingleSelection(typeof(Choice));

      private ListBox mListPages;
      private Panel mPanelPage;
      private VCBasePage mCurrentPage;

      private VimContext mVimContext;
      private VimComponent mOwner;
      private object mContent;

      public event EventHandler PageChanged;
      public event EventHandler DataValidChanged;

      public UserControlSettings()
      {
         InitializeComponent();

         LoadData(BindField);

         VCActiveDirectoryPage adPage = new VCActiveDirectoryPage();
         adPage.AttachSettings(this);
         VCLoggingOptionsPage loggingPage = new VCLoggingOptionsPage();
         loggingPage.AttachSettings(this);
         AddPage(adPage);
         AddPage(loggingPage);

         mListPages.SelectedIndex = 0;
      }

      /// <summary>
      /// Binds each setting to the server option it stands for.
      /// </summary>
      private void LoadData(BindDataField bindDataField)
      {
         bindDataField(mConnectionTimeout, "ads.connectionTimeout");
         bindDataField(mEnableQueryLimit, "ads.queryLimitEnabled");
         bindDataField(mQuerySizeLimit, "ads.querySizeLimit");
         bindDataField(mEnableValidation, "ads.validationEnabled");
         bindDataField(mValidationPeriod, "ads.validationPeriod");
         bindDataField(mLoggingOptions, "log.level");
      }

      private void BindField(IDataField field, string tag)
      {
         field.Tag = tag;
         mFields.Add(field);
      }

      private void AddPage(VCBasePage page)
      {
         page.Name = page.GetType().Name;
         page.Dock = DockStyle.Fill;
         mPages.Add(page);
         mListPages.Items.Add(page.TocEntry);
      }

      #region Pages

      /// <summary>
      /// The name of the page shown; setting it shows the page of that name (an unknown name
      /// changes nothing).
      /// </summary>
      public string CurrentPageName
      {
         get { return mCurrentPage != null ? mCurrentPage.Name : null; }
         set
         {
            for (int i = 0; i < mPages.Count; i++)
            {
               if (mPages[i].Name == value)
               {
                  mListPages.SelectedIndex = i;
                  return;
               }
            }
         }
      }

      public string Title
      {
         get { return mCurrentPage != null ? mCurrentPage.Title : string.Empty; }
      }

      public string SubTitle
      {
         get { return mCurrentPage != null ? mCurrentPage.Subtitle : string.Empty; }
      }

      private void OnSelectedPageChanged(object sender, EventArgs e)
      {
         int index = mListPages.SelectedIndex;
         if (index < 0 || mPages[index] == mCurrentPage)
         {
            return;
         }
         ShowPage(mPages[index]);
      }

      private void ShowPage(VCBasePage page)
      {
         mPanelPage.SuspendLayout();
         if (mCurrentPage != null)
         {
            mPanelPage.Controls.Remove(mCurrentPage);
         }
         mCurrentPage = page;
         mPanelPage.Controls.Add(page);
         mPanelPage.ResumeLayout(true);
         page.OnActivate();
         if (PageChanged != null)
         {
            PageChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Shows the help of the page shown.
      /// </summary>
      public void Help()
      {
         if (mCurrentPage != null)
         {
            VpxClientCommon.Util.VmHelp.ShowHTMLHelp(mCurrentPage.GetPageHelpContext());
         }
      }

      /// <summary>
      /// The data is valid when every page takes it.
      /// </summary>
      public bool DataValid
      {
         get
         {
            foreach (VCBasePage page in mPages)
            {
               if (page.ValidateData() != PageValidationResult.Success)
               {
                  return false;
               }
            }
            return true;
         }
      }

      /// <summary>
      /// No page here edits the licence.
      /// </summary>
      public bool LicenseModified
      {
         get { return false; }
      }

      /// <summary>
      /// No page here edits the server's name.
      /// </summary>
      public bool VcNameModified
      {
         get { return false; }
      }

      #endregion

      #region Settings

      public INumericalField ConnectionTimeout { get { return mConnectionTimeout; } }
      public IBoolean EnableQueryLimit { get { return mEnableQueryLimit; } }
      public INumericalField QuerySizeLimit { get { return mQuerySizeLimit; } }
      public IBoolean EnableValidation { get { return mEnableValidation; } }
      public INumericalField ValidationPeriod { get { return mValidationPeriod; } }
      public ISingleSelection LoggingOptions { get { return mLoggingOptions; } }

      private Vmomi.Option.OptionManager OptionManager
      {
         get { return mVimContext.Service.ServiceInstanceContent.Setting; }
      }

      /// <summary>
      /// Reads the settings from the server: the choices of each choice option as the server
      /// describes them, then the value of each option. A setting the server has no value for
      /// keeps the one it had. Afterwards no setting counts as changed.
      /// </summary>
      public void Load()
      {
         mValueTypes.Clear();
         try
         {
            Vmomi.Option.OptionManager optionManager = OptionManager;
            Vmomi.Option.OptionDefArray definitions = optionManager.GetSupportedOption();
            if (definitions != null)
            {
               foreach (Vmomi.Option.OptionDef definition in definitions)
               {
                  Vmomi.Option.ChoiceOption choice = definition.OptionType as Vmomi.Option.ChoiceOption;
                  if (choice != null && definition.Key == (string)mLoggingOptions.Tag)
                  {
                     LoadChoices(mLoggingOptions, choice);
                  }
               }
            }
            Vmomi.Option.OptionValueArray values = optionManager.GetSetting();
            if (values != null)
            {
               foreach (Vmomi.Option.OptionValue value in values)
               {
                  IDataField field = FindField(value.Key);
                  if (field != null && value.Value != null)
                  {
                     mValueTypes[value.Key] = value.Value.GetType();
                     SetFieldValue(field, value.Value);
                  }
               }
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
         foreach (IDataField field in mFields)
         {
            field.Modified = false;
         }
      }

      private static void LoadChoices(SimpleSingleSelection selection, Vmomi.Option.ChoiceOption choice)
      {
         selection.Clear();
         if (choice.ChoiceInfo == null)
         {
            return;
         }
         foreach (Vmomi.ElementDescription info in choice.ChoiceInfo)
         {
            selection.Add(new Choice(info.Key, info.Label));
         }
         if (choice.DefaultIndex != null && (int)choice.DefaultIndex < choice.ChoiceInfo.Count)
         {
            selection.SelectedIndex = (int)choice.DefaultIndex;
         }
      }

      private IDataField FindField(string key)
      {
         foreach (IDataField field in mFields)
         {
            if ((string)field.Tag == key)
            {
               return field;
            }
         }
         return null;
      }

      private static void SetFieldValue(IDataField field, object value)
      {
         if (field is NumericalField)
         {
            ((NumericalField)field).Value = Convert.ToInt32(value);
         }
         else if (field is IBooleanImpl)
         {
            ((IBooleanImpl)field).State = Convert.ToBoolean(value);
         }
         else if (field is SimpleSingleSelection)
         {
            SimpleSingleSelection selection = (SimpleSingleSelection)field;
            string key = Convert.ToString(value);
            foreach (Choice choice in selection)
            {
               if (choice.Key == key)
               {
                  selection.SelectedItem = choice;
                  return;
               }
            }
         }
      }

      private object GetFieldValue(IDataField field)
      {
         object value = null;
         if (field is NumericalField)
         {
            value = ((NumericalField)field).Value;
         }
         else if (field is IBooleanImpl)
         {
            value = ((IBooleanImpl)field).State;
         }
         else if (field is SimpleSingleSelection)
         {
            Choice choice = ((SimpleSingleSelection)field).SelectedItem as Choice;
            value = choice != null ? choice.Key : null;
         }
         Type type;
         if (value != null && mValueTypes.TryGetValue((string)field.Tag, out type) && type != value.GetType())
         {
            value = Convert.ChangeType(value, type);
         }
         return value;
      }

      /// <summary>
      /// Sends the changed settings to the server and calls onSaveFinished with whether it took
      /// them (at once, with true, when nothing changed). A refusal is shown to the user and the
      /// settings stay changed, so they can be corrected and saved again.
      /// </summary>
      public void BeginSave(NotifyHandler<bool> onSaveFinished)
      {
         List<Vmomi.Option.OptionValue> changed = new List<Vmomi.Option.OptionValue>();
         foreach (IDataField field in mFields)
         {
            if (!field.Modified)
            {
               continue;
            }
            object value = GetFieldValue(field);
            if (value == null)
            {
               continue;
            }
            Vmomi.Option.OptionValue option = Vmomi.Option.OptionValue.NewInstance();
            option.Key = (string)field.Tag;
            option.Value = value;
            changed.Add(option);
         }
         if (changed.Count == 0 || mVimContext == null)
         {
            if (onSaveFinished != null)
            {
               onSaveFinished(true);
            }
            return;
         }
         OptionManager.UpdateValues(new Vmomi.Option.OptionValueArray(changed.ToArray()),
            delegate(MethodInvocation invocation)
            {
               bool success = invocation.Error == null;
               if (success)
               {
                  foreach (IDataField field in mFields)
                  {
                     field.Modified = false;
                  }
               }
               else
               {
                  Log.Trace(invocation.Error);
                  VpxClientCommon.Util.Dialogs.ShowException(invocation.Error);
               }
               if (onSaveFinished != null)
               {
                  onSaveFinished(success);
               }
            });
      }

      /// <summary>
      /// A choice of a choice option: its key is the option's value, its label what is shown.
      /// </summary>
      private class Choice
      {
         public readonly string Key;
         private readonly string mLabel;

         public Choice(string key, string label)
         {
            Key = key;
            mLabel = label;
         }

         public override string ToString()
         {
            return string.IsNullOrEmpty(mLabel) ? Key : mLabel;
         }
      }

      #endregion

      #region ManagedVimComponent

      public string Id
      {
         get { return ComponentId.VimVcConfig; }
      }

      public object Content
      {
         get { return mContent; }
         set { mContent = value; }
      }

      /// <summary>
      /// The connection of the server whose settings are shown.
      /// </summary>
      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            foreach (VCBasePage page in mPages)
            {
               page.Service = value != null ? value.Service : null;
            }
         }
      }

      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public DynamicPropertySpec VimContextSpec
      {
         get { return null; }
      }

      public bool AdmitsSubComponents
      {
         get { return false; }
      }

      public List<VimComponent> SubComponents
      {
         get { return new List<VimComponent>(); }
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { return null; }
      }

      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
         throw new NotSupportedException();
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         return false;
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
         mOwner = parent;
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The pages not shown are not among the controls, so they are disposed here.
            foreach (VCBasePage page in mPages)
            {
               page.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mListPages = new System.Windows.Forms.ListBox();
         this.mPanelPage = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         //
         // mListPages
         //
         this.mListPages.Dock = System.Windows.Forms.DockStyle.Left;
         this.mListPages.IntegralHeight = false;
         this.mListPages.Name = "mListPages";
         this.mListPages.Width = 160;
         this.mListPages.SelectedIndexChanged += new System.EventHandler(this.OnSelectedPageChanged);
         //
         // mPanelPage
         //
         this.mPanelPage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mPanelPage.Name = "mPanelPage";
         //
         // UserControlSettings
         //
         this.Controls.Add(this.mPanelPage);
         this.Controls.Add(this.mListPages);
         this.Name = "UserControlSettings";
         this.ResumeLayout(false);
      }
   }
}
