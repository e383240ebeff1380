namespace EvteTo.Vim.Ui.Framework.ComponentManager
{
    // A component and its customization property set are represented as a ManagedComponentInfo object
    // in the component manager's internal structures
    internal class ManagedComponentInfo
    {
        public ManagedVimComponent Component;
        public string FullyQualifiedId;
        public ManagedVimComponent ParentComponent;
        public DynamicPropertySet Customizations;
    }
}
