using System.Collections.Generic;
using System.Text;
using System.Web;

namespace VpxClientCommon.Util.HtmlTemplate
{
   /// <summary>
   /// A titled group of a template page: named values, in the order first set, and child
   /// groups. A page shows it as a nested list.
   /// </summary>
   public class GroupItem
   {
      private readonly string mTitle;
      private readonly List<string> mNames = new List<string>();
      private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();
      private readonly List<GroupItem> mChildren = new List<GroupItem>();

      public GroupItem(string title)
      {
         mTitle = title;
      }

      public string Title
      {
         get { return mTitle; }
      }

      /// <summary>
      /// The value named name, null when none is set; setting it again replaces it in place.
      /// </summary>
      public string this[string name]
      {
         get
         {
            string value;
            return mValues.TryGetValue(name, out value) ? value : null;
         }
         set
         {
            if (!mValues.ContainsKey(name))
            {
               mNames.Add(name);
            }
            mValues[name] = value;
         }
      }

      /// <summary>
      /// A new child group titled title, after the ones added before.
      /// </summary>
      public GroupItem AddChild(string title)
      {
         GroupItem child = new GroupItem(title);
         mChildren.Add(child);
         return child;
      }

      public bool IsEmpty
      {
         get { return mNames.Count == 0 && mChildren.Count == 0; }
      }

      /// <summary>
      /// Writes the values and the child groups as a list, the text encoded for HTML.
      /// </summary>
      internal void Render(StringBuilder html)
      {
         html.Append("<ul>");
         foreach (string name in mNames)
         {
            html.Append("<li><b>").Append(HttpUtility.HtmlEncode(name)).Append(":</b> ")
                .Append(HttpUtility.HtmlEncode(mValues[name])).Append("</li>");
         }
         foreach (GroupItem child in mChildren)
         {
            html.Append("<li><b>").Append(HttpUtility.HtmlEncode(child.Title)).Append("</b>");
            child.Render(html);
            html.Append("</li>");
         }
         html.Append("</ul>");
      }
   }
}
