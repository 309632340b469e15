using System;

namespace GarriTor
{
    // Holds the delegates a decoder hands to native code; none are handed over yet, so Dispose has nothing to free.
    public class DelegateManager : IDisposable
    {
        /// <summary>
        /// Has an empty body, so calling it twice does no harm.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
