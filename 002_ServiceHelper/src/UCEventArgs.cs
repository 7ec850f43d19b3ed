/*
 * Two event argument types that only pass their values on to the framework's
 * AsyncCompletedEventArgs and ProgressChangedEventArgs, adding no members.
 */
using System;
using System.ComponentModel;

namespace ServiceHelper
{
    public class UCAsyncCompletedEventArgs : AsyncCompletedEventArgs
    {
        public UCAsyncCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class UCDownloadProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public UCDownloadProgressChangedEventArgs(int progressPercentage, object userState) : base(progressPercentage, userState) { }
    }
}
