/*
 * Replays the slide-in tweens of five buttons each time this object is enabled, restarting each
 * one from its start position so every opening animates the same way.
 */
using UnityEngine;

public class FriendPanelBtnAni : MonoBehaviour {
    public TweenPosition tweenBtnGift;
    public TweenPosition tweenBtnNear;
    public TweenPosition tweenBtnHome;
    public TweenPosition tweenBtnChat;
    public TweenPosition tweenBtnEstate;

    void OnEnable() {
        // 播放动画前, 需要先reset到默认状态
        tweenBtnGift.ResetToBeginning();
        tweenBtnNear.ResetToBeginning();
        tweenBtnHome.ResetToBeginning();
        tweenBtnChat.ResetToBeginning();
        tweenBtnEstate.ResetToBeginning();

        tweenBtnGift.PlayForward();
        tweenBtnNear.PlayForward();
        tweenBtnHome.PlayForward();
        tweenBtnChat.PlayForward();
        tweenBtnEstate.PlayForward();
    }
}
