// Stand-in for NGUI (UISpriteAnimation): plays the sprites whose names start with namePrefix.
// The frames are the atlas's sprite names, and the stand-in holds no atlas, so the sprite keeps
// the name it was given.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix = "";
}
