/*
 * Lists exterior items for sale, grouped by classify. Start reads the estate type from the scene
 * controller, builds one tab for each classify returned by getSortedExterials, and selects the
 * first tab. Selecting a tab rebuilds the goods list from the cached _sortedExterials and updates
 * the description. selectClassify is public because the operation board calls it after a door
 * purchase.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ExterialShop : MonoBehaviour {

	// properties
	public GameObject classifyPrefab = null;
	public GameObject goodsPrefab = null;
	public MyScrollView classifyScrollView = null;
	public MyScrollView goodsScrollView = null;
	public UILabel descriptionLabel = null;

	public int estateType = 1;

	// data
	Dictionary<int, List<Hashtable>> _sortedExterials;

	// Use this for initialization
	void Start() {
		// get estate type
		estateType = BuildingCustomizeController.sharedController().estateType;
		// show classify
		showClassify();
	}

	// Update is called once per frame
	void Update() {
	}

	/// <summary>
	/// Tabs are added in the dictionary's key order; repositionNow defers the grid layout, while
	/// the first tab is read by child index.
	/// </summary>
	void showClassify() {
		// get sorted exterials
		_sortedExterials = ExterialManager.sharedManager().getSortedExterials(estateType);
		// add classify into container
		foreach (int classify in _sortedExterials.Keys) {
			GameObject node = NGUITools.AddChild(classifyScrollView.container, classifyPrefab);
			ExterialShopClassify info = node.GetComponent<ExterialShopClassify>();
			info.classify = classify;
			// bind event
			UIEventListener.Get(node).onClick = (GameObject go) => {
				selectClassify(info.classify);
			};
		}
		// reposition
		classifyScrollView.container.GetComponent<UIGrid>().repositionNow = true;
		// show goods of the first classify
		if (classifyScrollView.container.transform.childCount > 0) {
			ExterialShopClassify firstClassify = classifyScrollView.container.transform.GetChild(0).GetComponent<ExterialShopClassify>();
			firstClassify.setSelected(true);
			// show goods
			showGoods(firstClassify.classify);
			// show description
			descriptionLabel.text = ExterialManager.sharedManager().getClassifyDescription(firstClassify.classify);
		}
	}

	/// <summary>
	/// Previous goods are destroyed first, so a classify missing from the cache leaves an empty
	/// list.
	/// </summary>
	void showGoods(int classify) {
		ExterialManager manager = ExterialManager.sharedManager();
		// clear prvious container
		NGUITools.DestroyChildren(goodsScrollView.container.transform);

		// find related exterials
		if (!_sortedExterials.ContainsKey(classify)) {
			return;
		}
		List<Hashtable> exterials = _sortedExterials[classify];
		foreach (Hashtable exterial in exterials) {
			GameObject node = NGUITools.AddChild(goodsScrollView.container, goodsPrefab);
			ExterialShopGoods info = node.GetComponent<ExterialShopGoods>();
			info.classify = classify;
			info.goodsId = manager.getExterialId(exterial);
			info.goodsName = manager.getExterialName(exterial);
			info.modelId = manager.getExterialModelId(exterial);
			info.price = manager.getExterialPrice(exterial);
		}
		// reposition
		goodsScrollView.container.GetComponent<UIGrid>().Reposition();
		// reset scroll view position
		goodsScrollView.scroller.ResetPosition();
	}

	// MARK: user action

	public void selectClassify(int classify) {
		// Every tab is visited: the matching one is selected and its goods shown, and the rest are
		// deselected; with no match, goods and description stay as they were.
		for (int i = 0; i < classifyScrollView.container.transform.childCount; i++) {
			Transform child = classifyScrollView.container.transform.GetChild(i);
			ExterialShopClassify info = child.GetComponent<ExterialShopClassify>();
			if (classify == info.classify) {
				info.setSelected(true);
				// show goods
				showGoods(classify);
				// show description
				descriptionLabel.text = ExterialManager.sharedManager().getClassifyDescription(classify);
			}
			else {
				info.setSelected(false);
			}
		}
	}
}
