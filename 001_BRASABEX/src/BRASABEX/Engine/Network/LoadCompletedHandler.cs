/*
 * Callbacks of a notice download: the text and whether it differs from the last one seen, or an
 * error message.
 */
using System;

namespace BRASABEX.Engine.Network
{
    public class LoadCompletedHandler
    {
        public Action<string, bool> OnLoadCompleted;
        public Action<string> OnLoadFail;
    }
}
