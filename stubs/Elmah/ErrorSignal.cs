// Stand-in for ELMAH's ErrorSignal (ELMAH is not served): a raised error is written to the trace log.
using System;
using System.Diagnostics;

namespace Elmah
{
    public class ErrorSignal
    {
        public static ErrorSignal FromCurrentContext()
        {
            return new ErrorSignal();
        }

        public void Raise(Exception exception)
        {
            Trace.TraceError(exception.ToString());
        }
    }
}
