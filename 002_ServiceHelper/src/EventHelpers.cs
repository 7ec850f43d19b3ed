/*
 * Holds one process-wide static callback that returns photo bytes for a file name. Subscribers
 * attach through SendPhotoCallBackEvent, whose accessors update the shared delegate field without
 * locks. onSendPhotoCallBack invokes whatever is attached, and GetSendPhotoCallBackEventIsNull
 * lets callers check first whether anything is attached.
 */
using System;
using System.Collections.Generic;
using System.Threading;

public class EventHelpers
{
    private static SendPhotoCallBackEventHandler sendPhotoCallBackEvent;
    /// <summary>
    /// 发送照片的事件
    /// </summary>
    public static event SendPhotoCallBackEventHandler SendPhotoCallBackEvent
    {
        add
        {
            SendPhotoCallBackEventHandler handler2;
            SendPhotoCallBackEventHandler sendPhotoCallBackEvent = EventHelpers.sendPhotoCallBackEvent;
            // Compare-and-swap loop: it combines onto the value last read and stores the result
            // only if the field still holds that value. If another thread changed the field
            // meanwhile, CompareExchange returns the newer value and the loop retries with it.
            do
            {
                handler2 = sendPhotoCallBackEvent;
                SendPhotoCallBackEventHandler handler3 = (SendPhotoCallBackEventHandler)Delegate.Combine(handler2, value);
                sendPhotoCallBackEvent = Interlocked.CompareExchange<SendPhotoCallBackEventHandler>(ref EventHelpers.sendPhotoCallBackEvent, handler3, handler2);
            }
            while (sendPhotoCallBackEvent != handler2);
        }
        remove
        {
            SendPhotoCallBackEventHandler handler2;
            SendPhotoCallBackEventHandler sendPhotoCallBackEvent = EventHelpers.sendPhotoCallBackEvent;
            // This is the same retry loop as add, using Delegate.Remove instead of Combine.
            do
            {
                handler2 = sendPhotoCallBackEvent;
                SendPhotoCallBackEventHandler handler3 = (SendPhotoCallBackEventHandler)Delegate.Remove(handler2, value);
                sendPhotoCallBackEvent = Interlocked.CompareExchange<SendPhotoCallBackEventHandler>(ref EventHelpers.sendPhotoCallBackEvent, handler3, handler2);
            }
            while (sendPhotoCallBackEvent != handler2);
        }
    }

    public static byte[] onSendPhotoCallBack(string fileName)
    {
        // Read once, so a handler removed on another thread is not invoked as null.
        SendPhotoCallBackEventHandler handler = EventHelpers.sendPhotoCallBackEvent;
        // With several subscribers, only the array returned by the last one comes back. With none,
        // the result is null.
        if (handler != null)
            return handler(fileName);
        return null;
    }

    public static bool GetSendPhotoCallBackEventIsNull
    {
        get { return (sendPhotoCallBackEvent == null); }
    }
}
