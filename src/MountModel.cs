/*
 * Parents a given object to the skin's mount hang point and places it at the point's origin. It
 * does nothing if the object, skeleton or hang point is missing.
 */
using UnityEngine;

public class MountModel : Model {
	public void drivenBy(GameObject obj) {
		if (null == obj || null == _skeleton || null == _skeleton.mount.hangPoint) return;
		obj.transform.parent = _skeleton.mount.hangPoint.transform;
		obj.transform.localPosition = Vector3.zero;
	}
}
