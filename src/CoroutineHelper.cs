/*
 * Publishes the last instance to wake through the static current.
 */
using UnityEngine;

public class CoroutineHelper : MonoBehaviour
{
	public static CoroutineHelper current;
	
    protected void Awake()
    {
        current = this;
    }

    private void Start(){ }

    private void Update() { }
}
