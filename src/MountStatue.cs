/*
 * Opens a mount preview when pressed in the player's own room, decoding the mount from the
 * furniture id: 12345 gives mount id 345 and color 12.
 */
using UnityEngine;

public class MountStatue : Furniture {
	protected override void didPressInMyRoom () {
		int mountId = furnitureId % 1000;
		int mountColor = (furnitureId / 1000) % 100;
		MountInfo mount = new MountInfo (mountId, mountColor);

		MountStatuePanel panel = CommonUI.createUI<MountStatuePanel> (null, null);
		panel.mount = mount;
		AudioPlayer.current.playSound ("openPanel");
	}
}
