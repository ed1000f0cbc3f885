// Stand-in for the game's servers: the HTTP paths of the game server (version, resources, notice,
// server list, accounts) and of the map server (view, blocks and what stands on them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LitJson;

namespace GameServer
{
	public partial class Server
	{
		public class Account
		{
			public string userId;
			public string account;
			public string password;
		}

		/// <summary>The app version the version check answers; a newer one than the client's asks it to update.</summary>
		public string appVersion = Environment.GetEnvironmentVariable("GAME_SERVER_APP_VERSION") ?? "1.0.0";
		public string notice = "Welcome to the local server.";
		public readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		/// <summary>Verify codes sent by "SMS": the server prints each one.</summary>
		public readonly Dictionary<string, string> verifyCodes = new Dictionary<string, string>();
		readonly Random random = new Random();

		/// <summary>A map block is a square of blockSize degrees; the ids number them row by row.</summary>
		const double blockSize = 0.01;
		const int blocksPerRow = 36000;

		void addHttpRoutes()
		{
			route("game/v1/version", request => new { version = appVersion, appstoreUrl = string.Empty });
			route("game/v1/resversion", request => "[]");
			route("game/v1/notice", request => new { forceStop = false, notice = notice, maintenance = string.Empty });
			route("game/v1/server", request => new {
				getsuccess = true,
				serverlist = new[] { new { serveridx = 1, name = "Local", tcpserver = host, tcpport = socketPort, load = 0,
					mapUrl = "http://" + host, signUrl = string.Format("http://{0}:{1}/user/v1/sign", host, gamePort) } }
			});

			route("user/v1/create", request => new { code = 0, userId = newUser() });
			route("user/v1/login", request => {
				Account account;
				if (!accounts.TryGetValue(text(request.body, "account"), out account))
					return new { code = 2 };
				if (account.password != text(request.body, "password"))
					return new { code = 1 };
				return (object)new { code = 0, userId = account.userId };
			});
			route("user/v1/verify/code", request => {
				string phone = text(request.body, "account");
				if (!isPhoneNumber(phone))
					return new { code = 2 };
				string code = random.Next(100000, 1000000).ToString();
				verifyCodes[phone] = code;
				Console.WriteLine("GameServer=> verify code for {0}: {1}", phone, code);
				return new { code = 0 };
			});
			route("user/v1/upgrade", request => {
				string phone = text(request.body, "account");
				string code;
				if (accounts.ContainsKey(phone))
					return new { code = 1 };
				if (!isPhoneNumber(phone))
					return new { code = 2 };
				if (!verifyCodes.TryGetValue(phone, out code) || code != text(request.body, "verifyCode"))
					return new { code = 5 };
				verifyCodes.Remove(phone);
				accounts[phone] = new Account { account = phone, password = text(request.body, "password"), userId = text(request.body, "userId") };
				return new { code = 0 };
			});

			route("map/v1/position", request => {
				double lo = number(request.body, "lo"), la = number(request.body, "la");
				int column = (int)Math.Floor((lo + 180) / blockSize), row = (int)Math.Floor((la + 90) / blockSize);
				var blocks = new List<int>();
				for (int r = row - 1; r <= row + 1; r++)
					for (int c = column - 1; c <= column + 1; c++)
						blocks.Add(r * blocksPerRow + c);
				return new {
					regionIndex = 1, blockid = blocks, lo = lo, la = la,
					startLo = (column - 1) * blockSize - 180, startLa = (row - 1) * blockSize - 90,
					endLo = (column + 2) * blockSize - 180, endLa = (row + 2) * blockSize - 90
				};
			});
			route("map/v1/enemypoint", request => new { enemyPointData = new object[0] });
		}

		string newUser()
		{
			string userId = "u" + (10001 + users.Count);
			users[userId] = new Profile { userId = userId };
			return userId;
		}

		static bool isPhoneNumber(string text)
		{
			return text != null && Regex.IsMatch(text, "^[0-9]{6,15}$");
		}

		static string text(JsonData body, string key)
		{
			return body.IsObject && body.Keys.Contains(key) && body[key] != null ? body[key].ToString() : null;
		}

		static double number(JsonData body, string key)
		{
			JsonData value = body.IsObject && body.Keys.Contains(key) ? body[key] : null;
			if (value == null)
				return 0;
			return value.IsDouble ? (double)value : value.IsInt ? (int)value : value.IsLong ? (long)value : double.Parse(value.ToString());
		}
	}
}
