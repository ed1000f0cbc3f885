/*
 * Runs a periodic random choice among registered behaviours for the object this is attached to.
 * Start creates the behaviourTask coroutine and runs it on CoroutineHelper.current, and OnDestroy
 * stops it there. On each interval the loop draws one random number and runs the first behaviour
 * whose chance is above it. addMoveAround and addMoveInRect append behaviours whose actions find
 * the Player component on this object and move it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



[System.Serializable]
public class AIBehaviour
{
    public enum kType
    {
        none,
        moveAround,
        moveInRect,
    };

    /// <summary>
    /// chance is a threshold compared against a draw in [0,1]. It is not a weight, and type only
    /// labels the entry.
    /// </summary>
    public float chance;

    public kType type;

    public System.Action doBehaviour;
};

public class AIController : MonoBehaviour {

    /// <summary>
    /// 执行行为时间间隔
    /// </summary>
    public float interval;

    /// <summary>
    /// 所有行为列表
    /// </summary>
    public List<AIBehaviour> behaviourList = new List<AIBehaviour>();

    /// <summary>
    /// Kept so that OnDestroy can stop this exact enumerator on the helper that runs it.
    /// </summary>
    IEnumerator _aiTask;

    void Start()
    {
        this._aiTask = this.behaviourTask();

        CoroutineHelper.current.StartCoroutine(this._aiTask);
    }

	void Update () {
	
	}

    protected void OnDestroy()
    {
        // The coroutine runs on CoroutineHelper's object, not on this one, so destroying this
        // component does not end it. It has to be stopped here.
        if(null != this._aiTask && null != CoroutineHelper.current)
        {
            CoroutineHelper.current.StopCoroutine(this._aiTask);
        }
    }



    /// <summary>
    /// 执行行为的协程
    /// </summary>
    IEnumerator behaviourTask()
    {
        while(true)
        {
            yield return new WaitForSeconds(this.interval);

            float rnd = Random.value;

            // Entries are tested in list order and their chances are not summed. With chances 0.3
            // then 0.8, a draw of 0.5 skips the first entry and runs the second, and a draw of 0.9
            // runs nothing.
            for (int i = 0; i < this.behaviourList.Count; ++i)
            {
                AIBehaviour behaviour = this.behaviourList[i];
                if(rnd < behaviour.chance)
                {
                    if(null != behaviour.doBehaviour)
                    {
                        behaviour.doBehaviour();
                    }
                    // The break happens even when doBehaviour is null, so at most one entry is
                    // chosen per tick.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 添加随机移动动作
    /// </summary>
    /// <param name="chance">几率</param>
    /// <param name="center">随机移动中心点</param>
    /// <param name="range">随机移动范围</param>
    public void addMoveAround(float chance, Vector3 center, float range)
    {
        AIBehaviour behaviour = new AIBehaviour();
        behaviour.type = AIBehaviour.kType.moveAround;
        behaviour.chance = chance;

        behaviour.doBehaviour = new System.Action(()=>
        {
            // Player is looked up on every run. Without one, the behaviour still counts as chosen
            // but does nothing.
            Player player = this.GetComponent<Player>();
            if(null != player)
            {
                player.moveNearTargetPos(center, range);
            }
        });

        this.behaviourList.Add(behaviour);
    }

    /// <summary>
    /// 添加在矩形范围内随机移动
    /// </summary>
    /// <param name="chance">几率</param>
    /// <param name="min">矩形左下方坐标</param>
    /// <param name="max">矩形右上方坐标</param>
    public void addMoveInRect(float chance, Vector3 min, Vector3 max)
    {
        AIBehaviour behaviour = new AIBehaviour();
        behaviour.type = AIBehaviour.kType.moveInRect;
        behaviour.chance = chance;

        behaviour.doBehaviour = new System.Action(() =>
        {
            Player player = this.GetComponent<Player>();
            if(null != player)
            {
                float x = Random.Range(min.x, max.x);
                // Height stays at the current y, so only x and z are randomised inside the
                // rectangle.
                float y = this.transform.position.y;
                float z = Random.Range(min.z, max.z);

                Vector3 targetPos = new Vector3(x, y, z);
                player.moveToPos(targetPos);
            }
        });

        this.behaviourList.Add(behaviour);
    }
}
