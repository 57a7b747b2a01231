using System;
using System.Collections.Generic;

namespace Calrito.Sda
{
    /// <summary>
    /// Base of the *_Callback_Handler classes. Native code calls a handler from its own thread, so
    /// a handler is kept in CFunctions._RunningAsyncCalls from SetCallId until the call that has
    /// finished set. The finished call may also arrive before SetCallId; the handler is then not
    /// registered at all. A start that gave no call id (0) is not registered either.
    /// </summary>
    internal abstract class CallBackHandler
    {
        protected SmartApi _CallingInstance;
        protected Delegate _OuterCallback;
        private ulong _CallId;
        private bool _Registered;
        private bool _Finished;

        protected CallBackHandler(Delegate outerCallback)
        {
            _OuterCallback = outerCallback;
        }

        internal void SetCallId(ulong callId, SmartApi instance)
        {
            lock (CFunctions._RunningAsyncCalls)
            {
                _CallId = callId;
                if (_Finished || callId == 0)
                    return;
                Dictionary<ulong, CallBackHandler> calls;
                if (!CFunctions._RunningAsyncCalls.TryGetValue(instance, out calls))
                {
                    calls = new Dictionary<ulong, CallBackHandler>();
                    CFunctions._RunningAsyncCalls[instance] = calls;
                }
                calls[callId] = this;
                _Registered = true;
            }
        }

        protected void OnFinished()
        {
            lock (CFunctions._RunningAsyncCalls)
            {
                _Finished = true;
                Dictionary<ulong, CallBackHandler> calls;
                if (_Registered && CFunctions._RunningAsyncCalls.TryGetValue(_CallingInstance, out calls))
                {
                    calls.Remove(_CallId);
                    if (calls.Count == 0)
                        CFunctions._RunningAsyncCalls.Remove(_CallingInstance);
                }
                _Registered = false;
            }
        }
    }
}
