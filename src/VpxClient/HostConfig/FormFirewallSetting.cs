/*
 * Edits which IP addresses a firewall ruleset accepts: either every address, or a comma-separated
 * list of single addresses and prefix networks. Init loads the current IpList into the radio
 * buttons and text box and remembers both the list and its display text. ValidateForm parses the
 * text into mChangedIpList, sets its AllIp flag from the chosen radio button, and records whether
 * the rule now differs from what Init loaded. Callers read IpList and IsIpRuleChanged afterwards,
 * so Init must run before validation or every comparison is made against an empty baseline.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Vmomi.Host.Ruleset;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   public partial class FormFirewallSetting : FormPropertiesBase
   {
      /// <summary>
      /// Display text of the list given to Init; text left exactly equal to it counts as unchanged
      /// without comparing parsed lists.
      /// </summary>
      private string mOldIpListStr = "";

      /// <summary>
      /// Holds the list given to Init only when it was a specific list; null when it allowed all
      /// addresses.
      /// </summary>
      private IpList mIpList;
      /// <summary>
      /// One instance, cleared and refilled on each validation and returned as is by the IpList
      /// property.
      /// </summary>
      private IpList mChangedIpList;
      private bool mIsIpRuleChanged = false;
      /// <summary>
      /// Starting mode, so GetIpListChanged can tell a switch between all-addresses and list mode
      /// from an edit within list mode.
      /// </summary>
      private bool mIsInitAllowedAll = false;

      public FormFirewallSetting()
      {
         InitializeComponent();
         mChangedIpList = new IpList();
         mInfoPictureBox.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
         mHelpID = "IDH_PROP_FIREWALL";
      }

      public void Init(IpList list)
      {
         // The text box gets this string even in all-addresses mode, where it is shown disabled.
         mOldIpListStr = SecurityProfile.BuildNetworkListDisplayString(list);

         if (list.AllIp) 
         {
            mAllowAllRadioButton.Checked = true;
            mIpListTextBox.Enabled = false;
            mIsInitAllowedAll = true;
            mIpList = null;
         } 
         else 
         {
            mIpList = list;
            mAllowListRadioButton.Checked = true;
            mIpListTextBox.Enabled = true;
            mIsInitAllowedAll = false;
         }

         mIpListTextBox.Text = mOldIpListStr;
      }

      public IpList IpList
      {
         get { return mChangedIpList; }
      }

      public bool IsIpRuleChanged
      {
         get { return mIsIpRuleChanged; }
      }

      #region Private methods
      /// <summary>
      /// Clears the existing arrays in place, splits on commas and trims each token; tokens without
      /// a prefix go to IpAddress, tokens with one go to IpNetwork, and repeats are skipped by
      /// Contains. The first token that is neither valid IPv4 nor valid IPv6 shows its error,
      /// focuses the text box and returns false, leaving earlier tokens already added.
      /// </summary>
      private bool UpdateChangeListFromString(string listStr)
      {
         mChangedIpList.AllIp = false;
         if (mChangedIpList.IpAddress != null)
         {
            mChangedIpList.IpAddress.Clear();
         }
         if (mChangedIpList.IpNetwork != null)
         {
            mChangedIpList.IpNetwork.Clear();
         }

         // Empty text leaves both arrays cleared or still null, which is an empty list.
         if (listStr != null && listStr.Length > 0)
         {
            string[] tokens = listStr.Split(',');
            foreach (string token in tokens)
            {
               string newIP = token.Trim();
               string errMsg = null;
               string address = null, prefix = null;

               // Validate IP address syntax first
               if (!NetworkAddress.ValidateIPv4Address(newIP, true, out errMsg) && !NetworkAddress.ValidateIPv6Address(newIP, true, out errMsg))
               {
                  Dialogs.ShowError(errMsg);
                  mIpListTextBox.Focus();
                  return false;
               }

               NetworkAddress.ExtractAddressPrefix(newIP, out address, out prefix);
               if (prefix == null)
               {
                  if (mChangedIpList.IpAddress == null)
                  {
                     mChangedIpList.IpAddress = new StringArray();
                  }
                  if (!mChangedIpList.IpAddress.Contains(newIP))
                  {
                     mChangedIpList.IpAddress.Append(newIP);
                  }
               }
               else
               {
                  int prefixLength = Convert.ToInt32(prefix);
                  IpNetwork newMember = new IpNetwork();
                  newMember.PrefixLength = prefixLength;
                  newMember.Network = address;       

                  if (mChangedIpList.IpNetwork == null)
                  {
                     mChangedIpList.IpNetwork = new IpNetworkArray();
                  }
                  if (!mChangedIpList.IpNetwork.Contains(newMember))
                  {
                     mChangedIpList.IpNetwork.Append(newMember);
                  }
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Order-insensitive equality: a null list or array on one side only means different, counts
      /// must match, and each element must be found in the other side in both directions. Two null
      /// lists compare equal, and an empty array never equals a null one. AllIp is not compared.
      /// </summary>
      private bool ComparerIpList(IpList srcList, IpList dstList)
      {
         if (srcList == null && dstList != null || srcList != null && dstList == null)
         {
            return false;
         }

         if (srcList != null && dstList != null)
         {
            if (srcList.IpAddress != null && dstList.IpAddress == null ||
                 srcList.IpAddress == null && dstList.IpAddress != null)
            {
               return false;
            }
            if (srcList.IpNetwork != null && dstList.IpNetwork == null ||
                 srcList.IpNetwork == null && dstList.IpNetwork != null)
            {
               return false;
            }
            
            // Comparer IpAddress
            if (srcList.IpAddress != null && dstList.IpAddress != null)
            {
               if (srcList.IpAddress.Count != dstList.IpAddress.Count)
               {
                  return false;
               }

               foreach (string ipAddress in srcList.IpAddress)
               {
                  if (!dstList.IpAddress.Contains(ipAddress))
                  {
                     return false;
                  }
               }
               foreach (string ipAddress in dstList.IpAddress)
               {
                  if (!srcList.IpAddress.Contains(ipAddress))
                  {
                     return false;
                  }
               }
            }

            // Comparer IpNetwork
            if (srcList.IpNetwork != null && dstList.IpNetwork != null)
            {
               if (srcList.IpNetwork.Count != dstList.IpNetwork.Count)
               {
                  return false;
               }

               foreach (IpNetwork ipNetwork in srcList.IpNetwork)
               {
                  if (!dstList.IpNetwork.Contains(ipNetwork))
                  {
                     return false;
                  }
               }
               foreach (IpNetwork ipNetwork in dstList.IpNetwork)
               {
                  if (!srcList.IpNetwork.Contains(ipNetwork))
                  {
                     return false;
                  }
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Starting from all addresses, only leaving that mode counts as a change, whatever was
      /// typed. Starting from a list, choosing all addresses is a change; otherwise edited text is
      /// parsed and compared, so reordering the same entries, for example swapping two addresses,
      /// reports no change.
      /// </summary>
      private bool GetIpListChanged()
      {
         bool isChanged = false;

         if (mIsInitAllowedAll)
         {
            if (!mAllowAllRadioButton.Checked)
            {
               isChanged = true;
            }
         }
         else
         {
            if (mAllowAllRadioButton.Checked)
            {
               isChanged = true;
            }
            else if (mChangedIpList != null)
            {
               if (mIpListTextBox.Text != mOldIpListStr)
               {
                  if (!ComparerIpList(mChangedIpList, mIpList))
                  {
                     isChanged = true;
                  }
               }
            }
         }

         return isChanged;
      }
      #endregion

      #region overrider FormPropertyBase
      /// <summary>
      /// Text is parsed even when all addresses is selected, so bad text still blocks validation in
      /// that mode; empty text just clears the list.
      /// </summary>
      protected override bool ValidateForm()
      {
         string listStr = mIpListTextBox.Text.Trim();

         if (listStr.Length > 0)
         {
            OkEnabled = true;
            if (!UpdateChangeListFromString(listStr))
            {
               return false;
            }
         }
         else
         {
            UpdateChangeListFromString(listStr);
         }

         if (mAllowListRadioButton.Checked)
         {
            mChangedIpList.AllIp = false;
         }
         else
         {
            mChangedIpList.AllIp = true;
         }

         // Must follow parsing and the AllIp assignment, since the comparison reads the rebuilt
         // mChangedIpList.
         mIsIpRuleChanged = GetIpListChanged();
        
         return true;
      }
      #endregion

      #region EventHandlers
      /// <summary>
      /// The text box is editable only in list mode, matching the state Init sets.
      /// </summary>
      private void allowAllRadio_Click(object sender, EventArgs e)
      {
         mIpListTextBox.Enabled = false;
      }

      private void allowListRadio_Click(object sender, EventArgs e)
      {
         mIpListTextBox.Enabled = true;
      }

      #endregion
   }
}
