/*
 * Gives host profile management five buttons: create, clone, edit, associate and delete. Clicks
 * are passed to UiCommands.HostProfiles. Every action except create works on the selected profile,
 * which callers store through LpTag. DisableNoPrivilegeButtons sets each button's state and
 * tooltip from two things: the profile privileges held on the inventory root folder, and whether a
 * profile is selected. Both the click handler and the privilege code read VimContext.Service, so
 * they need a context that has a service.
 */
#region Using directives
using System.Windows.Forms;
using System.ComponentModel;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using Vmomi;
using VmomiSupport;
using VpxClient.HostProfile;
using ButtonState = EvteTo.CustomControls.ButtonState;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
#endregion


namespace VpxClient.Toolbars
{
    public class HostProfileToolbar : GenericToolbar
    {
        /// <summary>
        /// Dispose disposes this container only when it is non-null, and InitializeComponent in
        /// this class does not assign it.
        /// </summary>
        private Container components = null;
        private ButtonEx mButtonCreateProfile = null;
        private ButtonEx mButtonEditProfile = null;
        private ButtonEx mButtonDeleteProfile = null;
        private ButtonEx mButtonAssociateProfile = null;
        private ButtonEx mButtonCloneProfile = null;
        /// <summary>
        /// The selected profile's tag. While it is null, clicks on clone, edit, associate and
        /// delete do nothing, and DisableNoPrivilegeButtons disables those buttons.
        /// </summary>
        private ListProfileTag lpTag = null;

        public HostProfileToolbar() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            lpTag = null;
            // The ID string is what OnButtonClicked switches on. The same localized string is
            // passed for both text arguments. Buttons appear in the order they are added here.
            mButtonCreateProfile = AddButton("CreateProfile", Resource.GetString(
                "Toolbars.HostProfileToolbar.CreateProfile"
                ) as string,
                Resource.GetString("Toolbars.HostProfileToolbar.CreateProfile") as string,
                "icons/HostProfile/create_profile");
            // Each button shows its label next to its icon rather than showing the icon alone.
            mButtonCreateProfile.ButtonTextOptions = ButtonTextOptions.TextBesideImage;
            mButtonCloneProfile = AddButton("CloneProfile", Resource.GetString(
                "Toolbars.HostProfileToolbar.CloneProfile"
                ) as string,
                Resource.GetString("Toolbars.HostProfileToolbar.CloneProfile") as string,
                "icons/HostProfile/clone_profile");
            mButtonCloneProfile.ButtonTextOptions = ButtonTextOptions.TextBesideImage;
            mButtonEditProfile = AddButton("EditProfile", Resource.GetString(
                "Toolbars.HostProfileToolbar.EditProfile"
                ) as string,
                Resource.GetString("Toolbars.HostProfileToolbar.EditProfile") as string,
                "icons/HostProfile/edit_profile");
            mButtonEditProfile.ButtonTextOptions = ButtonTextOptions.TextBesideImage;
            mButtonDeleteProfile = AddButton("DeleteProfile", Resource.GetString(
                "Toolbars.HostProfileToolbar.DeleteProfile"
                ) as string,
                Resource.GetString("Toolbars.HostProfileToolbar.DeleteProfile") as string,
                "icons/HostProfile/delete_profile");
            mButtonDeleteProfile.ButtonTextOptions = ButtonTextOptions.TextBesideImage;
            mButtonAssociateProfile = AddButton("AssociateProfile", Resource.GetString(
                "Toolbars.HostProfileToolbar.AssociateProfile"
                ) as string,
                Resource.GetString("Toolbars.HostProfileToolbar.AssociateProfile") as string,
                "icons/HostProfile/host_profile_association");
            mButtonAssociateProfile.ButtonTextOptions = ButtonTextOptions.TextBesideImage;
        }

        /// <summary>
        /// Registers this toolbar with the shared component manager under an empty key, then runs
        /// the base first-context handling.
        /// </summary>
        public override void OnFirstVimContext()
        {
            Common.VimComponentManagerImpl.Instance.AddComponent("", this, null);
            base.OnFirstVimContext();
        }
        #region Private
        /// <summary>
        /// The setter only stores the tag. Button states do not change until
        /// DisableNoPrivilegeButtons runs again.
        /// </summary>
        public ListProfileTag LpTag
        {
            set
            {
                lpTag = value;
            }
            get
            {
                return lpTag;
            }
        }
        #endregion

        public override VimContext VimContext
        {
            set
            {
                // A context that is null, unchanged, or has no Service is ignored and never
                // reaches the base class. Once a valid context has been set, later code can read
                // VimContext.Service without finding it null.
                if (VimContext == value || value == null || value.Service == null)
                    return;
                base.VimContext = value;
            }
            get
            {
                return base.VimContext;
            }
        }
        /// <summary>
        /// The extension-point ID under which this toolbar is registered for host profiles.
        /// </summary>
        public override string Id
        {
            get
            {
                return EvteTo.VIClient.Plugins2.ExtensionPoints.Toolbars.HostProfile;
            }
        }

