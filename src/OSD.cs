using UnityEngine;
using System;

/// <summary>
/// UI, 提示框,带一个／两个按钮的浮动窗口（比如警告，是否确认某操作）
/// </summary>
public class OSD : MonoBehaviour 
{
	public UISprite bg;
	public GameObject btn1;
	public GameObject btn2;
	public UILabel titleLabel;
	public UILabel contextLabel;
	public UILabel btn1Label;
	public UILabel btn2Label;
	public UISprite icon;
	//btn callback
	public Action<GameObject> btn1Block;
	public Action<GameObject> btn2Block;

	/// <summary>
	/// Button 1 defaults to the localized "ok". With no second title, button 2 is destroyed and
	/// button 1 is centred.
	/// </summary>
	public static OSD ShowOsd(string title, 
	                          string context, 
	                          string btn1Title = null, 
	                          string btn2Title = null)
	{
		OSD osd = CommonUI.createUI<OSD>();
		osd.titleLabel.text = title;
		osd.contextLabel.text = context;

		if (string.IsNullOrEmpty(btn1Title))
		{
			osd.btn1Label.text = Localization.Get("ok");
		}
		else
		{
			osd.btn1Label.text = btn1Title;
		}

		if (string.IsNullOrEmpty(btn2Title))
		{
			// Destroy is deferred, so btn2 still looks non-null in Start this frame and a click
			// listener is attached to the object about to be removed.
			Destroy(osd.btn2);
			Vector3 pos = osd.btn1.transform.localPosition;
			osd.btn1.transform.localPosition = new Vector3(osd.bg.localCenter.x, pos.y, pos.z);
		}
		else
		{
			osd.btn2Label.text = btn2Title;
		}
		return osd;
	}

	/// <summary>
	/// Shows the localized osd.
	/// </summary>
	/// <param name='titleKey'>
	/// Localized title key
	/// </param>
	/// <param name='contextKey'>
	/// Localized context key
	/// </param>
	/// <param name='btn1TitleKey'>
	/// Localized btn1 title key if you want to show it
	/// </param>
	/// <param name='btn2TitleKey'>
	/// Localized btn2 title key if you want to show it
	/// </param>
	public static OSD showLocalizedOsd(string titleKey, string contextKey, string btn1TitleKey = null, string btn2TitleKey = null)
	{
		string title = Localization.Get(titleKey);
		string context = Localization.Get(contextKey);
		string btn1Title = null;
		if (!string.IsNullOrEmpty(btn1TitleKey))
		{
			btn1Title = Localization.Get(btn1TitleKey);
		}
		string btn2Title = null;
		if (!string.IsNullOrEmpty(btn2TitleKey))
		{
			btn2Title = Localization.Get(btn2TitleKey);
		}
		return ShowOsd(title, context, btn1Title, btn2Title);
	}

	/// <summary>
	/// 弹框询问
	/// </summary>
	/// <returns>The confirm osd.</returns>
	/// <param name="content">Content.</param>
	public static OSD showConfirmOsd(string content)
	{
		string title = Localization.Get("hint");
		string btn1Title =  Localization.Get("ok");
		string btn2Title = Localization.Get("cancel");
		return ShowOsd(title, content, btn1Title, btn2Title);
	}

	public static OSD showConfirmOsd(string title, string content)
	{		
		string btn1Title =  Localization.Get("ok");
		string btn2Title = Localization.Get("cancel");
		return ShowOsd(title, content, btn1Title, btn2Title);
	}

	/// <summary>
	/// 弹框提示
	/// </summary>
	/// <returns>The hint osd.</returns>
	/// <param name="content">Content.</param>
	public static OSD showHintOsd(string content)
	{
		string title = Localization.Get("hint");
		string btn1Title =  Localization.Get("ok");
		return ShowOsd(title, content, btn1Title);
	}

	/// <summary>
	/// 警告：弹框提示，但不需要手动关闭
	/// </summary>
	/// <returns>The warning osd.</returns>
	/// <param name="content">Content.</param>
	public static OSD showWarningOsd(string content)
	{
		// Uses the "Warning" prefab. It has no title or button setup here; how it closes depends
		// on that prefab.
		OSD osd = CommonUI.createUI<OSD>("Warning");
		osd.contextLabel.text = content;
		return osd;
	}

	// Use this for initialization
	void Start() 
	{
		if (btn1 != null)
		{
			UIEventListener.Get(btn1).onClick = didPressBtn1;
		}
		if (btn2 != null)
		{
			UIEventListener.Get(btn2).onClick = didPressBtn2;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Once a callback is set, the dialog is not destroyed automatically; the callback must close
	/// it.
	/// </summary>
	public void didPressBtn1(GameObject btn)
	{
		if (btn1Block != null)
		{
			btn1Block(btn1);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	public void didPressBtn2(GameObject btn)
	{
		if (btn2Block != null)
		{
			// Both callbacks receive btn1 as their argument.
			btn2Block(btn1);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
