// Stand-in for the game's servers: the socket request kinds that keep state (the user's binding,
// character and profile). Every other kind gets its response message with code SUCCESS.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class Profile
		{
			public string userId;
			public string name = string.Empty;
			public int sex;
			public long money = 1000;
			public int diamond = 10;
			public int cube;
			public int heart;
			public int level = 1;
			public int exp;
			public int careerId = 1;
			/// <summary>The inventory: prop id, then how many (0 for a prop used up, which the client's update must see listed).</summary>
			public readonly Dictionary<int, int> inventory = new Dictionary<int, int>();

			/// <summary>The inventory as the responses' userProp lists carry it.</summary>
			public List<PropInfoProto> props()
			{
				return inventory.Select(p => new PropInfoProto { propId = p.Key, propCount = p.Value }).ToList();
			}
		}

		public readonly Dictionary<string, Profile> users = new Dictionary<string, Profile>();
		/// <summary>Reputation of a user (attack power and mounts depend on it), as a change of their room last reported it; the profile answer carries it.</summary>
		public readonly Dictionary<string, int> reputations = new Dictionary<string, int>();
		static readonly string[] namePieces = { "Swift", "Lucky", "Brave", "Quiet", "Sunny", "Fox", "Cat", "Owl", "Bear", "Wolf" };

		/// <summary>Reply kinds whose message class is not named after the kind, as the client decodes them.</summary>
		static readonly Dictionary<string, Type> responseTypes = new Dictionary<string, Type> {
			{ "RejectGuildApplicationResponse", typeof(ApproveGuildApplicationProtoResponse) },
			{ "FetchCommodityPropListV3Response", typeof(FetchCommodityPropListV2ProtoResponse) },
		};

		/// <summary>One of the client's data tables (src/Resources/CommonData), read as the client reads it.</summary>
		static List<Hashtable> table(string name)
		{
			return Utils.readCommonDataCSV(name) ?? new List<Hashtable>();
		}

		/// <summary>Now, in milliseconds since 1970 (UTC), as the client reads due times.</summary>
		static long now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		void addSocketHandlers()
		{
			on<QueryUserProfileRequest, QueryUserProfileResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userId, out user))
				{
					response.code = QueryUserProfileResponse.ResponseCode.INVALID_USERID;
					return response;
				}
				response.userId = user.userId;
				response.name = user.name;
				response.sex = user.sex;
				response.money = user.money;
				response.moneyMax = 100000;
				response.diamond = user.diamond;
				response.cube = user.cube;
				response.cubeMax = 1000;
				response.heart = user.heart;
				response.level = user.level;
				response.exp = user.exp;
				response.career = new CareerInfoProto { careerId = user.careerId, careerColor = 1 };
				int reputation;
				if (reputations.TryGetValue(user.userId, out reputation))
					response.reputation = reputation;
				response.isSuper = superUsers.Contains(user.userId);
				return response;
			});
			on<QueryUserInventoryProtoRequest, QueryUserInventoryProtoResponse>((request, response) => {
				Profile user;
				if (users.TryGetValue(request.userId, out user))
					response.userProp.AddRange(user.props());
				return response;
			});
			on<RandomNewCharaterNameProtoRequest, RandomNewCharaterNameProtoResponse>((request, response) => {
				do
				{
					response.newCharaterName = namePieces[random.Next(5)] + namePieces[5 + random.Next(5)] + random.Next(100);
				} while (users.Values.Any(u => u.name == response.newCharaterName));
				return response;
			});
			on<CreateUserProfileRequest, CreateUserProfileResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userId, out user))
					response.code = CreateUserProfileResponse.ResponseCode.INVALID_USERID;
				else if (user.name.Length > 0)
					response.code = CreateUserProfileResponse.ResponseCode.CHARACTER_ALREADY_EXIST;
				else if (users.Values.Any(u => u.name == request.name))
					response.code = CreateUserProfileResponse.ResponseCode.NAME_ALREADY_EXIST;
				else
				{
					user.name = request.name;
					user.sex = request.sex;
					response.userId = user.userId;
				}
				return response;
			});
		}
	}
}