        public override void OnButtonClicked(ButtonEx b)
        {
            // The base handler runs before the button-specific command for every click.
            base.OnButtonClicked(b);
            switch (b.ID)
            {
                case "CreateProfile":
                    // Creating a profile needs no selection; it only needs the HostProfileManager
                    // from the connected service's content.
                    UiCommands.HostProfiles.CreateProfile(
                            VimContext.Service.ServiceInstanceContent.HostProfileManager);
                    break;
                case "CloneProfile":
                    if (lpTag == null)
                        break;
                    // The clone command gets the profile, its config and its reference host from
                    // the tag. The literal true is passed through, and its meaning is up to
                    // CloneProfile.
                    UiCommands.HostProfiles.CloneProfile(
                        lpTag.HostProfile,
                        lpTag.HostProfileConfig,
                        true,
                        lpTag.ReferenceHost);
                    break;
                case "EditProfile":
                    if (lpTag == null)
                        break;
                    // The edit button is enabled with only View privilege, so the second argument
                    // tells EditProfile whether Profile.Edit is also held on the root folder.
                    UiCommands.HostProfiles.EditProfile(lpTag.HostProfile,
                         Helper.CheckPrivilegeOnEntity(
                             VimContext.Service.ServiceInstanceContent.RootFolder,
                             PrivilegeIds.Profile.Edit));
                    break;
                case "AssociateProfile":
                    if (lpTag == null)
                        break;
                    // Association and removal take the whole tag rather than separate fields.
                    UiCommands.HostProfiles.ChangeAssociation(lpTag);
                    break;
                case "DeleteProfile":
                    if (lpTag == null)
                        break;
                    UiCommands.HostProfiles.RemoveProfile(lpTag);
                    break;
            }
        }

        #region Private
        /// <summary>
        /// Every check is made against the root folder, not against the selected profile. Each
        /// section sets one button's state and tooltip, so running this again after lpTag changes
        /// brings all buttons up to date.
        /// </summary>
        public override void DisableNoPrivilegeButtons()
        {
            #region DisableCreateAndCloneProfileNoPrivilegeButtons
            // Profile.Create controls both create and clone. Clone also needs a selection, so with
            // the privilege held and lpTag null, create is enabled and clone is disabled.
            if (!Helper.CheckPrivilegeOnEntity(
                VimContext.Service.ServiceInstanceContent.RootFolder,
                PrivilegeIds.Profile.Create))
            {
                mButtonCreateProfile.State = ButtonState.Disabled;
                mButtonCloneProfile.State = ButtonState.Disabled;
                // Only the create button gets the no-privilege tooltip; clone is disabled without
                // one.
                Helper.SetNoPrivilegeTooltip(this, mButtonCreateProfile);
            }
            else
            {
                mButtonCreateProfile.State = ButtonState.Enabled;
                mButtonCloneProfile.State = lpTag != null ? ButtonState.Enabled : ButtonState.Disabled;
                Helper.RemoveNoPrivilegeTooltip(this, mButtonCreateProfile);
            }
            #endregion

            #region DisableEditProfileNoPrivilegeButtons
            // Edit is enabled by View privilege plus a selection. The else branch covers both a
            // missing privilege and no selection, so the no-privilege tooltip is set in either
            // case.
            if (Helper.CheckPrivilegeOnEntity(
                VimContext.Service.ServiceInstanceContent.RootFolder,
                PrivilegeIds.Profile.View) && lpTag != null)
            {
                mButtonEditProfile.State = ButtonState.Enabled;
                Helper.RemoveNoPrivilegeTooltip(this, mButtonEditProfile);
            }
            else
            {
                mButtonEditProfile.State = ButtonState.Disabled;
                Helper.SetNoPrivilegeTooltip(this, mButtonEditProfile);
            }
            #endregion

            #region DisableAssociateProfileNoPrivilegeButtons
            // Association needs Profile.Edit and a selected profile. With no selection it is
            // disabled and shows the no-privilege tooltip.
            if (Helper.CheckPrivilegeOnEntity(
                   VimContext.Service.ServiceInstanceContent.RootFolder,
                   PrivilegeIds.Profile.Edit) && lpTag != null)
            {
                mButtonAssociateProfile.State = ButtonState.Enabled;
                Helper.RemoveNoPrivilegeTooltip(this, mButtonAssociateProfile);
            }
            else
            {
                mButtonAssociateProfile.State = ButtonState.Disabled;
                Helper.SetNoPrivilegeTooltip(this, mButtonAssociateProfile);
            }
            #endregion

            #region DisableDeleteProfileNoPrivilegeButtons
            // Delete needs Profile.Delete and a selected profile, with the same rule for the
            // tooltip.
            if (Helper.CheckPrivilegeOnEntity(
               VimContext.Service.ServiceInstanceContent.RootFolder,
               PrivilegeIds.Profile.Delete) && lpTag != null)
            {
                mButtonDeleteProfile.State = ButtonState.Enabled;
                Helper.RemoveNoPrivilegeTooltip(this, mButtonDeleteProfile);
            }
            else
            {
                mButtonDeleteProfile.State = ButtonState.Disabled;
                Helper.SetNoPrivilegeTooltip(this, mButtonDeleteProfile);
            }
            #endregion
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when it exists and then lets the base toolbar release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HostProfileToolbar));
            SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            BottomSeparator = true;
            Name = "HostProfileToolbar";
            ResumeLayout(false);
        }
        #endregion
    }
}
