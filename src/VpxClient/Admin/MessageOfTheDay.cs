using System;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Admin
{
   /// <summary>
   /// Drives a text box and OK button owned by the caller. Keeps the last server message as a
   /// baseline so OK is enabled only when the text differs from it.
   /// </summary>
   public class MessageOfTheDay : IDisposable
   {
      private string m_originalMessage;

      // Some of the controls in this dialog are passed in
      // instead of declared in this module.  This is so that
      // the UI in this dialog can be displayed embedded in
      // other containers.
      TextBox mMessageTextBox;
      Button  mOkButton;
      VmomiSupport.Service mService;


      public MessageOfTheDay(
         TextBox textBox,
         Button  okButton
         )
      {
         VpxDebug.Assert(textBox  != null, "textBox should not be null");
         VpxDebug.Assert(okButton != null, "okButton should not be null");

         mMessageTextBox = textBox;
         mOkButton       = okButton;

         // These handlers keep this instance reachable from the controls until Dispose removes
         // them.
         mOkButton.Click        += new EventHandler(this.OkButton_Click);
         mMessageTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
      }

      //---
      // Display the Message Of The Day in the GUI
      //---
      public void InitMessage(VmomiSupport.Service service)
      {
         mService = service;

         // Set the GUI from the mService
         try
         {
            MessageUpdateHandler(
               mService.ServiceInstanceContent.SessionManager.GetMessage()
               );
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e, Resource.GetString("Common.Util.Error"));
         }
      }

      //---
      // Set controls Enabled state
      //---
      public bool Enabled
      {
         get { return mMessageTextBox.Enabled; }
         set
         {
            mMessageTextBox.Enabled = value;
            UpdateOkEnabled();
         }
      }


      //---
      // Update the Message Of The Day
      //---
      public bool ApplyChanges()
      {
         // Update the GUI controls with the new message
         try
         {
            // Strip whitespace off the front and tail
            string messageNow = mMessageTextBox.Text.Trim();

            // Compares trimmed text, so an edit that only adds outer whitespace makes no server
            // call and restores the box.
            if (messageNow != (m_originalMessage ?? String.Empty))
            {
               // Tell the VI Client Service about the new message
               mService.ServiceInstanceContent.SessionManager.UpdateMessage(
                  messageNow);

               // After a successful update the trimmed text becomes the new baseline, which
               // disables OK.
               m_originalMessage = messageNow;
            }
            else
            {
               // Put the message back as it was
               mMessageTextBox.Text = m_originalMessage;
            }

            UpdateOkEnabled();

            return true;
         }
         catch (Exception exception)
         {
            Dialogs.ShowException(exception, Resource.GetString("Common.Util.Error"));
            // False lets the caller veto the action, for example switching to another server.
            return false;
         }
      }

      //---
      // Set the GUI contrls based on the current Message
      //---
      public void MessageUpdateHandler(
         string message
         )
      {
         // Set the message in the UI
         try
         {
            // Note VirtualCenter sometimes sends us message strings with "/n" for
            // linefeeds.  Convert those to System.Environment.NewLine
            m_originalMessage = message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // The box shows exactly the baseline, so OK starts disabled. If message is null,
            // Replace throws and the previous baseline is kept.
            mMessageTextBox.Text = m_originalMessage;
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e, Resource.GetString("Common.Util.Error"));
         }

         // Set the button
         UpdateOkEnabled();
      }

      //---
      // Update the enablement based on the current state
      //---
      private void UpdateOkEnabled()
      {
         // Until a message has loaded the baseline is null, and OK keeps whatever state it had.
         if (m_originalMessage != null)
         {
            mOkButton.Enabled =
               mMessageTextBox.Enabled &&
               mMessageTextBox.Text != m_originalMessage;
         }
      }

      //---
      // Handle change to message textbox
      //---
      private void TextBox_TextChanged(object sender, EventArgs e)
      {
         UpdateOkEnabled();
      }

      //---
      // Handle someone hitting the Ok button
      //---
      private void OkButton_Click(object sender, EventArgs e)
      {
         ApplyChanges();
      }

      //---
      // Implement IDisposable
      //---
      public void Dispose()
      {
         if (mMessageTextBox != null)
         {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in the constructor.
            mMessageTextBox.TextChanged -= new EventHandler(this.TextBox_TextChanged);
         }

         if (mOkButton != null)
         {
            mOkButton.Click -= new EventHandler(this.OkButton_Click);
         }

         mMessageTextBox = null;
         mOkButton       = null;
      }
   }
}
