using System;

namespace FW_Test_Utility
{
    public delegate void ServiceCallbackErrorHandler(object sender, string msg, Exception caught);

    public abstract class ServiceBase
    {
        /// <summary>
        /// Raised when a service's callback, running on the service's own thread, throws.
        /// </summary>
        public static event ServiceCallbackErrorHandler GlobalServiceCallbackError;

        /// <summary>
        /// The event is static: one set of handlers serves every service, and the sender tells
        /// which one failed.
        /// </summary>
        protected void OnGlobalServiceCallbackError(string msg, Exception caught)
        {
            GlobalServiceCallbackError?.Invoke(this, msg, caught);
        }
    }
}
