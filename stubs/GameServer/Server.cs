// Stand-in for the game's servers: the game HTTP server (port 9090), the map HTTP server (10168)
// and the socket server, answering what the client sends from a small in-memory state that its
// requests change. Not a rebuild of the real server: it lets the client's code run.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LitJson;
using ProtoBuf;
using ZalteNo;

namespace GameServer
{
	public partial class Server : IDisposable
	{
		public const int gamePort = 9090;
		public const int mapPort = 10168;

		/// <summary>The host name the server list hands out and the listeners bind to.</summary>
		public readonly string host;
		public readonly int socketPort;

		readonly object gate = new object();
		readonly Dictionary<string, Func<HttpRequest, object>> routes = new Dictionary<string, Func<HttpRequest, object>>();
		readonly Dictionary<Type, Handler> handlers = new Dictionary<Type, Handler>();
		static readonly Dictionary<string, Type> protoTypes = typeof(HmmSocketMessage).Assembly.GetTypes()
			.Where(t => t.Namespace == "ZalteNo" && t.IsDefined(typeof(ProtoContractAttribute), false) && !t.IsNested)
			.GroupBy(t => Regex.Replace(t.Name, "Proto(Request|Response)$", "$1"))
			.ToDictionary(g => g.Key, g => g.OrderBy(t => t.Name.Length).First());

		/// <summary>Each signed-in user's socket, as its ReportClientUserIdRequest named it: where pushes go.</summary>
		readonly Dictionary<string, Stream> clients = new Dictionary<string, Stream>();
		/// <summary>When set, each reply goes out in two pieces, the first two bytes of its length alone, as TCP may deliver it.</summary>
		public bool splitHeaders;
		HttpListener http;
		TcpListener tcp;
		volatile bool running;

		delegate object Handler(object request, object response);

		public class HttpRequest
		{
			public string path;
			public NameValueCollection query;
			public JsonData body;
		}

		public Server(string host = "game.example", int socketPort = 9100)
		{
			this.host = host;
			this.socketPort = socketPort;
			addHttpRoutes();
			addSocketHandlers();
			addMap(); addEstates(); addBuildings(); addHome(); addProduction(); addCombat();
			addQuests(); addSocial(); addGuild(); addInventory(); addSettings(); addStore();
		}

		// Each area of the game adds its HTTP routes and socket answers in its own file.
		partial void addMap();
		partial void addEstates();
		partial void addBuildings();
		partial void addHome();
		partial void addProduction();
		partial void addCombat();
		partial void addQuests();
		partial void addSocial();
		partial void addGuild();
		partial void addInventory();
		partial void addSettings();
		partial void addStore();

		public void Start()
		{
			running = true;
			http = new HttpListener();
			http.Prefixes.Add(string.Format("http://{0}:{1}/", host, gamePort));
			http.Prefixes.Add(string.Format("http://{0}:{1}/", host, mapPort));
			http.Start();
			new Thread(httpLoop) { IsBackground = true }.Start();

			IPAddress address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
			tcp = new TcpListener(address, socketPort);
			tcp.Start();
			new Thread(socketLoop) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			running = false;
			if (http != null) http.Close();
			if (tcp != null) tcp.Stop();
		}

		#region HTTP
		void route(string path, Func<HttpRequest, object> answer)
		{
			routes[path] = answer;
		}

		void httpLoop()
		{
			while (running)
			{
				HttpListenerContext context;
				try { context = http.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => serveHttp(context));
			}
		}

