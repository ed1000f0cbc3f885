/*
 * Hides the time label at start. A coroutine counts a seconds counter down once per second, shows
 * each value in the label, and resets the player's model position when the counter reaches zero.
 */
using UnityEngine;
using System.Collections;

public class Beacon : MonoBehaviour {

  public TextMesh timeLabel;
  private int _leftTime;

  void Start()
  {
    timeLabel.gameObject.SetActive(false);
  }

  void Update()
  {

  } 

  private IEnumerator refreshLeftTime()
  {
    // A counter that is already zero or below skips the loop and resets the model position at
    // once.
    while (_leftTime > 0)
    {
      yield return new WaitForSeconds(1f);
      _leftTime--;
      timeLabel.text = _leftTime.ToString();
    }

    MainSceneController.sharedController().myCharacter.resetModelPos();
  }
}
