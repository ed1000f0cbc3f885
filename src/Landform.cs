/*
 * Pooled landform piece identified by landformId; it returns itself to the pool.
 */
using UnityEngine;

public class Landform : MonoBehaviour
{
	public int landformId;

	void Start ()
	{
	}

	void Update ()
	{
	}

	public void recycleSelf ()
	{
		ObjectPool<Landform>.current.addObjToPool (this);
	}
}
