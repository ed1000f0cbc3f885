// Stand-in for the game's servers: the social answers (chat and its pushes, friends, mail, gifts,
// sponsoring, other players' profiles, ranking lists), from the in-memory state below.
using System;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Each user's friends, by user id.</summary>
		public readonly Dictionary<string, HashSet<string>> friends = new Dictionary<string, HashSet<string>>();
		/// <summary>The mails not read yet, as sent; a mail read is gone.</summary>
		public readonly List<MailMessageProto> mails = new List<MailMessageProto>();
		/// <summary>The lines said on the world channel, in order.</summary>
		public readonly List<string> worldChat = new List<string>();
		/// <summary>Who created their character with whose invite code (a user's code is their user id): invitee, then inviter.</summary>
		public readonly Dictionary<string, string> invitedBy = new Dictionary<string, string>();
		/// <summary>The invitees whose reward their inviter took.</summary>
		public readonly HashSet<string> inviteRewarded = new HashSet<string>();
		/// <summary>The level an invitee reaches for the reward, and the reward's diamonds: no client table gives them.</summary>
		public const int inviteeLevel = 2, inviteRewardDiamonds = 20;
		int lastMailId;

		HashSet<string> friendsOf(string userId)
		{
			HashSet<string> set;
			if (!friends.TryGetValue(userId ?? string.Empty, out set))
				friends[userId ?? string.Empty] = set = new HashSet<string>();
			return set;
		}

		int reputationOf(string userId)
		{
			int value;
			return reputations.TryGetValue(userId ?? string.Empty, out value) ? value : 0;
		}

		/// <summary>Posts a mail from the server's side (a friend's answer, a sponsorship) as the client reads it.</summary>
		MailMessageProto post(string from, string to, Mail.kType type, string content)
		{
			var mail = new MailMessageProto { mailId = ++lastMailId, sender = from, receiver = to, type = (int)type, content = content ?? string.Empty };
			mails.Add(mail);
			return mail;
		}

		OtherUserProfileProto otherProfile(Profile user)
		{
			MountInfoProto mount;
			return new OtherUserProfileProto {
				userId = user.userId, name = user.name, sex = user.sex, level = user.level, diamond = user.diamond,
				reputation = reputationOf(user.userId), roadName = position(user.userId).roadName ?? string.Empty, guild = string.Empty, guildName = string.Empty,
				career = new CareerInfoProto { careerId = user.careerId, careerColor = 1 },
				mount = mounts.TryGetValue(user.userId, out mount) ? mount : new MountInfoProto(), userPet = new PetInfoProto() };
		}

		List<UserRankingProtoInfo> ranking(int from)
		{
			return users.Values.Where(u => u.name.Length > 0).OrderByDescending(u => reputationOf(u.userId)).ThenByDescending(u => u.level)
				.Skip(Math.Max(0, from - 1)).Take(50)
				.Select(u => new UserRankingProtoInfo { userId = u.userId, name = u.name, reputation = reputationOf(u.userId) }).ToList();
		}

		partial void addSocial()
		{
			// Chat: a world line goes to everyone signed in, the sender too; a guild line likewise, each
			// client keeping the lines of its own guild.
			on<BroadcastChatProtoRequest, BroadcastChatProtoResponse>((request, response) => {
				worldChat.Add(request.content);
				var line = new BroadcastChatProtoServerPush { code = BroadcastChatProtoServerPush.ResponseCode.SUCCESS, sender = request.sender, senderName = request.senderName, content = request.content };
				foreach (string userId in clients.Keys.ToList())
					push(userId, HmmSocketMessage.MessageType.BroadcastChatNodeServerPush, line);
				Profile user;
				if (users.TryGetValue(request.sender ?? string.Empty, out user))
					response.userDiamond = user.diamond;
				return response;
			});
			on<GuildChatProtoRequest, GuildChatProtoResponse>((request, response) => {
				var line = new GuildChatProtoServerPush { code = GuildChatProtoServerPush.ResponseCode.SUCCESS, sender = request.userId, senderName = request.senderName, content = request.content, guild = request.guild };
				foreach (string userId in clients.Keys.ToList())
					push(userId, HmmSocketMessage.MessageType.GuildChatNodeServerPush, line);
				return response;
			});

			// Other players' profiles.
			on<QueryOtherUserProfileRequest, QueryOtherUserProfileResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userid ?? string.Empty, out user))
					response.code = QueryOtherUserProfileResponse.ResponseCode.INVALID_USERID;
				else
					response.otherUserProfile = otherProfile(user);
				return response;
			});
			on<QueryOtherUserProfileListProtoRequest, QueryOtherUserProfileListProtoResponse>((request, response) => {
				foreach (string userId in request.userId)
				{
					Profile user;
					if (users.TryGetValue(userId ?? string.Empty, out user))
						response.otherUserProfile.Add(otherProfile(user));
				}
				return response;
			});

			// Friends: asking by name sends the other a friend-request mail; reading it with accept
			// makes both friends.
			on<QueryUserFriendsListProtoRequest, QueryUserFriendsListProtoResponse>((request, response) => {
				response.friend.AddRange(friendsOf(request.userId));
				return response;
			});
			on<AddUserFriendProtoRequest, AddUserFriendProtoResponse>((request, response) => {
				Profile friend = users.Values.FirstOrDefault(u => u.name.Length > 0 && u.name == request.friendName);
				if (string.IsNullOrEmpty(request.friendName))
					response.code = AddUserFriendProtoResponse.ResponseCode.BOTH_FRIEND_ID_AND_NAME_EMPTY;
				else if (friend == null)
					response.code = AddUserFriendProtoResponse.ResponseCode.FRIEND_USER_NAME_NOT_EXIST;
				else if (friend.userId == request.userId)
					response.code = AddUserFriendProtoResponse.ResponseCode.ADD_SELF_ERROR;
				else if (friendsOf(request.userId).Contains(friend.userId))
					response.code = AddUserFriendProtoResponse.ResponseCode.ALREADY_HAS_THIS_FRIEND;
				else if (mails.Any(m => m.type == (int)Mail.kType.friendRequest && m.sender == request.userId && m.receiver == friend.userId))
					response.code = AddUserFriendProtoResponse.ResponseCode.ALREADY_SEND_FRIEND_REQUEST;
				else
				{
					post(request.userId, friend.userId, Mail.kType.friendRequest, string.Empty);
					response.friend = friend.userId;
				}
				return response;
			});
			on<RemoveUserFriendProtoRequest, RemoveUserFriendProtoResponse>((request, response) => {
				if (!friendsOf(request.userId).Remove(request.friendId ?? string.Empty))
					response.code = RemoveUserFriendProtoResponse.ResponseCode.THIS_FRIEND_NOT_EXIST;
				else
					friendsOf(request.friendId).Remove(request.userId);
				return response;
			});

			// Mail.
			on<SendMailMessageProtoRequest, SendMailMessageProtoResponse>((request, response) => {
				MailMessageProto mail = request.mail;
				if (mail.type == (int)Mail.kType.friendRequest
					&& mails.Any(m => m.type == mail.type && m.sender == mail.sender && m.receiver == mail.receiver))
				{
					response.code = SendMailMessageProtoResponse.ResponseCode.ALREADY_SEND_FRIEND_REQUEST;
					return response;
				}
				Profile sender;
				if (mail.type == (int)Mail.kType.gift && users.TryGetValue(request.userId ?? string.Empty, out sender))
				{
					// A gift leaves the sender's inventory, and costs the 100 diamonds that SendGiftPanel names.
					foreach (PropInfoProto prop in mail.attachments)
						addProps(sender, prop.propId, -prop.propCount);
					sender.diamond -= 100;
				}
				mail.mailId = ++lastMailId;
				mails.Add(mail);
				return response;
			});
			on<QueryMailMessageListProtoRequest, QueryMailMessageListProtoResponse>((request, response) => {
				response.mailMessage.AddRange(mails.Where(m => m.receiver == request.userId && m.mailId > request.mailId));
				return response;
			});
			on<ReadMailMessageProtoRequest, ReadMailMessageProtoResponse>((request, response) => {
				MailMessageProto mail = mails.FirstOrDefault(m => m.mailId == request.mailId && m.receiver == request.userId);
				Profile reader;
				if (mail == null || !users.TryGetValue(request.userId, out reader))
					return response;
				mails.Remove(mail);
				if (request.accept)
				{
					switch ((Mail.kType)mail.type)
					{
						case Mail.kType.friendRequest:
							friendsOf(mail.sender).Add(mail.receiver);
							friendsOf(mail.receiver).Add(mail.sender);
							post(mail.receiver, mail.sender, Mail.kType.friendResponse, string.Empty);
							break;
						case Mail.kType.chat:
							// The reply (ReplyFriendMailNode) goes back to the sender as a chat mail.
							post(mail.receiver, mail.sender, Mail.kType.chat, request.content);
							break;
						case Mail.kType.sponsor:
						case Mail.kType.money:
							long money;
							if (long.TryParse(mail.content, out money))
								reader.money += money;
							break;
					}
					foreach (PropInfoProto prop in mail.attachments)
						give(reader, prop.propId, prop.propCount);
				}
				response.userProp.AddRange(reader.props());
				response.userMoney = reader.money;
				response.userCube = reader.cube;
				response.userDiamond = reader.diamond;
				response.userHeart = reader.heart;
				return response;
			});

			// Sponsoring: the sponsor pays its attack power (MyCharacter.getAttackPower: 10 * reputation
			// ^ kScaleInRoom) and the other gets it as a sponsor mail.
			on<SponsorProtoRequest, SponsorProtoResponse>((request, response) => {
				Profile user, target;
				if (!users.TryGetValue(request.userId ?? string.Empty, out user) || !users.TryGetValue(request.targetUserId ?? string.Empty, out target))
					return response;
				long amount = (int)(10 * UnityEngine.Mathf.Pow(reputationOf(user.userId), Player.kScaleInRoom));
				if (amount > user.money)
					response.code = SponsorProtoResponse.ResponseCode.NOT_ENOUGH_MONEY;
				else
				{
					user.money -= amount;
					post(user.userId, target.userId, Mail.kType.sponsor, amount.ToString());
					count(user.userId, Quest.kType.sponsor, "sponsoredCount", goal => true);
				}
				response.userMoney = user.money;
				return response;
			});

			// Invites: a user's code is their user id; a new character created with it counts for them.
			// Its reward is taken once the invitee is of inviteeLevel and has bound a phone.
			Handler create = handlers[typeof(CreateUserProfileRequest)];
			handlers[typeof(CreateUserProfileRequest)] = (request, response) => {
				var asked = (CreateUserProfileRequest)request;
				string code = (asked.invitationCode ?? string.Empty).Trim();
				if (code.Length > 0 && !users.ContainsKey(code))
				{
					((CreateUserProfileResponse)response).code = CreateUserProfileResponse.ResponseCode.INVITATION_CODE_NOT_EXIST;
					return response;
				}
				var answer = (CreateUserProfileResponse)create(request, response);
				if (code.Length > 0 && answer.code == CreateUserProfileResponse.ResponseCode.SUCCESS)
					invitedBy[asked.userId] = code;
				return answer;
			};
			on<QueryUserInvitationProtoRequest, QueryUserInvitationProtoResponse>((request, response) => {
				response.invitationCode = request.userId;
				foreach (string invitee in invitedBy.Where(i => i.Value == request.userId).Select(i => i.Key))
					response.invitee.Add(new QueryUserInvitationProtoResponse.InviteeInfoProto { userId = invitee,
						enoughLevel = users[invitee].level >= inviteeLevel, bindPhone = accounts.Values.Any(a => a.userId == invitee),
						rewarded = inviteRewarded.Contains(invitee) });
				return response;
			});
			on<RewardInvitationProtoRequest, RewardInvitationProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				// The invitee is one of the user's list (the invite panel offers no other).
				if (users[request.invitee].level < inviteeLevel)
					response.code = RewardInvitationProtoResponse.ResponseCode.NOT_ENOUGH_USER_LEVEL;
				else if (!accounts.Values.Any(a => a.userId == request.invitee))
					response.code = RewardInvitationProtoResponse.ResponseCode.NOT_BIND_PHONE_TO_UPGRADE;
				else if (!inviteRewarded.Add(request.invitee))
					response.code = RewardInvitationProtoResponse.ResponseCode.ALREADY_REWARD_ERROR;
				else
				{
					user.diamond += inviteRewardDiamonds;
					response.rewardDiamond = inviteRewardDiamonds;
				}
				response.userDiamond = user.diamond;
				return response;
			});

			// Ranking lists, by reputation.
			on<QueryWorldUserRankingListProtoRequest, QueryWorldUserRankingListProtoResponse>((request, response) => {
				response.userRanking.AddRange(ranking(request.rank));
				return response;
			});
			on<QueryRegionUserRankingListProtoRequest, QueryRegionUserRankingListProtoResponse>((request, response) => {
				response.userRanking.AddRange(ranking(request.rank));
				return response;
			});
		}
	}
}
