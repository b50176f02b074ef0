/*
 * Holds a ManualResetEvent that a request state shares to signal completion.
 */
using System.Threading;

namespace LANDETRO.Common.AutoUpdate
{
    internal struct CONTEXT
    {
        public ManualResetEvent allDone;
    }
}
