/*
 * Plays a sequence of NPC lines loaded from the CSV named by dialogFileName, one line at a time,
 * showing each speaker's name and portrait. A click on the mask moves to the next line, but only
 * after skipInterval has passed since that line appeared. Moving past the last line calls onExit
 * and destroys the dialog. If the file name is empty or the CSV cannot be read, the dialog exits
 * at the first showSentence call.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// UI, 弹框对话（带Npc头像）
/// </summary>
public class NpcDialog : MonoBehaviour 
{
	[System.Serializable]
	private class DialogSentence
	{
		public int npcId;
		public string text;

		public DialogSentence(int npcId, string text)
		{
			this.npcId = npcId;
			this.text = text;
		}
	}
	
	
	public UISprite speakerSp;
	public UILabel speakerLabel;
	public UILabel contentLabel;
	public UISprite continueSp;
	
	public GameObject mask;

	public string dialogFileName;
	public float skipInterval;

	//exit callback, must set it before the dialog starts
	public Action onExit;

	bool canSkip = false;

	[SerializeField]
	List<DialogSentence> dialog = new List<DialogSentence>();

    /// <summary>
    /// The index of the sentence on screen. Only the mask click handler advances it.
    /// </summary>
    int _sentenceIdx = 0;

	protected void Awake()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
		_sentenceIdx = 0;
		loadDialog();
		showSentence(0);

		UIEventListener.Get(mask).onClick = (go) => {
			if (canSkip)
			{
				_sentenceIdx ++;
				showSentence(_sentenceIdx);
			}
		};
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	protected void OnDestroy()
	{
	}

	void showSentence(int idx)
	{
		if (dialog.Count > idx)
		{
			DialogSentence sentence = dialog[idx];
			// The modified text is written back into the list, so the stored sentence is changed
			// as well as the label.
			sentence.text = CommonInfo.modifyText(sentence.text);
			contentLabel.text = sentence.text;
			showNpcInfo(sentence.npcId);

			canSkip = false;
			continueSp.enabled = false;
			// The continue sprite appears at the same moment skipping becomes allowed.
			Utils.runAfterDelay(() => {
				canSkip = true;
				continueSp.enabled = true;
			}, skipInterval);
		}
		else 
		{
			Utils.safeInvoke(onExit);
			Destroy(gameObject);
		}
	}
	
	void showNpcInfo(int npcId)
	{
		NpcManager npcMgr = NpcManager.sharedManager();
		string npcName = npcMgr.getNpcName(npcId);
		speakerLabel.text = npcName;
		
		int npcModelId = npcMgr.getModelId(npcId);
		int npcModelColor = npcMgr.getModelColor(npcId);
		// Example: model 3 with color 2 uses the sprite "Model_3_Color_2".
		speakerSp.spriteName = string.Format("Model_{0}_Color_{1}", npcModelId, npcModelColor);
	}

	private void loadDialog()
	{
		dialog.Clear();
		if (string.IsNullOrEmpty(dialogFileName))
		{
			return;
		}

		List<Hashtable> content = Utils.readCommonDataCSV(dialogFileName);
		if (null == content)
		{
			return;
		}

		for (int i = 0; i < content.Count; i ++)
		{
			Hashtable item = content[i];
			int npcId = item.valueForKey<int>("npcId");
			string text = item.valueForKey<string>("text");
			// The CSV's "text" column holds localization keys. The localized string is what gets
			// stored.
			string localizedText = Localization.Get(text);
			DialogSentence sentence = new DialogSentence(npcId, localizedText);
			dialog.Add(sentence);
		}
	}
}
