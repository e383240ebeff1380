/*
 * Holds the service, component manager and data property set for one context. Service and Manager
 * are plain stored values. Data creates an empty DynamicPropertySetImpl on first read, so it never
 * returns null, and assigning null makes the next read create a fresh set.
 */
namespace EvteTo.Vim.Ui.Framework
{
    using VmomiSupport;

    public class VimContextImpl : VimContext
    {
        private VmomiSupport.Service _service;
        private DynamicPropertySet _propertySet;
        private VimComponentManager _manager;

        #region VimContext Members

        public VmomiSupport.Service Service
        {
            get
            {
                return this._service;
            }
            set
            {
                this._service = value;
            }
        }

        public VimComponentManager Manager
        {
            get
            {
                return _manager;
            }
            set
            {
                _manager = value;
            }
        }

        public DynamicPropertySet Data
        {
            get
            {
                if (this._propertySet == null)
                {
                    this._propertySet = new DynamicPropertySetImpl();
                }
                return this._propertySet;
            }
            set
            {
                this._propertySet = value;
            }
        }

        #endregion
    }
}
