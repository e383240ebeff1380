using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VmomiSupport;

namespace VpxClient.DevTools
{
   /// <summary>
   /// Developer test of the events' long descriptions: pick an event type to see the long
   /// description the server's catalog holds for it (as the event details view reads it), or
   /// nothing where it holds none.
   /// </summary>
   internal class EventLongDescTest : Form
   {
      private readonly VcService mService;
      private ComboBox mEventTypes;
      private TextBox mDescription;

      public EventLongDescTest(VcService service)
      {
         mService = service;

         mDescription = new TextBox();
         mDescription.Multiline = true;
         mDescription.ReadOnly = true;
         mDescription.ScrollBars = ScrollBars.Both;
         mDescription.Dock = DockStyle.Fill;

         mEventTypes = new ComboBox();
         mEventTypes.DropDownStyle = ComboBoxStyle.DropDownList;
         mEventTypes.Dock = DockStyle.Top;
         List<Type> types = new List<Type>();
         foreach (Type t in typeof(Vmomi.Event.Event).Assembly.GetTypes())
         {
            if (typeof(Vmomi.Event.Event).IsAssignableFrom(t) && !t.IsAbstract)
            {
               types.Add(t);
            }
         }
         types.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.Name, b.Name); });
         mEventTypes.DisplayMember = "Name";
         mEventTypes.DataSource = types;
         mEventTypes.SelectedIndexChanged += OnEventTypeChanged;

         Controls.Add(mDescription);
         Controls.Add(mEventTypes);
      }

      private void OnEventTypeChanged(object sender, EventArgs e)
      {
         Type type = mEventTypes.SelectedItem as Type;
         mDescription.Text = VpxClient.RAS.DetailsTaskViewController.GetEventXml(mService, type);
      }
   }
}
