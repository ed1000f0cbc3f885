/*
 * Manages one TCP connection to a server: connectToServer resolves the host, starts an async
 * connect guarded by a 3-second timer, and on success starts a receive loop and asks SocketManager
 * to bind the user before the channel counts as connected. Incoming data is framed as a 4-byte
 * big-endian length followed by that many payload bytes, and each payload is handed to
 * SocketManager.explainSocketHandler. A repeating 60-second timer sends heartbeats, and a
 * heartbeat reply can relaunch the app. Framing errors and server closes lead to resetSocket,
 * which disconnects, reconnects to the saved domain and port, and shows a retry dialog if that
 * fails. Callbacks run on socket and timer threads, and the failure callbacks are queued to the
 * main thread through Loom.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Runtime.InteropServices;

[Serializable]
public class SocketChannel
{
    /// <summary>
    /// connecting is set by connectToServer, connected only after bindUser replies, and
    /// disconnecting holds only while disconnectFromServer runs.
    /// </summary>
    public enum SocketStatus
    {
        disconnected,
        connecting,
        connected,
        disconnecting
    }

    /// <summary>
    /// waiting means the receive loop is filling the 4-byte header; reading means it is filling the
    /// payload.
    /// </summary>
    private enum ReadStatus
    {
        waiting,
        reading
    }

    
    private const int _kHeadLength = 4;
    /// <summary>
    /// One buffer is reused for every frame: the header goes in the first four bytes and the
    /// payload after it. startRecvLength clears it before each frame.
    /// </summary>
    private byte[] _recieveBuffer = new byte[1048560];
    private Socket _clientSocket;
    /// <summary>
    /// Bytes still missing from the current header or payload.
    /// </summary>
    private ulong _leftLen;
    /// <summary>
    /// Payload length decoded from the current header.
    /// </summary>
    private ulong _dataLen;

    /// <summary>
    /// One-shot timer started before an async connect and stopped on failure or after binding; if
    /// it fires while still connecting, socketDidTimeout aborts the attempt.
    /// </summary>
    private Timer connectTimer;


    private Timer heartbeatTimer;

    public SocketStatus socketStatus = SocketStatus.disconnected;
    private ReadStatus _readStatus = ReadStatus.waiting;

    private Action _connectSuccessCallback;
    private Action _connectFailedCallback;

    public string domain;
    public int port;
    public SocketManager.kChannel channelId;

    /// <summary>
    /// Blocks re-entry into resetSocket; cleared when the reconnect succeeds, when retry is tapped,
    /// or on logout.
    /// </summary>
    public bool resetting = false;

    [DllImport ("__Internal",EntryPoint="IOSGetAddressInfo")]
    private static extern string IOSGetAddressInfo (string host);

    /// <summary>
    /// Only the timers are created here; the socket is created on the first connect.
    /// </summary>
    public SocketChannel(SocketManager.kChannel channelId){
        this.channelId = channelId;
        initTimer();
    }

    /// <summary>
    /// The null checks keep repeated calls from adding a second Elapsed handler.
    /// </summary>
    private void initTimer(){
        if(connectTimer == null){

            connectTimer = new Timer(3000);
            connectTimer.AutoReset = false;
            connectTimer.Elapsed += new ElapsedEventHandler(socketDidTimeout);
    
        }
        if(heartbeatTimer == null){

            heartbeatTimer = new Timer(60000);
            heartbeatTimer.AutoReset = true;
            heartbeatTimer.Elapsed += new ElapsedEventHandler(heartbeatTask);
        }
    }

    /// <summary>
    /// An empty host or a DNS failure reports failure on the main thread and returns before any
    /// state changes.
    /// </summary>
    public void connectToServer(string urlStr, int port, Action success, Action failure){
        if(string.IsNullOrEmpty(urlStr)){
            if(failure != null){
                Loom.QueueOnMainThread(()=>{
                    failure();
                });
            }
            return;
        }
        IPAddress[] addrs = null;

        try {
            addrs = Dns.GetHostAddresses(urlStr);

        } catch (SystemException err) {
            Debug.Log("SocketChannel=> get host address failed, err:" + err.Message);
            if(failure != null){
                Loom.QueueOnMainThread(()=>{
                    failure();
                });
            }
            return;
        }
        // The first address is the default, but the first IPv6 address wins and sets the family;
        // for [IPv4, IPv6] the IPv6 one is used.
        IPAddress hostAddress = addrs[0];
        AddressFamily fam = AddressFamily.InterNetwork;
        foreach(IPAddress addr in addrs){
            if(addr.AddressFamily == AddressFamily.InterNetworkV6){
                fam = AddressFamily.InterNetworkV6;
                hostAddress = addr;
                break;
            }
        }


        // A new socket, with the resolved family, is made only when none exists;
        // disconnectFromServer sets it to null, so each reconnect after a disconnect gets a fresh
        // one.
        if (_clientSocket == null) {
            _clientSocket = new Socket(fam, SocketType.Stream, ProtocolType.Tcp);
            Debug.LogFormat("SocketChannel=> Connect {0}, host address:{1}, domain:{2}", fam, hostAddress, urlStr);
        }


        // Saved so resetSocket can reconnect to the same endpoint.
        domain = urlStr;
        this.port = port;
        _connectSuccessCallback = success;
        _connectFailedCallback = failure;
        {
            SocketAsyncEventArgs connectArgs = new SocketAsyncEventArgs();
            connectArgs.RemoteEndPoint = new IPEndPoint(hostAddress, port);
            connectArgs.Completed += new EventHandler<SocketAsyncEventArgs>(didConnect);
            socketStatus = SocketStatus.connecting;
            // An already-connected socket skips the timer and goes straight to didConnect, which
            // still binds because the status is connecting.
            if (_clientSocket.Connected) {
                Debug.Log("socket already connected");
                didConnect(null, connectArgs);
            }else{
                connectTimer.Start();
                // ConnectAsync returns false when it finished synchronously; Completed then does
                // not fire, so didConnect is called here.
                if (_clientSocket.ConnectAsync(connectArgs)) {
                    Debug.Log("async connecting...");
                }else{
                    Debug.Log("socket connected sync");
                    didConnect(null, connectArgs);
                }
            }
        }
    }


    /// <summary>
    /// Ignored unless still connecting, e.g. after socketDidTimeout has already closed the attempt.
    /// </summary>
    private void didConnect(object sender, SocketAsyncEventArgs e){
        if(socketStatus != SocketStatus.connecting){
            return;
        }
        if(e.SocketError != SocketError.Success){
            connectTimer.Stop();
            socketStatus = SocketStatus.disconnected;
            Debug.LogFormat("SocketChannel_{0}=> connect failed, error = {1}" ,channelId, e.SocketError);
            if(_connectFailedCallback != null){
                Loom.QueueOnMainThread(()=>{
                    _connectFailedCallback();
                });
                
            }
            return;
        }
        // The receive loop starts before binding so that the bind reply can be read.
        startRecvLength();
        // The channel becomes connected only inside the bind callback, which also stops the
        // connect timer, so binding must finish within the 3 seconds.
        SocketManager.sharedManager().bindUser(this, (bindInfo)=>{
            connectTimer.Stop();
            socketStatus = SocketStatus.connected;
            Debug.LogFormat("SocketChannel_{2}=>连接成功, {0}:{1}", domain, port, channelId);
            var requests = SocketManager.sharedManager().requests;
            // For this channel's pending requests, the retry count is reset and those marked
            // waitResend are sent again.
            lock (requests) {
                foreach(var request in requests){
                    if(request.channel.channelId == this.channelId){
                        request.retryCnt = 0;
                        if(request.waitResend){
                            Debug.LogFormat("SocketChannel=> resend msg {0}, requestId = {1}", request.msgType, request.requestId);
                            request.waitResend = false;
                            request.send();
                        }
                    }
                }
            }
            heartbeatTimer.Start();
            if(_connectSuccessCallback != null){
                _connectSuccessCallback();
            }

        });
    }


    /// <summary>
    /// Resets the frame state and asks for exactly the 4 header bytes.
    /// </summary>
    private void startRecvLength(){
        Array.Clear(_recieveBuffer, 0, _recieveBuffer.Length);
        _dataLen = 0;
        _leftLen = _kHeadLength;
        _readStatus = ReadStatus.waiting;
        _clientSocket.BeginReceive(_recieveBuffer,0, _kHeadLength, 0, new AsyncCallback(ReceiveCallback),null);
    }

    private void ReceiveCallback(IAsyncResult AR){
        int read = 0;
        try {
            read = _clientSocket.EndReceive(AR);
        } catch (Exception e) {
            // The socket was closed (logout, reset) while this receive was pending.
            Debug.Log("SocketChannel=> receive ended: " + e.Message);
            return;
        }
        if(read <= 0){
            // The server closed the connection; on logout or reset the status is no longer connected.
            if(socketStatus == SocketStatus.connected){
                resetSocket();
            }
            return;
        }
        if(_readStatus == ReadStatus.waiting){
            // The header may come in pieces: the rest of it is read at the next free offset.
            if((ulong)read < _leftLen){
                _leftLen = _leftLen - (ulong)read;
                // Example: a first read of 1 byte leaves _leftLen 3, so the next receive writes 3
                // bytes at offset 1.
                _clientSocket.BeginReceive(_recieveBuffer, _kHeadLength - (int)_leftLen, (int)_leftLen, 0, new AsyncCallback(ReceiveCallback), null);
                return;
            }
            // Big-endian decode: header bytes 00 00 01 00 give 256.
            _dataLen = (ulong)(_recieveBuffer[0] << 24) + (ulong)(_recieveBuffer[1] << 16) + (ulong)(_recieveBuffer[2] << 8) + (ulong)(_recieveBuffer[3]);
            // A zero or too-large length is taken as a broken stream and the connection is
            // rebuilt.
            if(_dataLen <= 0 || _dataLen > (ulong)_recieveBuffer.Length){
                Debug.LogFormat("SocketChannel_{0}=> recv dataLen error, dataLen = {1}", channelId, _dataLen);
                resetSocket();
                return;
            }
            _leftLen =  _dataLen;
            _readStatus = ReadStatus.reading;
            _clientSocket.BeginReceive(_recieveBuffer, _kHeadLength, (int)_dataLen, 0, new AsyncCallback(ReceiveCallback), null);
        }else if(_readStatus == ReadStatus.reading){

            if((ulong)read < _leftLen){
                _leftLen = _leftLen - (ulong)read;
                // Example: _dataLen 100 and a read of 40 leave _leftLen 60, so the next write
                // starts at 4 + 100 - 60 = 44.
                ulong readOffset = _kHeadLength + _dataLen - _leftLen;
                _clientSocket.BeginReceive(_recieveBuffer, (int)readOffset, (int)_leftLen, 0, new AsyncCallback(ReceiveCallback), null);
            }else {
                // The payload is copied out because the buffer is cleared and refilled for the
                // next frame; the handler runs on this socket thread before the next receive
                // starts.
                byte[] realBytes = new byte[_dataLen];
                Buffer.BlockCopy(_recieveBuffer, _kHeadLength, realBytes, 0, (int)_dataLen);
                
                SocketManager.sharedManager().explainSocketHandler(this, realBytes);
                
                startRecvLength();
            }

        }

    }

    /// <summary>
    /// Runs on a timer thread and acts only while connecting: it closes the socket and queues the
    /// failure callback.
    /// </summary>
    private void socketDidTimeout(object obj, ElapsedEventArgs e){
        switch (socketStatus)
        {
            case SocketStatus.connecting:
                Debug.LogFormat("SocketChannel_{0}=> 连接超时", channelId);
                    disconnectFromServer(()=>{
                        if(_connectFailedCallback != null){
                            Loom.QueueOnMainThread(()=>{
                                _connectFailedCallback();
                            });
                        }
                    });
                break;
            case SocketStatus.connected:

                break;
            default:
                Debug.LogFormat("SocketChannel_{0}=> 未知原因超时", channelId);
                break;
        }
    }

    /// <summary>
    /// The server's version string is compared with Application.version using CompareTo; a greater
    /// value or a true logoutFlg relaunches the app. Heartbeat failures are ignored.
    /// </summary>
    private void heartbeatTask(object obj, ElapsedEventArgs e){
        Debug.Log("heartbeat task");
        SocketManager.sharedManager().sendHeartbeat((successInfo)=>{
            string version = successInfo.valueForKey<string>("version", string.Empty);
            string current = Application.version;

            bool logoutFlg = successInfo.valueForKey("logoutFlg", false);

            if(version.CompareTo(current) > 0 || logoutFlg){
                LoginManager.current.relaunch();
            }
        }, (failureInfo)=>{

        });
    }
    /// <summary>
    /// Closing the socket ends any pending receive, whose callback catches the exception and
    /// returns. The completion runs synchronously on the calling thread. The heartbeat timer stops
    /// here but the connect timer does not.
    /// </summary>
    public void disconnectFromServer(Action completion){
        switch (socketStatus)
        {
            case SocketStatus.disconnected:
                break;
                case SocketStatus.connecting:
                break;
                case SocketStatus.connected:
                break;
            case SocketStatus.disconnecting:
                break;
        }
        socketStatus = SocketStatus.disconnecting;

        if (_clientSocket != null){
            // A socket still connecting has no connection to end; Close alone stops it.
            if (_clientSocket.Connected){
                _clientSocket.Disconnect(false);
            }
            if (!_clientSocket.Connected){
                Debug.LogFormat("SocketChannel_{0}=> 连接已断开", channelId);
            }
            _clientSocket.Close();
            _clientSocket = null;

        }
        socketStatus = SocketStatus.disconnected;
        heartbeatTimer.Stop();
        if(completion != null){
            completion();
        }
    }

    /// <summary>
    /// resetting stays true while the retry dialog is shown, so other resets are ignored until the
    /// user taps retry.
    /// </summary>
    public void resetSocket()
    {
        if(resetting){
            Debug.Log("socket is already setting");
            return;
        }
        resetting = true;
        disconnectFromServer(()=>{
            connectToServer(domain, port, ()=>{
                resetting = false;
            }, ()=>{
                string title = Localization.Get("error");
                string content = Localization.Get("socketConnectFailed");
                string retry = Localization.Get("retry");

                var osd = OSD.ShowOsd(title, content, retry, null);
                // Depth 11000 places the dialog panel above other UI panels with lower depth.
                osd.GetComponent<UIPanel>().depth = 11000;
                osd.btn1Block = (go)=>{
                    GameObject.Destroy(osd.gameObject);
                    resetting = false;
                    resetSocket();
                };
            });
        });
    }

    /// <summary>
    /// Reads the socket's own Connected flag rather than socketStatus, so it can be true before
    /// binding finishes.
    /// </summary>
    public bool isConnected(){
        return _clientSocket != null && _clientSocket.Connected;
    }

    /// <summary>
    /// After this the status is disconnected, so a zero-byte read in ReceiveCallback no longer
    /// triggers a reset.
    /// </summary>
    public void onLogout(){
        disconnectFromServer(null);
        domain = null;
        port = 0;
        resetting = false;
    }

    /// <summary>
    /// Returns without sending when there is no socket; socketStatus is not checked, and the send
    /// result is not used.
    /// </summary>
    public void sendStream(System.IO.MemoryStream stream){
        if(_clientSocket == null){
            return;
        }
        
        byte[] streamBytes = stream.ToArray();

        SocketAsyncEventArgs sendArgs = new SocketAsyncEventArgs();
        sendArgs.SetBuffer(streamBytes, 0, streamBytes.Length);
        sendArgs.Completed += delegate(object sender, SocketAsyncEventArgs e){
        };
        _clientSocket.SendAsync(sendArgs);
    }


    /// <summary>
    /// Parses '!'-separated entries such as "ipv4|a!ipv6|b!" into {ip4: a, ip6: b}. A later entry
    /// of the same family overwrites an earlier one, entries without either prefix are skipped, and
    /// a result starting with "ERROR" returns null.
    /// </summary>
    static public Dictionary<string, string> domainToIp(string host){
        Dictionary<string, string> ipMaps = new Dictionary<string, string>();

        string addrInfo = IOSGetAddressInfo(host);
        Debug.Log("IOSGetAddressInfo: " + addrInfo);

        if(addrInfo.StartsWith("ERROR")){
            return null;
        }
        string[] ls = addrInfo.Split(new char[]{'!'});
        List<IPAddress> addrs = new List<IPAddress>();
        foreach(string addrStr in ls){
            if(string.IsNullOrEmpty(addrStr.Trim())){
                continue;
            }
            if(addrStr.StartsWith("ipv6|")){
                string ipStr = addrStr.Substring(5);
                ipMaps["ip6"] = ipStr;

            }else if(addrStr.StartsWith("ipv4|")){
                string ipStr = addrStr.Substring(5);
                ipMaps["ip4"] = ipStr;
            }
        }

        return ipMaps;
    }
}
