// Stand-in for the game's servers: the settings area (nickname, photos, daily data).
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		partial void addSettings()
		{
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
