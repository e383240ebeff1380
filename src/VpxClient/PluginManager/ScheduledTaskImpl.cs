/*
 * Models plugin scheduled tasks as a node that holds two lists. One holds tasks added by name. The
 * other holds registered entries that each carry only a task type id under the fixed name
 * "RegisteredTask". Both lists are ScheduledTaskListImpl, whose plain Add throws, so entries go in
 * through AddScheduledTask. Selecting a new task raises ScheduledTaskSelected with the task
 * string, while invoking a task goes through the base class activation notification.
 */
using System.Collections.Generic;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
    using System.Collections;
    using System.Windows.Forms;
    using ScheduledTask = EvteTo.VIClient.Plugins.ScheduledTask;

    #region Scheduled TaskImpl

    class ScheduledTaskImpl : ExtensionInternalImpl, ScheduledTask
    {

        #region Constructors
        public ScheduledTaskImpl(string name )
        {
            mName = name;
            mScheduledTaskList = new ScheduledTaskListImpl();
            mRegisteredTaskList = new ScheduledTaskListImpl();
        }

        #endregion

        #region Fields

        string mName;
        /// <summary>
        /// Filled by Add; each entry is a fresh ScheduledTaskImpl with its own two empty lists.
        /// </summary>
        ScheduledTaskListImpl mScheduledTaskList;
        /// <summary>
        /// Filled by RegisterTaskIDs.
        /// </summary>
        ScheduledTaskListImpl mRegisteredTaskList;
        string mTaskTypeId;

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public string TaskTypeId
        {
            get
            {
                return mTaskTypeId;
            }
            set
            {
                mTaskTypeId = value;
            }
        }
        #endregion

        public ScheduledTaskListImpl ScheduledTaskList
        {
            get
            {
                return mScheduledTaskList;
            }
        }

        public ScheduledTaskListImpl RegisteredTaskList
        {
            get
            {
                return mRegisteredTaskList;
            }
        }

        #region Methods
        public ScheduledTask Add(string name)
        {
            // The child is created with a name only, so its TaskTypeId stays null.
            ScheduledTaskImpl scheduledTaskImpl = new ScheduledTaskImpl(name);
            this.mScheduledTaskList.AddScheduledTask( scheduledTaskImpl );
            return scheduledTaskImpl;
        }

        public ScheduledTask RegisterTaskIDs(string taskTypeId)
        {
        // Create a registeredTask List if it is null 
        if (mRegisteredTaskList == null)
        {
          mRegisteredTaskList = new ScheduledTaskListImpl();

        }
        // Registering the same id twice adds two separate entries, because nothing checks for
        // duplicates.
        ScheduledTaskImpl scheduledTaskImpl = new ScheduledTaskImpl("RegisteredTask");
        scheduledTaskImpl.TaskTypeId = taskTypeId;
        this.mRegisteredTaskList.AddScheduledTask(scheduledTaskImpl); //Adding to MainTask List
        return scheduledTaskImpl;
        }

        public void NewTask(string task)
        {
            if (null != ScheduledTaskSelected)
            {
                // Nothing happens when no handler is attached.
                ScheduledTaskSelected(task);
            }
        }

        public void InvokeTask()
        {
          NotifyActivation();
        }
        #endregion

        #region Events
        public event PluginEvent ScheduledTaskSelected;
        #endregion
    }

    #endregion

    #region ScheduledTaskList

    class ScheduledTaskListImpl : List<ScheduledTask>, IList<ScheduledTask>
    {

        /// <summary>
        /// Hides List.Add and, because IList&lt;ScheduledTask&gt; is re-listed on the class, also
        /// catches calls made through that interface, so AddScheduledTask is the permitted way to
        /// append.
        /// </summary>
        public new void Add(ScheduledTask val)
        {
            throw new System.Exception("This operation is not permitted");
        }

        public void AddScheduledTask(ScheduledTask val)
        {
            base.Add(val);
        }
    }

    #endregion
}
