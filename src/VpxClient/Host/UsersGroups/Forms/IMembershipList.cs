/*
 * Membership editing control. SetMembers supplies all items and the current member names. Added
 * and Removed expose the items added and removed, and ReadOnly and the prompts configure the
 * control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VpxClient.Host.UsersGroups.Forms
{
    public interface IMembershipList<Item> where Item : class
    {
        Control Control { get; }
        void SetMembers(ICollection<Item> all, ICollection<string> memberNames);
        IEnumerable<Item> Added { get; }
        IEnumerable<Item> Removed { get; }
        bool ReadOnly { get; set; }
        string Prompt { get; set; }
        string SelectPrompt { get; set; }
    }
}
