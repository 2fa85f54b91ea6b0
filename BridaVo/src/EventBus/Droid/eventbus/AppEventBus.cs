/*
 * Wraps a Redbus event bus and offers a shared wrapper, created on first read of Instance, whose
 * bus callers get through GetEventBus.
 */
namespace EventBus.Droid.eventbus
{
    public class AppEventBus
    {
        static AppEventBus instance;
        Redbus.Interfaces.IEventBus eventBus;
        /// <summary>
        /// Each directly constructed wrapper gets its own separate bus, not the shared one.
        /// </summary>
        public AppEventBus()
        {
            eventBus = new Redbus.EventBus();
        }

        public static AppEventBus Instance 
        { 
            get
            {
                if (instance == null)
                {
                    instance = new AppEventBus();
                }

                return instance;
            }
 
        }

        public Redbus.Interfaces.IEventBus GetEventBus()
        {
            return eventBus;
        }
    }
}
