using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace VpxClientCommon.Util.HtmlTemplate
{
   /// <summary>
   /// The HTML text of a page with {Name} fields: each field takes the value added under its
   /// name (the case of the name does not matter, the value is encoded for HTML), a field with
   /// no value is left blank. The groups under RootGroupItem follow the text as nested lists.
   /// </summary>
   public class Template
   {
      private static readonly Regex sField = new Regex(@"\{(\w+)\}");

      private readonly string mText;
      private readonly Dictionary<string, string> mValues =
         new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      private readonly GroupItem mRootGroupItem = new GroupItem(null);

      public Template(string text)
      {
         mText = text ?? string.Empty;
      }

      public GroupItem RootGroupItem
      {
         get { return mRootGroupItem; }
      }

      /// <summary>
      /// Sets the value of the fields named name; a later value replaces an earlier one.
      /// </summary>
      public void AddValue(string name, string value)
      {
         mValues[name] = value;
      }

      public string Render()
      {
         StringBuilder html = new StringBuilder();
         html.Append(sField.Replace(mText, delegate(Match m)
         {
            string value;
            return mValues.TryGetValue(m.Groups[1].Value, out value) ? HttpUtility.HtmlEncode(value) : string.Empty;
         }));
         if (!mRootGroupItem.IsEmpty)
         {
            mRootGroupItem.Render(html);
         }
         return html.ToString();
      }
   }
}
