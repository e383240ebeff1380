namespace VpxClient.HostConfig
{
   /// <summary>
   /// An item of a list bound to a combo box: the text it shows (its DisplayMember) and the
   /// value it stands for (its ValueMember).
   /// </summary>
   public class ListItem
   {
      private readonly string mText;
      private readonly object mValue;

      public ListItem(string text, object value)
      {
         mText = text;
         mValue = value;
      }

      public string Text
      {
         get { return mText; }
      }

      public object Value
      {
         get { return mValue; }
      }

      public override string ToString()
      {
         return mText;
      }
   }
}
