/*
 * Keeps its GameObject alive across scene loads by marking it in Awake.
 */
using UnityEngine;

public class NotDestroy : MonoBehaviour
{
	protected void Awake()
	{
		DontDestroyOnLoad (gameObject);
	}
}
