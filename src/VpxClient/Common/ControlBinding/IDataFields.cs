/*
 * Declares the data-side fields that binders attach to controls. They cover a boolean, an
 * enumerated choice, a bounded number, a single selection over a collection and a text value. Each
 * of these five raises a change event, so bound controls can refresh. IDataField separately
 * carries a tag and a modified flag.
 */
using System;
using System.Collections;

namespace VpxClient.Common.ControlBinding
{
   public interface IBoolean
   {
      bool State { get; set; }
      bool Enabled { get; }
      event EventHandler StateChanged;
      event EventHandler EnabledChanged;
   }

   public interface IDataField
   {
      object Tag { get; set; }
      bool Modified { get; set; }
   }

   public interface IEnum
   {
      int GetChoice();
      void SetChoice(int choice);
      /// <summary>
      /// Takes one choice at a time, so individual choices can be disabled independently.
      /// </summary>
      bool IsEnabled(int choice);
      bool Modified { get; set; }
      event EventHandler ChoiceChanged;
      event EventHandler EnabledChanged;
   }

   public interface INumericalField
   {
      int Value { get; set; }
      event EventHandler ValueChanged;
      int Maximum { get; set; }
      int Minimum { get; set; }
   }

   public interface ISingleSelection
   {
      IEnumerator GetEnumerator();
      object SelectedItem { get; set; }
      /// <summary>
      /// Selection can be set by item or by index; HasValidSelection and IsEmptySet let callers
      /// check before reading.
      /// </summary>
      int SelectedIndex { get; set; }
      bool HasValidSelection();
      void Add(object item);
      bool IsEmptySet { get; }
      event EventHandler SelectionChanged;
      event EventHandler CollectionChanged;
   }

   public interface ITextField
   {
      string Text { get; set; }
      event EventHandler TextChanged;
   }
}
