/*
 * A Windows Forms user control that acts as a leaf ManagedVimComponent. It reports itself as its
 * own content and keeps whatever VimContext is assigned to it, so subclasses can read it back. It
 * declares that it admits no sub-components and asks for a ManagedEntity in its context spec. Its
 * Id is the runtime type name, and its constructor applies the designer resources before any
 * subclass code runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using Vmomi;

namespace VpxClient.VimComponents.Controls
{
   public class BaseControl : UserControl, ManagedVimComponent
   {
      /// <summary>
      /// Null until a caller sets VimContext; derived views such as ColorView store into it through
      /// the base property.
      /// </summary>
      private VimContext mContext;
      private System.ComponentModel.IContainer components;

      public BaseControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The control is its own content, so the getter always returns this and the setter discards
      /// any value.
      /// </summary>
      public object Content
      { 
         get { return this; } 
         set { }
      }

      public void BeforeAdded( ManagedVimComponent parent )
      {
      }

      public virtual void AddComponent( ManagedVimComponent child, DynamicPropertySet customizations )
      {
         throw new Exception( "The method or operation is not implemented." );
      }

      public virtual VimComponent Owner
      {
         get
         {
            throw new Exception("The method or operation is not implemented.");
         }
         set
         {
            throw new Exception("The method or operation is not implemented.");
         }
      }

      public virtual bool RemoveComponent(ManagedVimComponent child)
      {
         throw new Exception("The method or operation is not implemented.");
      }

      public virtual VimContext VimContext
      {
         get
         {
            return mContext;
         }
         set
         {
            mContext = value;
         }
      }

      public virtual DynamicPropertySpec ExpectedChildCustomizations
      {
         get
         {
            // Each read builds a new, empty instance, so no caller shares or mutates a common set.
            return new DynamicPropertySetImpl();
         }
      }

      public DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Built fresh on every read, holding one property id (the ManagedEntity type) that
            // names what the context is expected to carry.
            DynamicPropertySpecImpl ps = new DynamicPropertySpecImpl();
            ps.AddPropertyId( typeof( ManagedEntity ) );
            return ps;
         }
      }

      public virtual bool AdmitsSubComponents
      {
         get
         {
            return false;
         }
      }

      public virtual String Id
      {
         get
         {
            // Uses the runtime type, so a ColorView reports the ColorView type name, and two
            // instances of one class share the same Id.
            return GetType().ToString();
         }
      }

      public List<VimComponent> SubComponents
      {
         get
         {
            throw new Exception("The method or operation is not implemented.");
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Designer components are released only on an explicit dispose; on the finalizer path
         // (disposing false) control goes straight to the base.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BaseControl ) );
         this.SuspendLayout();
         // 
         // $this
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "BaseControl";
         this.ResumeLayout( false );
      }
   }
}
