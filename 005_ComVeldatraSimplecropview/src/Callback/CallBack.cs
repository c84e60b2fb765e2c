/*
 * Stores optional success and error actions and runs the matching one when the crop view reports a
 * result.
 */
using System;
using Com.Veldatra.Simplecropview.Callback;

namespace Com.Veldatra.Simplecropview.Callback
{
    public class CallBack : Java.Lang.Object, ICallBack, ILoadCallback, ICallback
    {
        Action _onError;
        Action _onSuccess;

        /// <summary>
        /// Returns this so setup chains, as in new CallBack().OnErrorDo(a).OnSuccessDo(b); a second
        /// call replaces the earlier action.
        /// </summary>
        public ICallBack OnErrorDo(Action error)
        {
            _onError = error;
            return this;
        }

        public ICallBack OnSuccessDo(Action success)
        {
            _onSuccess = success;
            return this;
        }

        /// <summary>
        /// Does nothing when no error action has been set.
        /// </summary>
        public void OnError()
        {
            if (_onError == null)
                return;

            _onError();
        }

        public void OnSuccess()
        {
            if (_onSuccess == null)
                return;

            _onSuccess();
        }
    }
}
