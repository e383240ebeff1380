/*
 * A user control that shows one configuration-issue event as a single auto-sized label, with the
 * same text as its tooltip. The text comes from GetConfigIssueMessage. It either takes the event's
 * already formatted message or formats the event with the server's event description, using the
 * template that matches the control's format context (general, VM or host). The context is fixed
 * at construction. VimContext is needed only for the description path; if it is missing, the
 * failure is caught and the label is left empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using Vmomi.Event;
using VpxClient.Common.Util;
using QuabeVia.Utils;

namespace VpxClient
{
    public class ConfigIssueDefaultItem : System.Windows.Forms.UserControl, IConfigIssueItem
    {
        /// <summary>
        /// Chooses which description template is used; a control built with the parameterless
        /// constructor uses the field's default value.
        /// </summary>
        private FormatContext mFormatContext;

        public VimContext VimContext
        {
            get { return mVimContext; }
            set { mVimContext = value; }
        }

        public System.Windows.Forms.UserControl CurrentControl
        {
            get { return this; }
        }

        private VimContext mVimContext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mConfigIssueText;

        /// <summary>
        /// The public overload always uses the general context, so a non-empty preformatted message
        /// is preferred when there is one.
        /// </summary>
        public static string GetConfigIssueMessage( VimContext vimContext, Vmomi.Event.Event issue )
        {
            return GetConfigIssueMessage( vimContext, issue, FormatContext.Unset );
        }

        private static string GetConfigIssueMessage( VimContext vimContext, Vmomi.Event.Event issue, FormatContext formatContext )
        {
            try
            {
                if( formatContext == FormatContext.Unset && !String.IsNullOrEmpty( issue.FullFormattedMessage ) )
                {
                    string message = issue.FullFormattedMessage;
                    // The preformatted text may carry a prefix before the first "|"; for example,
                    // "abc|Disk full" returns "Disk full", and text without "|" is returned
                    // unchanged.
                    int index = message.IndexOf( "|" );

                    if( index != -1 )
                    {
                        return message.Substring( index + 1, ( message.Length - index - 1 ) );
                    }
                    else
                    {
                        return message;
                    }
                }
                else
                {
                    // Reached when a specific context was asked for or the event has no
                    // preformatted text; the service is cast to VcService to read its event
                    // descriptions.
                    VcService vcService = ( VcService )vimContext.Service;

                    Vmomi.Event.EventDescription.EventDetail eventDetail =
                        vcService.EntityDescriptions.GetEventDescription( issue );
                    string eventDetailString;

                    if( formatContext == FormatContext.Unset )
                    {
                        eventDetailString = eventDetail.FullFormat;
                    }
                    else if( formatContext == FormatContext.Vm )
                    {
                        eventDetailString = eventDetail.FormatOnVm;
                    }
                    else if( formatContext == FormatContext.Host )
                    {
                        eventDetailString = eventDetail.FormatOnHost;
                    }
                    else
                    {
                        // An unknown context asserts in debug builds and formats with an empty
                        // template.
                        VpxDebug.Assert( false, "Unexpected FormatContext: " + formatContext );
                        eventDetailString = String.Empty;
                    }

                    return VpxClient.Common.Util.Helper.FormatEventDescription( issue, eventDetailString,
                        vcService );
                }
            }
            catch( System.Exception e )
            {
                // Any failure, including a missing context or description, is logged and gives an
                // empty message rather than an exception.
                Log.Trace( e.Message );
                Log.Trace( e.StackTrace );
                return String.Empty;
            }
        }

        #region " Constructors "

        public ConfigIssueDefaultItem()
        {
            InitializeComponent();
        }

        public ConfigIssueDefaultItem( FormatContext formatContext )
            : this()
        {
            mFormatContext = formatContext;
        }

        #endregion " Constructors "

        /// <summary>
        /// Always returns true; an empty message still sets empty text.
        /// </summary>
        public bool SetConfigIssue( Vmomi.Event.Event issue )
        {
            mConfigIssueText.Text = GetConfigIssueMessage( VimContext, issue, mFormatContext );
            // A new ToolTip is created on every call so the full text can be read when the label
            // is cut short with an ellipsis.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip( mConfigIssueText, mConfigIssueText.Text );
            return true;
        }

        public bool IsIdenticalTo( IConfigIssueItem configIssueItem )
        {
            ConfigIssueDefaultItem configIssueDefaultItem = configIssueItem as ConfigIssueDefaultItem;

            // Two items match only when both are ConfigIssueDefaultItem and their displayed text
            // is equal, so different events with the same wording count as identical.
            return configIssueDefaultItem != null &&
                mConfigIssueText.Text == configIssueDefaultItem.mConfigIssueText.Text;
        }

        /// <summary>
        /// Disposes the designer components only when called from Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Label text, position and control size come from the resource file; AutoSize on both lets
        /// the control grow with the message.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConfigIssueDefaultItem ) );
            this.mConfigIssueText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources( this.mConfigIssueText, "mConfigIssueText" );
            this.mConfigIssueText.AutoEllipsis = true;
            this.mConfigIssueText.AutoSize = true;
            this.mConfigIssueText.Name = "mConfigIssueText";
            resources.ApplyResources( this, "$this" );
            this.AutoSize = true;
            this.Controls.Add( this.mConfigIssueText );
            this.Name = "ConfigIssueDefaultItem";
            this.ResumeLayout( false );
        }
    }
}
