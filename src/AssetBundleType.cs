/*
 * Lists bundle categories; num follows the others, so its value is 3.
 */
using UnityEngine;

public enum AssetBundleType
{
   none,
   mapBrick,
   commonData,
   num
}
