/*
 * Every 5-plus seconds it turns the object by a random 20 to 90 degrees; it only rotates.
 */
using UnityEngine;

public class EnemyAI_Move_5 : MonoBehaviour 
{
	//自飞
	float m_times;
	void OnEnable()
	{
		m_times = Time.time;
	}
	void Update () 
	{
        if (this.transform == null) return;
		if (Time.time - m_times > 5) //5秒
		{
			m_times = Time.time;
			transform.Rotate (transform.up * Random.Range(20,91));
		}
	}
}
