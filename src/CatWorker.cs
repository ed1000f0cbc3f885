/*
 * A Workbench that, on start, labels the player's own cat with its name unless names are hidden.
 */
using UnityEngine;

public class CatWorker : Workbench
{
    protected override void Start()
    {
        base.Start();
        if (isMine() && !Setting.current.hideCatWorkerName)
        {
            showName(CatManager.sharedManager().getName(uniqueId), 1f);
        }
    }
}
