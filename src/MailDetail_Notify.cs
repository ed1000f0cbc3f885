/*
 * Defines the kind keys a notify mail can carry, and the panel that renders them. The content is
 * split on the separator token: the first piece selects the kind and the rest are its parameters,
 * as in kind[separator]name[separator]text. Each kind fills contentLabel, some through
 * PlayerCache; the two guild membership kinds also ask SocketManager to refresh guild info. OK
 * receives the mail with true, then removes the panel and its icon.
 */
using UnityEngine;

/// <summary>
/// Holds only string constants; the first content piece must equal one of them exactly to match a
/// case in Start.
/// </summary>
public class MailNotify {
	// 分隔符
	public const string separator = "[separator]";
	
	// 公会申请成功
	public const string guildApplyAccepted = "guildApplyAccepted";
	
	// 被踢出公会
	public const string kickedByGuild = "kickedByGuild";
	
	// 公会公告
	public const string guildNotice = "guildNotice";
	
	// 道具出售
	public const string propSold = "propSold";
	
	// 有人回复了你的留言
	public const string msgBoardReply = "msgBoardReply";
	
	// 有人在你的留言板上发言
	public const string msgBoardNew = "msgBoardNew";
}

public class MailDetail_Notify : MonoBehaviour {

	public UILabel contentLabel;
	public GameObject okBtn;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem mailBubble;

	// =============== MonoBehaviour =================
	protected void Awake() {
		// The button is wired in Awake so that OK still works when Start returns early on empty
		// content or an unknown kind.
		UIEventListener.Get(okBtn).onClick = didPressOkBtn;
	}
	
	void Start () {
		if (string.IsNullOrEmpty(mail.content)) {
			return;
		}

		// StringSplitOptions.None keeps empty pieces, so positions stay fixed:
		// "guildNotice[separator][separator]hi" gives "guildNotice", "" and "hi".
		string[] para = mail.content.Split(new string[] {MailNotify.separator}, System.StringSplitOptions.None);
		string kind = para[0];
		// An unknown kind leaves the label unchanged.
		switch (kind) {
		case MailNotify.guildApplyAccepted:
			showContent_guildApplyAccepted(para);
			break;
			
		case MailNotify.kickedByGuild:
			showContent_kickedByGuild(para);
			break;
			
		case MailNotify.guildNotice:
			showContent_guildNotice(para);
			break;
			
		case MailNotify.propSold:
			showContent_propSold(para);
			break;
		
		case MailNotify.msgBoardReply:
			showContent_msgBoardReply(para);
			break;
			
		case MailNotify.msgBoardNew:
			showContent_msgBoardNew(para);
			break;
		}
	}
	
	void Update () {
	}

	private void didPressOkBtn(GameObject btn) {
		MailBox.current.recvMail(mail, true, () => {
			Destroy(gameObject);
			mailBubble.removeSelf();
		});
	}
	
	private void showContent_guildApplyAccepted(string[] para) {
		// Expects the guild name as the second piece.
		string guildName = para[1];
		contentLabel.text = string.Format(Localization.Get("joinGuildSuccess"), guildName);
		SocketManager.sharedManager().refreshMyGuildInfo();
	}
	
	private void showContent_kickedByGuild(string[] para) {
		contentLabel.text = Localization.Get("kickedByGuild");
		SocketManager.sharedManager().refreshMyGuildInfo();
	}
	
	private void showContent_guildNotice(string[] para) {
		string name = para[1];
		string notice = para[2];
		
		// The poster's name is wrapped in an NGUI color tag, and the notice follows on the next
		// line.
		contentLabel.text = string.Format("[ffe034]{0}[-]:\n{1}", name, notice);
	}
	
	private void showContent_propSold(string[] para) {
		// Needs three pieces: the kind, the buyer's name and a numeric prop id.
		if (para.Length < 3) {
			return;
		}
		
		string otherPlayerName = para[1];
		int propId = System.Convert.ToInt32(para[2]);

		// A PropInfo with count 1 is built only to look up the prop's name and quality color,
		// which wraps the name as NGUI color markup.
		PropInfo info = new PropInfo(propId, 1);
		string propName = string.Format("[{0}]{1}[-]", info.getQualityColorStr(), info.propName);
		contentLabel.text = string.Format(Localization.Get("playerBuyMyProp"), otherPlayerName, propName);
	}
	
	private void showContent_msgBoardReply(string[] para) {
		if (para.Length < 2) {
			return;
		}
		
		// The player comes from mail.from, not from the content, and the message text is the
		// second piece; invalid player info leaves the label unchanged.
		string playerId = mail.from;
		string content = para[1];
		
		PlayerCache.sharedCache().fetchPlayerInfo(playerId, (PlayerInfo playerInfo) => {
			if (! PlayerInfo.isValidPlayerInfo(playerInfo)) {
				return;
			}
			
			string nickName = playerInfo.nickName;
			contentLabel.text = string.Format(Localization.Get("playerReplyMeOnMsgBoard"), nickName, content);
		});
	}
	
	private void showContent_msgBoardNew(string[] para) {
		if (para.Length < 2) {
			return;
		}
		
		string playerId = mail.from;
		string content = para[1];
		
		PlayerCache.sharedCache().fetchPlayerInfo(playerId, (PlayerInfo playerInfo) => {
			if (! PlayerInfo.isValidPlayerInfo(playerInfo)) {
				return;
			}
			
			string nickName = playerInfo.nickName;
			contentLabel.text = string.Format(Localization.Get("playerPostOnMyMsgBoard"), nickName, content);
		});
	}
}
