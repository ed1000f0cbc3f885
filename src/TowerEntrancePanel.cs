/*
 * Tower entrance dialog. Start fills in the speaker's name and portrait sprite when a speaker is
 * set. Enter covers the screen with a cloud mask and swaps to TowerScene once covered, while the
 * panel destroys itself at once.
 */
using UnityEngine;

public class TowerEntrancePanel : MonoBehaviour 
{
    public GameObject enterBtn;
    public UILabel speakerLabel;
    public UISprite speakerSp;
    public Npc speaker;

    protected void Awake() {
        UIEventListener.Get(enterBtn).onClick = didPressEnterBtn;
    }

    void Start () {
        if (this.speaker != null) {
            this.speakerLabel.text = this.speaker.npcName;
            this.speakerSp.spriteName = this.speaker.getModelSpriteName();
        }
    }

    void Update () {
    }
    
    void didPressEnterBtn(GameObject btn) 
    {
        CloudMask mask = CloudMask.createCloud(false);
        mask.coverScreen(() => {
            Director.replaceScene("TowerScene");
        });
        Destroy(gameObject);
    }
}
