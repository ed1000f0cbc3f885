/*
 * Holds references to the labels and sprites of one achievement row, and sets none of them itself.
 */
using UnityEngine;



public class AchievementListItem : MonoBehaviour {

    public UILabel nameLabel;
    public UILabel goalLabel;
    public UILabel progressLabel;
    public UILabel completeLabel;
    public UISprite completeIcon;
    public UISprite achievementIcon;
    public UISprite progressBar;

    void Start()
	{
		
	}

	void Update ()
	{
	
	}
}
