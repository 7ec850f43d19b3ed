/*
 * Declares callback delegate types: three outside any namespace, marked serializable and not
 * visible to COM, for callbacks, debug messages and fetching bytes by file name, and two in
 * ServiceHelper for async completion and download progress.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[ComVisible(false)]
public delegate void CallBackEventHandler<T>(object sender, CallBackEventArgs e);
[Serializable]
[ComVisible(false)]
public delegate void SendDebugMsgEventHandler(string msg);
[Serializable]
[ComVisible(false)]
public delegate byte[] SendPhotoCallBackEventHandler(string fileName);

namespace ServiceHelper
{
    public delegate void UCAsyncCompletedEventHandler(object sender, UCAsyncCompletedEventArgs e); 
    public delegate void UCDownloadProgressChangedEventHandler(object sender, UCDownloadProgressChangedEventArgs e);
}
