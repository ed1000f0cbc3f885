/*
 * Base for production panels. Start raises menuNest and calls showProduceItem, which subclasses
 * override; OnDestroy lowers menuNest again. ProduceItemNode groups the widgets of one product row
 * and its material slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ProduceBoard : MonoBehaviour {
	[Serializable]
	public class ProduceItemNode {
		[Serializable]
		public class Material {
			public UISprite icon;
			public UILabel numberLabel;

			public void hide() {
				icon.enabled = false;
				numberLabel.enabled = false;
			}
		}

		public UILabel nameLabel;
		public UILabel numberLabel;
		public UISprite itemSp;
		public UIButton produceBtn;
		public List<Material> materialList;

		/// <summary>
		/// Hides the row's labels, sprite and every material slot, but leaves produceBtn as it is.
		/// </summary>
		public void hide() {
			nameLabel.enabled = false;
			numberLabel.enabled = false;
			itemSp.enabled = false;
			foreach (var material in materialList) {
				material.hide ();
			}
		}

		/// <summary>
		/// Fills material slots in order from consumeList and hides slots past its end. A material
		/// turns gray when the inventory lacks it or holds fewer than needed, e.g. it needs 3 and
		/// the player has 2.
		/// </summary>
		public void showConsume(List<PropInfo> consumeList) {
			for (int i = 0; i < materialList.Count; ++ i) {
				Material material = materialList [i];
				if (consumeList.Count <= i) {
					material.hide ();
				} else {
					PropInfo consume = consumeList [i];
					material.icon.spriteName = PropManager.sharedManager ().getPropIconName (consume.propId);
					material.numberLabel.text = consume.number.ToString ();
					PropInfo haveInfo = UserData.sharedData ().inventory.getPropInfo (consume.propId);
					if (haveInfo == null || haveInfo.number < consume.number) {
						material.icon.color = Color.gray;
						material.numberLabel.color = Color.gray;
					}
				}
			}
		}
	}

	public List<ProduceItemNode> itemNodeList;

	protected virtual void Start () {
		VariableBridge.sharedBridge ().menuNest ++;
		showProduceItem ();
	}

	private void Update () {
	}

	protected virtual void OnDestroy () {
		VariableBridge.sharedBridge ().menuNest --;
	}

	protected virtual void showProduceItem () {
	}
}
