/*
 * Shows or hides an extension depending on whether the current user holds every listed privilege
 * on the extension's context entity. Setting Extension subscribes to that extension's internal
 * context-change event. Each change re-runs the privilege check and raises DisplayStatusChanged
 * only when the outcome flips, while Evaluate returns the last outcome without checking again.
 * CleanUp detaches from the extension and drops the listeners and the privilege list, so it
 * belongs after all other use.
 */
using System;
using System.Collections.Generic;
using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins
{
    class PrivilegeDisplayConstraintImpl : PrivilegeDisplayConstraint
    {
        ExtensionImpl _extension;
        List<string> _privilegeId;
        /// <summary>
        /// Starts true, so the extension is shown until a context change finds a missing privilege;
        /// Evaluate reports this cached value.
        /// </summary>
        bool _showExtension = true;

        public PrivilegeDisplayConstraintImpl()
            :base()
        {
            _privilegeId = new List<string>();
        }
        public Extension Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value as ExtensionImpl;
                // Every later context change of the extension re-runs the privilege check; CleanUp
                // removes this handler again.
                _extension.InternalContextChanged += new ExtensionEvent(Extension_ContextChanged);
            }
        }

        void Extension_ContextChanged(Extension sender)
        {
            EvaluateInternal();
        }

        private void EvaluateInternal()
        {
            // A missing context, or one that is not a managed entity, skips all checks and leaves
            // show true, so the extension stays visible.
            Vmomi.ManagedEntity entity = ExtensionManager.GetExtensionContext(_extension) as Vmomi.ManagedEntity;
            bool show = true;

            if (entity != null)
            {
                // Every privilege must pass: with three ids where the second is missing, show
                // becomes false and the third is never checked; an empty list leaves show true.
                foreach (string privilege in _privilegeId)
                {
                    try
                    {
                        VmomiSupport.PrivilegeId pid = new VmomiSupport.PrivilegeId(privilege);

                        if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, pid))
                        {
                            show = false;
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // An id that cannot be turned into a privilege, or a check that throws,
                        // counts as not granted and hides the extension.
                        QuabeVia.Utils.Log.Trace(e);
                        show = false;
                        break;
                    }
                }
            }

            // Listeners hear only about a transition, e.g. true to false; a context change that
            // yields the same result raises nothing.
            if (_showExtension != show)
            {
                _showExtension = show;

                if (DisplayStatusChanged != null)
                {
                    try
                    {
                        // Raised with null event args; an exception from a listener is logged so
                        // the new state still stands.
                        DisplayStatusChanged(this, null);
                    }
                    catch (Exception e)
                    {
                        QuabeVia.Utils.Log.Trace(e);
                    }
                }
            }
        }

        #region DisplayConstraint Members

        public List<string> PrivilegeId
        {
            get
            {
                return _privilegeId;
            }
            set
            {
                _privilegeId = value;
            }
        }

        public event EventHandler DisplayStatusChanged;
        
        public bool Evaluate
        {
            get
            {
                return _showExtension;
            }
        }
        #endregion
        /// <summary>
        /// Cleanup function to remove dependencies
        /// </summary>
        public void CleanUp()
        {
            if (_extension != null)
            {
                _extension.InternalContextChanged -= new ExtensionEvent(Extension_ContextChanged);

                // null out dependencies
                _extension = null;
            }

            // Assigning null drops every subscriber at once; after this PrivilegeId returns null.
            DisplayStatusChanged = null;
            _privilegeId = null;
        }
    }
}
