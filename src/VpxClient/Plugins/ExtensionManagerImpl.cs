/*
 * Adapts client plugin extensions to the UI component framework and tracks whether each extension
 * should be shown. ExtensionVimComponentImpl wraps one ExtensionImpl and takes incoming contexts,
 * either a VimContext or any other object. ExtensionContextImpl converts each context into
 * plugin-facing references to managed or data objects, and the result is assigned to the
 * extension; when the context comes through the VimContext setter, the display is then
 * re-evaluated by AND-ing every display constraint. Assigning a context that is not equivalent to
 * the previous one raises InternalContextChanged. CustomAttributeDisplayConstraintImpl uses that
 * event to move its custom-value listener to the new entity and recompute its own cached result.
 * Cleanup methods detach events and drop references so that a torn-down extension stops raising
 * notifications.
 */
using System;
using System.Collections.Generic;

using EvteTo.Vim.Ui.Framework;

using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins {
    /// <summary>
    /// Shows the extension only when the context entity carries every listed custom attribute with
    /// the listed value. The result is cached in _showExtension and recomputed when the extension's
    /// context moves to another entity or when that entity's custom values change.
    /// </summary>
    class CustomAttributeDisplayConstraintImpl : CustomAttributeDisplayConstraint{
        /// <summary>
        /// Starts as true, so until an entity's custom values are evaluated, this constraint never
        /// hides the extension.
        /// </summary>
        private bool _showExtension = true;

        /// <summary>
        /// The entity whose inventory node currently holds this constraint's listener. It is
        /// replaced on every context change and read by EvaluateInternal for the type check.
        /// </summary>
        public Vmomi.ManagedEntity _entity;
        private ExtensionImpl _extension;
        /// <summary>
        /// Pairs of custom field name and required value, and all pairs must match. Duplicate names
        /// are each checked, so two pairs with one name and different values can never both hold.
        /// </summary>
        private List<KeyValuePair<string, string>> _attributes;
        public CustomAttributeDisplayConstraintImpl() {
            _attributes = new List<KeyValuePair<string, string>>();
        }
        public EvteTo.VIClient.Plugins2.Extension Extension {
            get {
                return _extension;
            }
            set {
                // Only an ExtensionImpl is kept, because the subscription below needs its
                // InternalContextChanged event. That event is raised each time the extension gets
                // a context that is not equivalent to its previous one.
                _extension = value as ExtensionImpl;
                _extension.InternalContextChanged += Extension_ContextChanged;
            }
        }
        /// <summary>
        /// Moves the custom-value listener from the old entity's inventory node to the new one's,
        /// unsubscribing first so the old node stops calling back. If the new context is not a
        /// ManagedEntity, _entity becomes null, no listener is attached and the cached result is
        /// left as it was.
        /// </summary>
        private void Extension_ContextChanged(Extension sender){
            // listen to new entity
            VmomiSupport.InventoryTreeNode treeNode = null;
            
            if (_entity != null){
                // remove the property change listener
                treeNode = ((QuabeVia.ManagedObject)_entity).Service.Inventory.GetNode(_entity);
                if (treeNode != null){
                    treeNode.CustomValueChangeListeners -= OnCustomValueChange;
                }
            }
            _entity = ExtensionManager.GetExtensionContext(_extension) as Vmomi.ManagedEntity;
            if (_entity != null){
                // listen to property change
                treeNode = ((QuabeVia.ManagedObject)_entity).Service.Inventory.GetNode(_entity);
                if (treeNode != null){
                    treeNode.CustomValueChangeListeners += OnCustomValueChange;
                    // The listener tells of later changes only, so the new entity's own values
                    // are evaluated now.
                    EvaluateInternal(treeNode.Value<Vmomi.CustomFieldsManager.ValueArray>("customValue"));
                }
            }
        }

        /// <summary>
        /// Recomputes the result from a set of custom values. Each pair is looked up by name among
        /// the field definitions that apply to the entity's type, then by that field's key among
        /// the values. A missing definition, a missing value or a different value hides the
        /// extension and stops the scan. Example: pair (Owner, ops), a definition named Owner with
        /// key 5, and a value with key 5 and value ops gives true; value dev gives false.
        /// </summary>
        private void EvaluateInternal(Vmomi.CustomFieldsManager.ValueArray values) {
            // Stays true when values is null or the attribute list is empty, so a constraint with
            // no pairs always shows the extension.
            bool showExtension = true;
            if (values != null) {
                // values could be null if the inventory is just removed 
                foreach (KeyValuePair<string, string> constraintEntry in _attributes) {
                    Type type = _entity.GetType();
                    // Each pair starts as failed and passes only if the nested search below finds
                    // a matching value.
                    showExtension = false;
                    foreach (Vmomi.CustomFieldsManager.FieldDef available in Common.Globals.Vmomi.Service.CustomFields) {
                        // A definition with no ManagedObjectType applies to every entity type.
                        // Otherwise the type must equal the entity's exact runtime type; a base
                        // type does not match.
                        if (available.ManagedObjectType == null || available.ManagedObjectType == type) {
                            if (available.Name == constraintEntry.Key) {
                                foreach (Vmomi.CustomFieldsManager.StringValue value in values) {
                                    if (value.Key == available.Key) {
                                        if (value.Value == constraintEntry.Value) {
                                            showExtension = true;
                                        }
                                        // Only the first value with the field's key is compared.
                                        break;
                                    }
                                }
                                // Only the first applicable definition with this name is used,
                                // even if more follow.
                                break;
                            }
                        }
                    }
                    // One failing pair is enough to hide the extension, so later pairs are
                    // skipped.
                    if (showExtension == false) {
                        break;
                    }
                }
            }

            // Comparing with the cached value keeps DisplayStatusChanged from firing when the
            // result did not change.
            if (_showExtension != showExtension) {
                _showExtension = showExtension;
                if (DisplayStatusChanged != null) {
                    try {
                        // Handlers receive null event args. The cached value is updated before
                        // this call, so a handler that throws is only logged and the new result
                        // still stands.
                        DisplayStatusChanged(this, null);
                    }
                    catch (Exception ex) {
                        // exception caused by external client code
                        QuabeVia.Utils.Log.Trace(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Called by an inventory node when its custom values change. A call for a node whose
        /// managed object is not the current _entity is dropped, and the handler removes itself
        /// from that node so that node does not call it again.
        /// </summary>
        private void OnCustomValueChange(VmomiSupport.InventoryTreeNode node, Vmomi.CustomFieldsManager.ValueArray customValue) {
            if (node.ManagedObject != _entity){
                node.CustomValueChangeListeners -= OnCustomValueChange;
                return;
            }

            EvaluateInternal(customValue);
        }

        public List<KeyValuePair<string, string>> Attributes {
            get {
                return _attributes;
            }
            set {
                _attributes = value;
            }
        }
        #region DisplayConstraint Members

        public event EventHandler DisplayStatusChanged;

        /// <summary>
        /// Returns the cached result without re-reading custom values; the value changes only
        /// through EvaluateInternal.
        /// </summary>
        public bool Evaluate {
            get {
                return _showExtension;
            }
        }

        /// <summary>
        /// Detaches from the extension and from the entity's node, drops all DisplayStatusChanged
        /// handlers and clears the attribute list. _entity itself is kept.
        /// </summary>
        public void CleanUp() {
            if (_extension != null) {
                _extension.InternalContextChanged -= Extension_ContextChanged;
                _extension = null;
            }
            if (_entity != null) {
                VmomiSupport.InventoryTreeNode treeNode = ((QuabeVia.ManagedObject)_entity).Service.Inventory.GetNode(_entity);

                if (treeNode != null) {
                    treeNode.CustomValueChangeListeners -= OnCustomValueChange;
                }
            }

            DisplayStatusChanged = null;

            _attributes = null;
        }

        #endregion
    }

    public class CommonProperties{
        public const string Name = "name";
        public const string MenuId = "menuId";
        public const string ViewId = "viewId";
    }

    /// <summary>
    /// Converts the object a context holds into plugin-facing references and stores them in Object:
    /// a single ManagedObjectReferenceImpl or DataObjectReferenceImpl, or a list of them.
    /// OriginalObject keeps whatever was passed in, and the parameterless constructor leaves both
    /// null.
    /// </summary>
    class ExtensionContextImpl : EvteTo.VIClient.Plugins2.ExtensionContext{
        private object _object;
        private object _originalObject;


        #region ExtensionContext Members

        public ExtensionContextImpl() {
        }

        /// <summary>
        /// A context with one value is unwrapped to that value, and one with several values is
        /// converted as a list. A null context, null data or no values leaves Object null, the same
        /// as the parameterless constructor.
        /// </summary>
        public ExtensionContextImpl(VimContext context) {
            if (context != null && context.Data != null && context.Data.Values != null && context.Data.Values.Length > 0){
                if (context.Data.Values.Length == 1){
                    SetContextObject(context.Data.Values[0]);
                }else{
                    SetContextObject(context.Data.Values as object[]);
                }
            }
        }
        public ExtensionContextImpl(object obj) {
            SetContextObject(obj);
        }

        internal object OriginalObject {
            get {
                return _originalObject;
            }
            set {
                _originalObject = value;
            }
        }
        /// <summary>
        /// Decides whether two contexts refer to the same objects, so the extension can skip change
        /// events for a repeated context. Two nulls, or two null Objects, are equivalent. Differing
        /// runtime types are not, so a list of managed references never matches a list of data
        /// references. Lists must have the same count and match element by element in order: [A, B]
        /// against [B, A] is not equivalent.
        /// </summary>
        internal static bool AreEquivalent(ExtensionContextImpl context1, ExtensionContextImpl context2) {

            if (context1 == null || context2 == null) {
                return context1 == context2;
            }

            if (context1.Object == null || context2.Object == null) {
                return context1.Object == context2.Object;
            }

            if (context1.Object.GetType() != context2.Object.GetType()) {
                //  the types of the objects in context are different
                return false;
            }

            if (context1.Object is ManagedObjectReference) {
                return ManagedObjectReferenceImpl.AreEqual(context1.Object as ManagedObjectReference, context2.Object as ManagedObjectReference);
            } else if (context1.Object is DataObjectReferenceImpl) {
                return DataObjectReferenceImpl.AreEqual(context1.Object as DataObjectReferenceImpl, context2.Object as DataObjectReferenceImpl);
            } else {
                System.Collections.IList list1 = context1.Object as System.Collections.IList;
                System.Collections.IList list2 = context2.Object as System.Collections.IList;

                if (list1 != null && list2 != null) {
                    if (list1.Count != list2.Count) {
                        return false;
                    }

                    for (int i = 0; i < list1.Count; i++) {
                        if (list1[i] is ManagedObjectReference) {
                            if (!ManagedObjectReferenceImpl.AreEqual(list1[i] as ManagedObjectReference, list2[i] as ManagedObjectReference)) {
                                return false;
                            }
                        } else if (list1[i] is DataObjectReferenceImpl) {
                            if (!DataObjectReferenceImpl.AreEqual(list1[i] as DataObjectReferenceImpl, list2[i] as DataObjectReferenceImpl)) {
                                return false;
                            }
                        } else {
                            // An element of any other kind makes the contexts count as different.
                            VpxDebug.Assert(false, "Object is neither an MORImpl nor DORImpl.");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Picks the conversion by the runtime type of obj. ScheduledTaskInfo is tested first so it
        /// becomes a reference to its ScheduledTask. An unrecognized object leaves Object unset,
        /// while OriginalObject still holds it.
        /// </summary>
        private void SetContextObject(object obj) {
            VpxDebug.Assert(obj is QuabeVia.ManagedObject || obj is System.Collections.IList || obj is QuabeVia.DataObject, "can only handle a ManagedObject or an IList or a Dataobject for now");

            _originalObject = obj;

            if (obj is Vmomi.Scheduler.ScheduledTaskInfo) {
                Object = new ManagedObjectReferenceImpl((obj as Vmomi.Scheduler.ScheduledTaskInfo).ScheduledTask);
            } else if (obj is QuabeVia.ManagedObject) {
                Object = new ManagedObjectReferenceImpl((QuabeVia.ManagedObject)obj);
            } else if (obj is System.Collections.IEnumerable) {
                // An enumerable is cast to IList here, so it must also implement IList.
                System.Collections.IList list = (System.Collections.IList)obj;

                // The first element alone decides the list kind. An empty list, a null first
                // element or a first element of any other type leaves Object unset.
                if (list.Count > 0 && list[0] != null) {

                    if (list[0] is Vmomi.Scheduler.ScheduledTaskInfo) {
                        Object = BuildScheduledTaskList(list);
                    } else if (list[0] is Vmomi.TaskInfo) {
                        Object = BuildTaskList(list);
                    } else if (list[0] is QuabeVia.ManagedObject) {
                        Object = BuildManagedObjectList(list);
                    } else if (list[0] is QuabeVia.DataObject) {
                        Object = BuildDataObjectList(list);
                    }
                }
            } else if (obj is QuabeVia.DataObject) {
                Object = new DataObjectReferenceImpl((QuabeVia.DataObject)obj);
            }
        }

        /// <summary>
        /// Items that are not ManagedObjects are skipped, so the result can be shorter than the
        /// input.
        /// </summary>
        private object BuildManagedObjectList(System.Collections.IList list) {
            List<ManagedObjectReference> morList = new List<ManagedObjectReference>(list.Count);
            foreach (object o in list) {
                QuabeVia.ManagedObject mo = o as QuabeVia.ManagedObject;
                if (mo != null) {
                    morList.Add(new ManagedObjectReferenceImpl(mo));
                }
            }
            return morList;
        }
        /// <summary>
        /// Items that are not DataObjects trip the debug assertion and are then skipped.
        /// </summary>
        private object BuildDataObjectList(System.Collections.IList list) {
            List<DataObjectReferenceImpl> dorList = new List<DataObjectReferenceImpl>(list.Count);
            foreach (object o in list) {
                QuabeVia.DataObject mo = o as QuabeVia.DataObject;
                VpxDebug.Assert(mo != null, "can only handle a homogneous list of DataObjects for now");

                if (mo != null) {
                    dorList.Add(new DataObjectReferenceImpl(mo));
                }
            }
            return dorList;
        }
        /// <summary>
        /// The foreach casts every element to TaskInfo, so the list is expected to hold only
        /// TaskInfo items; each one becomes a reference to its Task.
        /// </summary>
        private object BuildTaskList(System.Collections.IList iList) {
            List<ManagedObjectReference> morList = new List<ManagedObjectReference>(iList.Count);
            
            foreach (Vmomi.TaskInfo o in iList) {
                VpxDebug.Assert(o != null, "can only handle a homogeneous list of Tasks for now");
                morList.Add(new ManagedObjectReferenceImpl(o.Task));
            }
            return morList;
        }

        /// <summary>
        /// The foreach casts every element to ScheduledTaskInfo, and each one becomes a reference
        /// to its ScheduledTask.
        /// </summary>
        private object BuildScheduledTaskList(System.Collections.IList iList) {
            List<ManagedObjectReference> morList = new List<ManagedObjectReference>(iList.Count);

            foreach (Vmomi.Scheduler.ScheduledTaskInfo o in iList) {
                VpxDebug.Assert(o != null, "can only handle a homogeneous list of ScheduledTasks for now");
                morList.Add(new ManagedObjectReferenceImpl(o.ScheduledTask));
            }
            return morList;
        }

        public Object Object {
            get {
                return _object;
            }
            set {
                _object = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// A snapshot of a managed object's identity taken at construction. The fields have no setters,
    /// so later changes to the object are not reflected here.
    /// </summary>
    class ManagedObjectReferenceImpl : EvteTo.VIClient.Plugins2.ManagedObjectReference {
        private string _id;
        private string _wsdlTypeName;
        private string _serverUUID;
        internal ManagedObjectReferenceImpl(QuabeVia.ManagedObject obj) {
            _id = obj.Id;
            _wsdlTypeName = obj.WsdlTypeName;
            _serverUUID = obj.ServerUuid;
        }
        #region ManagedObjectReference Members
        /// <summary>
        /// Two references are equal when they are the same instance, or when Id, WsdlTypeName and
        /// ServerUuid all match. One null and one non-null reference are unequal.
        /// </summary>
        internal static bool AreEqual(ManagedObjectReference mor1, ManagedObjectReference mor2) {
            if (mor1 == mor2) {
                return true;
            }
            if (mor1 == null || mor2 == null) {
                return false;
            }
            if (mor1.Id == mor2.Id
                && mor1.WsdlTypeName == mor2.WsdlTypeName
                && mor1.ServerUuid == mor2.ServerUuid) {
                return true;
            }
            return false;
        }
        public string Id {
            get {
                return _id;
            }
        }
        public string WsdlTypeName {
            get {
                return _wsdlTypeName;
            }
        }
        public string ServerUuid {
            get {
                return _serverUUID;
            }
        }

        #endregion
    }

    /// <summary>
    /// Identifies a data object by an id, its WSDL type name and its serialized content, all
    /// computed once at construction.
    /// </summary>
    class DataObjectReferenceImpl {
        private string _id;
        private string _wsdlTypeName;
        private string _content;
        /// <summary>
        /// Roles use their RoleId as text and alarms use their Key. Every other data object gets
        /// the same fixed placeholder, so equality between those rests on type name and content.
        /// </summary>
        private string GetDataObjectId(QuabeVia.DataObject obj) {
            if (obj is Vmomi.AuthorizationManager.Role) {
                return (obj as Vmomi.AuthorizationManager.Role).RoleId.ToString();
            }
            if (obj is Vmomi.Alarm.AlarmInfo) {
                return (obj as Vmomi.Alarm.AlarmInfo).Key;
            }
            return "No Id!";
        }
        /// <summary>
        /// Compares field by field, so two references built from separately obtained but identical
        /// objects are equal.
        /// </summary>
        internal static bool AreEqual(DataObjectReferenceImpl dor1, DataObjectReferenceImpl dor2) {
            if (dor1 == dor2) {
                return true;
            }
            if (dor1 == null || dor2 == null) {
                return false;
            }
            if (dor1._id == dor2._id
                && dor1._wsdlTypeName == dor2._wsdlTypeName
                && dor1._content == dor2._content) {
                return true;
            }
            return false;
        }

        internal DataObjectReferenceImpl(QuabeVia.DataObject obj) {
            _id = GetDataObjectId(obj);
            _wsdlTypeName = Common.Globals.Vmomi.Service.TypeDomainConverter.ToWsdlTypeName(obj.GetType());
            _content = Common.Globals.Vmomi.Service.TypeDomainConverter.FromObjectToXml(obj);
        }

        public string Id {
            get {
                return _id;
            }
        }
        public string WsdlTypeName {
            get {
                return _wsdlTypeName;
            }
        }
        public string DataObjectContent {
            get {
                return _content;
            }
        }
    }

    /// <summary>
    /// The plugin-facing extension: it holds its id, display data and constraints, and raises
    /// events when it is activated or when its context changes.
    /// </summary>
    class ExtensionImpl : Extension{
        public const string EXTENSION_ID_PREFIX = "extension-";

        /// <summary>
        /// Shared by all instances to give each new extension a distinct default id: the first is
        /// extension-0, the next extension-1.
        /// </summary>
        static int _extensionNumber;
        /// <summary>
        /// Combined result of the display constraints, written through ShowExtension by
        /// ExtensionVimComponentImpl.EvaluateExtensionDisplay. It starts true.
        /// </summary>
        private bool _showExtension = true;

        public event ExtensionEvent Activated;
        public event ExtensionEvent ContextChanged;
        /// <summary>
        /// Raised on every non-equivalent context change, before ContextChanged and regardless of
        /// ShowExtension. The custom-attribute constraint listens here, so it can re-target even
        /// while the extension is hidden.
        /// </summary>
        public event ExtensionEvent InternalContextChanged;

        private string _id;
        private string _name;

        private System.Drawing.Image _image;
        private System.Drawing.Image _smallImage;

        private Object _content;
        private List<KeyValuePair<string, object>> _customizations;

        ExtensionContextImpl _context;

        private List<DisplayConstraint> _displayConstraints;
        
        private ExtensionVimComponentImpl _component;

        public ExtensionImpl(){
            _id = EXTENSION_ID_PREFIX + _extensionNumber++;
        }

        /// <summary>
        /// Drops event handlers and the content, context and component references. Id, name,
        /// images, customizations and constraints are kept.
        /// </summary>
        internal void Cleanup(){
            Activated = null;
            ContextChanged = null;
            InternalContextChanged = null;

            _content = null;
            _context = null;
            _component = null;
        }

        #region Extension Members

        public string Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        public System.Drawing.Image Image {
            get {
                return _image;
            }
            set {
                _image = value;
            }
        }

        public System.Drawing.Image SmallImage {
            get {
                return _smallImage;
            }
            set {
                _smallImage = value;
            }
        }

        public Object Content {
            get {
                return _content;
            }
            set {
                _content = value;
            }
        }

        public List<KeyValuePair<string, Object>> Customizations {
            get {
                return _customizations;
            }
            set {
                _customizations = value;
            }
        }
        public ExtensionContext Context {
            get {
                return _context;
            }
            internal set {
                // The new context is stored even when it is equivalent to the old one, and events
                // are raised only when it is not. A handler that throws is logged and swallowed;
                // if an InternalContextChanged handler throws, ContextChanged is not raised for
                // that change.
                try {
                    bool isContextEqual;

                    ExtensionContextImpl impl = value as ExtensionContextImpl;
                    isContextEqual = ExtensionContextImpl.AreEquivalent(_context, impl);
                    _context = impl;

                    // Going from no context to an empty one counts as a change, but going between
                    // two empty contexts does not.
                    if (!isContextEqual) {
                        if (InternalContextChanged != null) {
                            InternalContextChanged(this);
                        }
                        // ContextChanged reaches plugin code only while the extension is shown.
                        // The value read here comes from the last display evaluation, and the
                        // VimContext setter runs that evaluation only after this assignment.
                        if (ShowExtension) {
                            if (ContextChanged != null) {
                                ContextChanged(this);
                            }
                        }
                    }
                } catch (Exception ex) {
                    // exception caused by external client code
                    QuabeVia.Utils.Log.Trace(ex);
                }
            }
        }

        /// <summary>
        /// Created on first read so callers never need a null check; setting null makes the next
        /// read create a fresh empty list.
        /// </summary>
        internal List<DisplayConstraint> DisplayConstraints {
            get {
                if (_displayConstraints == null) {
                    _displayConstraints = new List<DisplayConstraint>();
                }
                return _displayConstraints;
            }
            set {
                _displayConstraints = value;
            }
        }

        /// <summary>
        /// Creates the built-in implementation for one of three constraint interfaces, adds it and
        /// returns it. Any other type argument, including a custom implementation type, adds
        /// nothing and returns the default value, which is null for reference types.
        /// </summary>
        public ConstraintType AddNewDisplayConstraint<ConstraintType>() where ConstraintType : DisplayConstraint{
            DisplayConstraint constraint = null;

            Type type = typeof(ConstraintType);
            if (type == typeof(PrivilegeDisplayConstraint)){
                constraint = new PrivilegeDisplayConstraintImpl();
            }else if (type == typeof(CustomAttributeDisplayConstraint)){
                constraint = new CustomAttributeDisplayConstraintImpl();
            }else if (type == typeof(InventoryDisplayConstraint)){
                constraint = new InventoryDisplayConstraintImpl();
            }

            if (constraint != null){
                DisplayConstraints.Add(constraint);
                return (ConstraintType)constraint;
            }
            return default(ConstraintType);
        }

        // if the user has a custom DisplayConstraint that they want to add
        public void AddCustomDisplayConstraint(DisplayConstraint constraint) {
            DisplayConstraints.Add(constraint);
        }
        // if the user has a custom DisplayConstraint that they want to remove
        public bool RemoveDisplayConstraint(DisplayConstraint constraint) {
            // Removes the first occurrence found by the list's equality and returns false if none
            // is present.
            return DisplayConstraints.Remove(constraint);
        }

        /// <summary>
        /// Exceptions from Activated handlers are logged rather than thrown to the caller.
        /// </summary>
        public void Activate() {

            if (Activated != null) {
                try {
                    Activated(this);
                }
                catch (Exception ex) {
                    QuabeVia.Utils.Log.Trace(ex);
                }
            }
        }
        #endregion

        public bool ShowExtension {
            get {
                return _showExtension;
            }
            set {
                _showExtension = value;
            }
        }

        public ExtensionVimComponentImpl Component {
            get {
                return _component;
            }
            set {
                _component = value;
            }
        }
    }

    /// <summary>
    /// A UI framework component wrapping one ExtensionImpl. It is a leaf that admits no children,
    /// and its content is the extension's content.
    /// </summary>
    class ExtensionVimComponentImpl : VpxClientCommon.ExtensionVimComponent, ManagedVimComponent {
        /// <summary>
        /// Defaults to true, so BeforeAdded activates the extension unless this is set false first.
        /// </summary>
        private bool _activateBeforeAdd = true;

        public event EventHandler DisplayStatusChanged;
        private string _extensionPoint;
        protected ExtensionImpl _extension;
        private DynamicPropertySet _customizations;
        /// <summary>
        /// When true, EvaluateExtensionDisplay raises DisplayStatusChanged even if the combined
        /// result did not change.
        /// </summary>
        private bool _forceEvaluateExtensionDisplay;
        /// <summary>
        /// While true, the VimContext setter ignores new contexts.
        /// </summary>
        private bool _unloadExtension;
        private VimViewData _viewData;
        private VimContext _vimContext;

        public ExtensionVimComponentImpl(ExtensionImpl extension, string extensionPoint, DynamicPropertySet customizations) {
            _extension = extension;
            // Back link so the extension can reach the component that wraps it.
            _extension.Component = this;
            _extensionPoint = extensionPoint;
            _customizations = customizations;
        }

        /// <summary>
        /// Clears this component's handlers and then the extension's. The extension reference
        /// itself is kept.
        /// </summary>
        internal void Cleanup() {
            DisplayStatusChanged = null;

            if (_extension != null) {
                _extension.Cleanup();
            }
        }

        #region ExtensionVimComponent Members

        public string ExtensionPoint {
            get {
                return _extensionPoint;
            }
            set {
                _extensionPoint = value;
            }
        }

        public ExtensionImpl Extension {
            get {
                return _extension;
            }
        }

        public object AssociatedExtension {
            get {
                return _extension;
            }
        }

        public DynamicPropertySet Customizations {
            get {
                return _customizations;
            }
        }
        #endregion

        public bool ActivateBeforeAdd {
            set {
                _activateBeforeAdd = value;
            }
        }

        public bool ForceEvaluateExtensionDisplay {
            get {
                return _forceEvaluateExtensionDisplay;
            }
            set {
                _forceEvaluateExtensionDisplay = value;
            }
        }

        /// <summary>
        /// Combines every constraint's cached Evaluate with AND. No constraints gives true, and one
        /// false among three gives false. Having the EventHandler shape lets it be attached as a
        /// handler. DisplayStatusChanged is raised with null args only when the result changes or
        /// evaluation is forced.
        /// </summary>
        public void EvaluateExtensionDisplay(object sender, EventArgs e) {
            bool showExtension = true;
            foreach (EvteTo.VIClient.Plugins2.DisplayConstraint constraint in _extension.DisplayConstraints) {
                showExtension &= constraint.Evaluate;
            }
            if (_forceEvaluateExtensionDisplay || _extension.ShowExtension != showExtension) {
                _extension.ShowExtension = showExtension;
                if (DisplayStatusChanged != null) {
                    DisplayStatusChanged(this, null);
                }
            }
        }

        public bool UnloadExtension {
            get {
                return _unloadExtension;
            }
            set {
                _unloadExtension = value;
            }
        }

        public VimViewData View {
            get {
                return _viewData;
            }
            set {
                _viewData = value;
            }
        }

        public void Activate() {
            if (_extension != null) {
                _extension.Activate();
            }
        }
        /// <summary>
        /// Builds a context from any object: a VimContext is unwrapped, null gives an empty
        /// context, and anything else is converted directly. Unlike the VimContext setter, this
        /// neither stores a VimContext, checks UnloadExtension nor re-evaluates the display.
        /// </summary>
        public void SetExtensionContext(object obj) {
            if (_extension != null) {
                ExtensionContextImpl extContext;
                if (obj != null) {
                    if (obj is VimContext) {
                        extContext = new ExtensionContextImpl(obj as VimContext);
                    } else {
                        extContext = new ExtensionContextImpl(obj);
                    }
                } else {
                    extContext = new ExtensionContextImpl();
                }
                _extension.Context = extContext;
            }
        }

        /// <summary>
        /// Activates the extension before it is added to a parent, unless ActivateBeforeAdd was set
        /// false.
        /// </summary>
        public void BeforeAdded(ManagedVimComponent parent) {
                if (_activateBeforeAdd) {
                    _extension.Activate();
                }
        }

        /// <summary>
        /// Does nothing, since this component takes no children.
        /// </summary>
        public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations) {
        }

        #region ManagedVimComponent Members

        /// <summary>
        /// Reads through to the extension's content. Assignments are ignored, so only the extension
        /// sets it.
        /// </summary>
        public object Content {
            get {
                return _extension.Content;
            }
            set {
                // discard the set method
            }
        }

        public DynamicPropertySpec ExpectedChildCustomizations {
            get {
                return null;
            }
        }

        public VimComponent Owner {
            get {
                return null;
            }
            set {
            }
        }

        public bool RemoveComponent(ManagedVimComponent child) {
                return false;
        }

        #region VimComponent Members

        public VimContext VimContext {
            get {
                return _vimContext;
            }
            // Null values, and any context that arrives while UnloadExtension is true, are
            // ignored. Otherwise the context is stored and converted for the extension. The
            // display is re-evaluated only after the extension's context events have run.
            set{
                if (value != null &&
                    !UnloadExtension){

                    _vimContext = value;
                    ExtensionContextImpl extContext = new ExtensionContextImpl(_vimContext);
                    _extension.Context = extContext;
                    EvaluateExtensionDisplay(this, null);
                }
            }
        }

        #endregion

        public bool AdmitsSubComponents {
            get {
                return false;
            }
        }
        #endregion

        public string Id {
            get {
                return _extension.Id;
            }
        }

        public List<VimComponent> SubComponents {
            get {
                return null;
            }
        }

        /// <summary>
        /// A new spec is built on each read, declaring ManagedObject and ManagedObjectArray as the
        /// property ids this component accepts as context.
        /// </summary>
        public DynamicPropertySpec VimContextSpec {
            get {
                DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
                spec.AddPropertyId(typeof(QuabeVia.ManagedObject));
                spec.AddPropertyId(typeof(QuabeVia.ManagedObjectArray));
                return spec;
            }
        }
    }
}
