/*
 * Holds a UIGrid container reference; Start and Update do nothing.
 */
using UnityEngine;

public class NpcBubbleNode : MonoBehaviour
{
	public UIGrid container;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
