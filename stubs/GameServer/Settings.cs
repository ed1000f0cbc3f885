// Stand-in for the game's servers: the settings area (nickname, photos and the
// pictures' serving, daily data).
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>The pictures uploaded, in order: a picture's number is in the address that serves it.</summary>
		public readonly List<byte[]> pictures = new List<byte[]>();
		/// <summary>Each user's photos: resource type (1 the head icon), then the address of its picture.</summary>
		public readonly Dictionary<string, Dictionary<int, string>> personalResources = new Dictionary<string, Dictionary<int, string>>();

		Dictionary<int, string> resourcesOf(string userId)
		{
			Dictionary<int, string> resources;
			if (!personalResources.TryGetValue(userId ?? string.Empty, out resources))
				personalResources[userId ?? string.Empty] = resources = new Dictionary<int, string>();
			return resources;
		}

		IEnumerable<PersonalResourceProto> resourceProtos(string userId)
		{
			return resourcesOf(userId).Select(r => new PersonalResourceProto { resourceType = r.Key, resource = r.Value });
		}

		partial void addSettings()
		{
			// Photos: the server keeps the uploaded picture and serves it at the address it answers.
			on<UploadPersonalResourceProtoRequest, UploadPersonalResourceProtoResponse>((request, response) => {
				pictures.Add(request.resource);
				response.downloadUrl = string.Format("http://{0}:{1}/game/v1/picture?id={2}", host, gamePort, pictures.Count);
				resourcesOf(request.userId)[request.resourceType] = response.downloadUrl;
				response.userDiamond = users[request.userId].diamond;
				return response;
			});
			route("game/v1/picture", request => pictures[int.Parse(request.query["id"]) - 1]);
			// The profiles carry the photos.
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, r) => {
				r.personalResource.AddRange(resourceProtos(r.userId));
				return r;
			});
			around<QueryOtherUserProfileRequest, QueryOtherUserProfileResponse>((request, r) => {
				if (r.otherUserProfile != null)
					r.otherUserProfile.personalResource.AddRange(resourceProtos(r.otherUserProfile.userId));
				return r;
			});
			around<QueryOtherUserProfileListProtoRequest, QueryOtherUserProfileListProtoResponse>((request, r) => {
				r.otherUserProfile.ForEach(p => p.personalResource.AddRange(resourceProtos(p.userId)));
				return r;
			});

			on<ChangeUserNameProtoRequest, ChangeUserNameProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				if (users.Values.Any(u => u != user && u.name == request.newName))
					response.code = ChangeUserNameProtoResponse.ResponseCode.NAME_ALREADY_EXIST;
				else
					user.name = request.newName;
				response.newName = user.name;
				response.userDiamond = user.diamond;
				return response;
			});
		}
	}
}
