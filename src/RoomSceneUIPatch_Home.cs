using UnityEngine;

/// <summary>
/// 房间UI的家园 补丁
/// </summary>
public class RoomSceneUIPatch_Home : MonoBehaviour
{
    public GameObject catBtn;   //招财猫按钮
    /// <summary>
    /// Node that shows the money cat's raised coin rate; the label below holds the rate value.
    /// </summary>
    public GameObject coinRateNode; //招财猫金币倍率提升节点
    public UILabel coinRateLabel;   //招财猫金币倍率

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
