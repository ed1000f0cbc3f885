// Stand-in for the game's servers: the inventory (backpack), pets and mounts. The inventory itself
// is Profile.inventory; a user's current pet and mount are kept here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Each user's pet following them: pet id, 0 for none.</summary>
		public readonly Dictionary<string, int> pets = new Dictionary<string, int>();
		/// <summary>Each user's mount: mount id and colour.</summary>
		public readonly Dictionary<string, MountInfoProto> mounts = new Dictionary<string, MountInfoProto>();

		static int count(Profile user, int propId)
		{
			int number;
			return user.inventory.TryGetValue(propId, out number) ? number : 0;
		}

		partial void addInventory()
		{
			// The profile carries the pet and the mount chosen last, and the reputation.
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, response) => {
				int petId;
				MountInfoProto mount;
				if (pets.TryGetValue(request.userId, out petId) && petId != 0)
					response.userPet = new PetInfoProto { petId = petId, petLevel = petLevel(users[request.userId], petId) };
				if (mounts.TryGetValue(request.userId, out mount))
					response.mount = mount;
				return response;
			});

			// Combining: the pieces the Pet table asks for the level leave the inventory, a medal comes in.
			on<CombinePetMedalProtoRequest, CombinePetMedalProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Hashtable pet = table("Pet").FirstOrDefault(row => row.valueForKey<int>("id", 0) == request.petInfo.petId);
				int pieceId = pet.valueForKey<int>("pieceId", 0);
				int pieces = pet.valueForKey<int>("pieceNumLv" + request.petInfo.petLevel, 0);
				if (count(user, pieceId) < pieces)
				{
					response.code = CombinePetMedalProtoResponse.ResponseCode.PIECE_IS_NOT_ENOUGH;
					return response;
				}
				int medalId = pet.valueForKey<int>("medalId", 0);
				user.inventory[pieceId] = count(user, pieceId) - pieces;
				user.inventory[medalId] = count(user, medalId) + 1;
				response.userProto.AddRange(user.props());
				return response;
			});

			// Summoning a pet (id 0: none); only a pet whose medal the user holds.
			on<ChangeUserPetProtoRequest, ChangeUserPetProtoResponse>((request, response) => {
				int petId = request.petInfo == null ? 0 : request.petInfo.petId;
				int current;
				pets.TryGetValue(request.userId, out current);
				if (petId != 0 && petLevel(users[request.userId], petId) == 0)
					response.code = ChangeUserPetProtoResponse.ResponseCode.REQUIRED_PET_NOT_ENABLED;
				else if (petId != 0 && petId == current)
					response.code = ChangeUserPetProtoResponse.ResponseCode.CAN_NOT_CHANGE_TO_CURRENT_PET;
				else
					pets[request.userId] = petId;
				return response;
			});

			// Riding a mount of the Mount table; any other id (the client sends 81000) is getting off.
			on<ChangeUserMountProtoRequest, ChangeUserMountProtoResponse>((request, response) => {
				if (table("Mount").Any(row => row.valueForKey<int>("mountId", 0) == request.mountId))
					mounts[request.userId] = new MountInfoProto { mount = request.mountId, mountColor = request.mountColor };
				else
					mounts.Remove(request.userId);
				return response;
			});
		}

		/// <summary>A pet's level is how many of its medals the user holds, as the client counts it.</summary>
		static int petLevel(Profile user, int petId)
		{
			Hashtable pet = table("Pet").FirstOrDefault(row => row.valueForKey<int>("id", 0) == petId);
			return pet == null ? 0 : count(user, pet.valueForKey<int>("medalId", 0));
		}
	}
}