		void serveHttp(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				string path = Regex.Replace(context.Request.Url.AbsolutePath, "/+", "/").Trim('/');
				Func<HttpRequest, object> answer;
				if (!routes.TryGetValue(path, out answer))
				{
					response.StatusCode = 404;
					return;
				}
				var request = new HttpRequest { path = path, query = context.Request.QueryString };
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					string text = reader.ReadToEnd();
					request.body = text.Length > 0 ? JsonMapper.ToObject(text) : new JsonData();
				}
				object result;
				lock (gate)
				{
					result = answer(request);
				}
				byte[] bytes = result as byte[] ?? Encoding.UTF8.GetBytes(result as string ?? JsonMapper.ToJson(result));
				response.ContentType = "application/json";
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("GameServer=> http: " + e);
				response.StatusCode = 500;
			}
			finally
			{
				response.Close();
			}
		}
		#endregion

		#region Socket
		/// <summary>Registers the answer to one request kind; the reply kind is the request's, with Response for Request.</summary>
		void on<TRequest, TResponse>(Func<TRequest, TResponse, TResponse> answer)
		{
			handlers[typeof(TRequest)] = (request, response) => answer((TRequest)request, (TResponse)response);
		}

		/// <summary>Adds to the answer another area registered (or to a blank one) for the same request kind.</summary>
		void around<TRequest, TResponse>(Func<TRequest, TResponse, TResponse> answer)
		{
			Handler before;
			handlers.TryGetValue(typeof(TRequest), out before);
			handlers[typeof(TRequest)] = (request, response) =>
				answer((TRequest)request, (TResponse)(before == null ? response : before(request, response)));
		}

		void socketLoop()
		{
			while (running)
			{
				TcpClient client;
				try { client = tcp.AcceptTcpClient(); }
				catch (Exception) { return; }
				new Thread(() => serveSocket(client)) { IsBackground = true }.Start();
			}
		}

		void serveSocket(TcpClient client)
		{
			using (client)
			{
				Stream stream = client.GetStream();
				try
				{
					while (running)
					{
						var message = Serializer.DeserializeWithLengthPrefix<HmmSocketMessage>(stream, PrefixStyle.Fixed32BigEndian);
						if (message == null)
							break;
						HmmSocketMessage reply = answer(message, stream);
						var frame = new MemoryStream();
						Serializer.SerializeWithLengthPrefix(frame, reply, PrefixStyle.Fixed32BigEndian);
						byte[] bytes = frame.ToArray();
						int first = splitHeaders ? 2 : 0;
						lock (stream)
						{
							if (first > 0)
							{
								stream.Write(bytes, 0, first);
								Thread.Sleep(50);
							}
							stream.Write(bytes, first, bytes.Length - first);
						}
					}
				}
				catch (IOException) { }
				catch (ObjectDisposedException) { }
				lock (gate)
					foreach (string userId in clients.Where(c => c.Value == stream).Select(c => c.Key).ToList())
						clients.Remove(userId);
			}
		}

		/// <summary>Ends a signed-in user's connection, as a server that closes it does.</summary>
		public void drop(string userId)
		{
			lock (gate)
			{
				((NetworkStream)clients[userId]).Socket.Shutdown(SocketShutdown.Both);
				clients.Remove(userId);
			}
		}

		/// <summary>Sends a push of the given kind to a signed-in user; false when that user is not connected.</summary>
		public bool push(string userId, HmmSocketMessage.MessageType kind, object message)
		{
			Stream stream;
			lock (gate)
				if (userId == null || !clients.TryGetValue(userId, out stream))
					return false;
			var payload = new MemoryStream();
			Serializer.NonGeneric.Serialize(payload, message);
			var push = new HmmSocketMessage { requestId = string.Empty, messageType = kind, code = HmmSocketMessage.CodeType.Success, nestedProtoMsg = payload.ToArray() };
			push.checksum = push.nestedProtoMsg.Sum(b => (int)b);
			try
			{
				lock (stream)
					Serializer.SerializeWithLengthPrefix(stream, push, PrefixStyle.Fixed32BigEndian);
				return true;
			}
			catch (Exception) { return false; }
		}

		HmmSocketMessage answer(HmmSocketMessage message, Stream stream)
		{
			var reply = new HmmSocketMessage { requestId = message.requestId, messageType = message.messageType };
			string kind = message.messageType.ToString();
			HmmSocketMessage.MessageType replyKind;
			Type requestType, responseType;
			if (!kind.EndsWith("Request") || !Enum.TryParse(kind.Substring(0, kind.Length - 7) + "Response", out replyKind)
				|| !protoTypes.TryGetValue(Regex.Replace(kind, "ProtoRequest$", "Request"), out requestType))
			{
				reply.code = HmmSocketMessage.CodeType.InvalidSocketMessageType;
				return reply;
			}
			reply.messageType = replyKind;
			try
			{
				object request = Serializer.NonGeneric.Deserialize(requestType, new MemoryStream(message.nestedProtoMsg ?? new byte[0]));
				// A reply kind with no message class (the client reads nothing of it) goes without a payload.
				if (!responseTypes.TryGetValue(replyKind.ToString(), out responseType))
					protoTypes.TryGetValue(Regex.Replace(replyKind.ToString(), "ProtoResponse$", "Response"), out responseType);
				object response = responseType == null ? null : blank(responseType, 0);
				Handler handler;
				var report = request as ReportClientUserIdRequest;
				if (report != null && report.userId != null)
					lock (gate)
						clients[report.userId] = stream;
				if (handlers.TryGetValue(requestType, out handler))
				{
					lock (gate)
					{
						response = handler(request, response);
					}
				}
				if (response != null)
				{
					var payload = new MemoryStream();
					Serializer.NonGeneric.Serialize(payload, response);
					reply.nestedProtoMsg = payload.ToArray();
					reply.checksum = reply.nestedProtoMsg.Sum(b => (int)b);
				}
				reply.code = HmmSocketMessage.CodeType.Success;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("GameServer=> {0}: {1}", kind, e);
				reply.code = HmmSocketMessage.CodeType.ServerErrorWhenHandling;
			}
			return reply;
		}

		/// <summary>A response with code SUCCESS, its strings empty and its messages blank ones, as the client reads them.</summary>
		static object blank(Type type, int depth)
		{
			object value = Activator.CreateInstance(type);
			foreach (PropertyInfo property in type.GetProperties())
			{
				var member = property.GetCustomAttribute<ProtoMemberAttribute>();
				if (member == null || !property.CanWrite)
					continue;
				Type propertyType = property.PropertyType;
				if (property.Name == "code" && propertyType.IsEnum && Enum.IsDefined(propertyType, "SUCCESS"))
					property.SetValue(value, Enum.Parse(propertyType, "SUCCESS"));
				else if (propertyType == typeof(string) && property.GetValue(value) == null)
					property.SetValue(value, string.Empty);
				else if (propertyType.IsDefined(typeof(ProtoContractAttribute), false) && propertyType.IsClass && depth < 3)
					property.SetValue(value, blank(propertyType, depth + 1));
			}
			return value;
		}
		#endregion
	}
}
