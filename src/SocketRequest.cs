using System;
using System.IO;
using System.Collections;
using System.Timers;
using UnityEngine;
using ProtoBuf;
using ZalteNo;

/// <summary>
/// One pending request: the message, the channel it goes on, its callbacks and the timeout and
/// retry state.
/// </summary>
[System.Serializable]
public class SocketRequest {

    public HmmSocketMessage msg;
    public SocketChannel channel;
    public string requestId;
    public HmmSocketMessage.MessageType msgType;
    public Action<Hashtable> successAction;
    public Action<Hashtable> failureAction;
    private Timer _timer;
    public int retryCnt;
    public bool waitResend;

    public SocketRequest() {
    }

    /////////////////////////////////////////////
    // timeout timer functions

    private void initTimer() {
        if (_timer == null) {
            // Timeout in milliseconds: 5 seconds normally, 15 seconds for uploads and in-app
            // purchases, which can take longer.
            int duration = 5000;
            switch (msgType)
            {
                case HmmSocketMessage.MessageType.UploadPersonalResourceRequest:
                case HmmSocketMessage.MessageType.InAppPurchaseRequest:
                    duration = 15000;
                    break;
            }
            _timer = new Timer(duration);
            // Fires once per start; send() restarts it, so each send attempt gets a full timeout
            // of its own.
            _timer.AutoReset = false;
            _timer.Elapsed += didTimeout;
        }
    }

    /// <summary>
    /// Runs on a System.Timers thread rather than the Unity main thread.
    /// </summary>
    private void didTimeout(object obj, ElapsedEventArgs e) {
        Debug.LogErrorFormat("SocketRequest=> time out, msgType = {0}, requestId = {1}", msgType, this.requestId);
        // The first timeout resends once; the second resets the socket and marks the request for
        // resending after the new session authenticates.
        if (retryCnt < 1)
        {
            // resend
            send();
            // Incremented after send(), so the restarted timer is already running when the count
            // becomes 1.
            retryCnt++;
        }
        else
        {
            // rebuild a new socket and wait for session to auth
            waitResend = true;
            // Cleared so the resend after reconnection gets its own single retry.
            retryCnt = 0;
            channel.resetSocket();
        }
    }

    /////////////////////////////////////////////

    public void send() {
        // memory stream
        using (MemoryStream memStream = new MemoryStream()) {
            // write entry
            Serializer.SerializeWithLengthPrefix<HmmSocketMessage>(memStream, this.msg, PrefixStyle.Fixed32BigEndian);
            // The timer is created lazily, on the first send, because its duration depends on
            // msgType. It starts before the packet goes out, so a reply that arrives at once stops it.
            initTimer();
            _timer.Start();

            // send packet
            this.channel.sendStream(memStream);
        }
    }

    public void stopTimer() {
        if (_timer != null) {
            _timer.Stop();
        }
    }
}
