using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalteNo;

[System.Serializable]
public sealed partial class SocketManager
{
	/// <summary>
	/// The single shared instance; the static constructor below fills its response table once,
	/// before sharedManager can hand it out.
	/// </summary>
	static readonly SocketManager _singleton = new SocketManager();
	public SocketChannel gameChannel;
	public List<SocketRequest> requests = new List<SocketRequest>();
	public string lastErrMessageName;
	public int lastErrCode;
	/// <summary>
	/// Maps each incoming message type to its handler, filled once by initResponseDict from the
	/// static constructor.
	/// </summary>
	Dictionary<HmmSocketMessage.MessageType, ResponseHandler> responseDict = new Dictionary<HmmSocketMessage.MessageType, ResponseHandler>();

	public SocketManager()
	{
		this.gameChannel = new SocketChannel(kChannel.game);
	}

	static SocketManager()
	{
		// Static field initializers run before the static constructor body, so _singleton already
		// exists here.
		_singleton.initResponseDict();
	}

	public static SocketManager sharedManager()
	{
		return _singleton;
	}

	SocketChannel getChannel(SocketManager.kChannel channelId)
	{
		// Starts from gameChannel so an id with no case still gets a channel; with only game
		// handled, every id returns gameChannel.
		SocketChannel result = this.gameChannel;
		switch (channelId)
		{
		case kChannel.game:
			result = this.gameChannel;
			break;
		}

		return result;
	}

	int doCheckSum(byte[] data)
	{
		int checkSum = 0;

		// Adds each byte as an unsigned value from 0 to 255; for example {1, 2, 255} sums to 258.
		for (int i = 0; i < data.Length; i++) {
			checkSum += (int)data[i];
		}

		return checkSum;
	}

	public void onLogout()
	{
		this.gameChannel.onLogout();
		this.clearAllRequests();
	}

	HmmSocketMessage makeMsg<T>(HmmSocketMessage.MessageType msgType, T msg, Action<Hashtable> success, Action<Hashtable> failure)
	{
		using (MemoryStream stream = new MemoryStream()) {
			ProtoBuf.Serializer.Serialize<T>(stream, msg);
			var sendMessage = new HmmSocketMessage();
			sendMessage.messageType = msgType;
			// A new GUID string for each message is the key that a reply's requestId uses to reach
			// the matching entry in requests.
			sendMessage.requestId = Guid.NewGuid().ToString();
			// The protobuf bytes of the typed message travel nested inside the envelope message.
			sendMessage.nestedProtoMsg = stream.ToArray();
			return sendMessage;
		}
	}

	void sendMsg<T>(HmmSocketMessage.MessageType msgType, T msg, Action<Hashtable> success, Action<Hashtable> failure)
	{
		using (MemoryStream stream = new MemoryStream()) {
			var sendMessage = makeMsg(msgType, msg, success, failure);

			var request = new SocketRequest();
			request.msg = sendMessage;
			request.channel = this.gameChannel;
			request.requestId = sendMessage.requestId;
			request.msgType = msgType;
			request.successAction = success;
			request.failureAction = failure;
			// The request is listed before it is sent: the reply comes back on the socket's thread
			// and finds its request in this list, however soon it arrives. Every use of the list
			// locks it, as the main thread and the socket's thread both change it.
			lock (this.requests) this.requests.Add(request);
			request.send();
		}
	}

	void sendChat<T>(HmmSocketMessage.MessageType msgType, T msg, Action<Hashtable> success, Action<Hashtable> failure)
	{
		using (var stream = new MemoryStream()) {
			var sendMessage = makeMsg(msgType, msg, success, failure);

			var request = new SocketRequest();
			request.msg = sendMessage;
			request.channel = this.gameChannel;
			request.requestId = sendMessage.requestId;
			request.msgType = msgType;
			request.successAction = success;
			request.failureAction = failure;
			lock (this.requests) this.requests.Add(request);
			request.send();
		}
	}

	void protoDeserialize<T>(byte[] buffer, string requestId, Func<T, Hashtable> getSuccessInfo, Func<int, string> getErrMsg)
	{
		// A missing or empty payload fails the request with code 1 and the localized serverError
		// text, with no parsing attempted.
		if (buffer == null || buffer.Length == 0) {
			this.handleResponseError(requestId, 1, Localization.Get("serverError"));
			Debug.LogFormat("SocketManager=> response payload is empty, requestId = {0}", requestId);
			return;
		}

		using (MemoryStream stream = new MemoryStream(buffer)) {
			T response = default(T);
			try {
				// A parse failure is logged and leaves response at default, so it ends in the same
				// code-1 error as a null response.
				response = ProtoBuf.Serializer.Deserialize<T>(stream);
			} catch (Exception e) {
				Debug.LogError(e);
				response = default(T);
			}

			if (response != null) {
				var code = this.getResponseErrCode(response);
				// Only code 2 counts as success. Any other code, say 5, asks getErrMsg for text
				// and falls back to serverError when that is null or empty. It also stores the
				// response type name and the code before failing the request.
				if (code != 2) {
					Debug.Log("SocketManager=> ResponseCode is " + code);

					string message = null;
					if (getErrMsg != null) {
						message = getErrMsg(code);
					}

					if (String.IsNullOrEmpty(message)) {
						message = Localization.Get("serverError");
					}

					this.lastErrMessageName = typeof(T).Name;
					this.lastErrCode = code;
					this.handleResponseError(requestId, code, message);
				} else {
					Hashtable ret = null;
					if (getSuccessInfo != null) {
						ret = getSuccessInfo(response);
					}

					// The success action always receives a Hashtable, left empty when
					// getSuccessInfo is absent or returns null.
					if (ret == null) {
						ret = new Hashtable();
					}

					this.runSuccessAction(requestId, ret);
				}
			} else {
				string message = Localization.Get("serverError");
				this.handleResponseError(requestId, 1, message);
				Debug.LogFormat("SocketManager=> response is null, requestId = {0}", requestId);
			}
		}
	}
}
