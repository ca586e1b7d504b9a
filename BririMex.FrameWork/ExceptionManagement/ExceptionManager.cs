using System;
using System.Diagnostics;

namespace BririMex.FrameWork.ExceptionManagement
{
    public static class ExceptionManager
    {
        /// <summary>
        /// Publishes the exception to the trace listeners.
        /// </summary>
        public static void Publish(Exception ex)
        {
            // A null ex throws NullReferenceException here.
            Trace.TraceError(ex.ToString());
        }
    }
}
