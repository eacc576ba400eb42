
namespace DaltaNix.ExternalControl
{
    public class SystemStateManager
    {
        /// <summary>
        /// SystemStateManager is a singleton for setting the management of the external control system states.
        /// 
        /// It sets bits based on multiple property setters and is used for setting bits in external control state machine.
        /// </summary>
        protected SystemStateManager()
        {
            // The instance starts idle, so IsBusy is false until the first SetActivity call.
            this.currentActivity = (uint)SystemActivities.Idle;
        }

        private static SystemStateManager instance;
        private uint currentActivity;

        /// <summary>
        /// Returns the singleton of SystemStateManager
        /// </summary>
        /// <returns></returns>
        public static SystemStateManager GetInstance()
        {
            // Lazy creation without a lock: two threads arriving first at the same time could each
            // build an instance.
            if (instance == null)
            {
                instance = new SystemStateManager();
            }

            return instance;
        }

        /// <summary>
        /// Returns true if the system is busy, false otherwise.
        /// Performs a mask on the idle bit.
        /// </summary>
        /// <returns></returns>
        public bool IsBusy()
        {
            // Busy is defined only by the Idle bit being clear. Activity bits set alongside Idle,
            // for example through SetActivity(Idle), do not make this return true.
            return ((currentActivity & ((uint)SystemActivities.Idle)) == 0);
        }


        /// <summary>
        /// Sets an activity to the current activity bit.
        /// Clears the idle bit when non-idle state bits are set.
        /// </summary>
        /// <param name="activityMask"></param>
        public void SetActivity(SystemActivities activityMask)
        {
            //if an activity is set then we are effectively busy
            if (activityMask != SystemActivities.Idle)
            {
                //we're setting activitiy while not idle, clear idle bit.
                currentActivity &= ~((uint)SystemActivities.Idle);
            }
            // Bits accumulate. For example, with Idle as bit 0, setting activities 2 and then 4
            // gives 6 with Idle cleared.
            currentActivity |= ((uint)activityMask);
        }

        /// <summary>
        /// Clears an activity from the current activity bit.
        /// Sets the idle bit when all non-idle bits are cleared.
        /// </summary>
        /// <param name="activityMask"></param>
        public void ClearActivity(SystemActivities activityMask)
        {
            currentActivity &= ~((uint)activityMask);
            // Idle comes back only once no other bit remains. Clearing 2 from 6 leaves 4, still
            // busy; clearing 4 then gives 0, which turns into the Idle bit.
            if (currentActivity == 0)
            {
                currentActivity |= ((uint)SystemActivities.Idle);
            }
        }
    }
}
