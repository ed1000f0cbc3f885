/*
 * Builds a grid of twelve emotion icons. Clicking one shows that emotion over the player,
 * broadcasts it, and closes the panel.
 */
using UnityEngine;

public class EmotionPanel : MonoBehaviour {
	public GameObject 	itemPrefab;
	public UIGrid 		container;

	void Start () {
		showEmotions ();
	}

	void Update () {
	
	}

	private void showEmotions() {
		// The template is activated while cloning so every copy is active, then deactivated again
		// afterward.
		itemPrefab.SetActive (true);
		for (int i = 1; i <= 12; i++) {
			GameObject obj = NGUITools.AddChild (container.gameObject, itemPrefab);
			// The clone's name stores its index so the shared click handler can read it back with
			// Convert.ToInt32. For example, clicking "7" shows Emotion_7.
			obj.name = i.ToString ();

			UISprite sprite = obj.GetComponent<UISprite> ();
			// A clone without a UISprite gets no sprite name and no click handler.
			if (sprite != null) {
				sprite.spriteName = string.Format ("Emotion_{0}", i);

				UIEventListener.Get (obj).onClick = (GameObject go) => {
					var emotionIndex = System.Convert.ToInt32(go.name);

					MyCharacter character = MainSceneController.sharedController().myCharacter;
					character.showEmotionBubble(emotionIndex, 5);
					character.broadcastEmotion(emotionIndex);
					Destroy (gameObject);
				};
			}
		}
		itemPrefab.SetActive (false);
		
		// Lays out the clones once they are all added.
		container.Reposition ();
	}
}
