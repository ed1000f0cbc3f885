/*
 * A RoomInfoBoard whose empty Start and Update skip the base behavior.
 */
using UnityEngine;

public class ClubInfoBoard : RoomInfoBoard
{
    protected override void Start()
    {
    }

    protected override void Update()
    {
    }
}
