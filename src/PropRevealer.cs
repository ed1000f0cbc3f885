/*
 * Pages a list of props across a set of UIGrid rows, building one item from itemPrefab per prop.
 * refresh first sums each row's maxPerLine into the page size and computes the page count, then
 * showPage rebuilds the rows, updates the page label and greys out the arrow buttons at either
 * end. Each built PropItem gets its prop and, if initItemAction is set, that action is called with
 * the extra parameter at the prop's index. findPropItem jumps to the page holding a prop id and
 * returns its live item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;



// 道具展示，翻页
public class PropRevealer : MonoBehaviour {
	public UISprite lastPageBtn;
	public UISprite nextPageBtn;
	public UILabel pageLabel;

	public GameObject itemPrefab;
	
	// page
	public int currentPage;
	public int totalPages;
	[SerializeField]
	int _itemNumPerPage;
	[SerializeField]
	public List<PropInfo> props;
	public List<UIGrid> lineContainers;
	public List<System.Object> extraParas;
	public Action<PropItem,System.Object> initItemAction;

	protected void Awake() {
		UIEventListener.Get(lastPageBtn.gameObject).onClick = didPressLastPageBtn;
		UIEventListener.Get(nextPageBtn.gameObject).onClick = didPressNextPageBtn;
	}

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	public void refresh(int page=0) {
		config();
		showPage(page);
	}

	private void config(){
		if (props == null)
		{
			return;
		}
		_itemNumPerPage = 0;
		if (lineContainers == null || lineContainers.Count == 0)
		{
			return;
		}
		for (int i = 0;i < lineContainers.Count;i++)
		{
			var lineContainer = lineContainers[i];
			if (null == lineContainer)
			{
				continue;
			}
			_itemNumPerPage += lineContainer.maxPerLine;
		}
		currentPage = 0;
		// Ceiling division with at least one page, e.g. 10 props at 4 per page gives 9/4+1 = 3
		// pages, and 0 props gives 1.
		totalPages = props.Count <= 0 ? 1 : (props.Count-1)/_itemNumPerPage+1;
	}

	private void refreshPageBtn() {
		if (currentPage <= 0)
		{
			lastPageBtn.color = Color.grey;
			lastPageBtn.GetComponent<UIButtonScale>().enabled = false;
		}
		else
		{
			lastPageBtn.color = Color.white;
			lastPageBtn.GetComponent<UIButtonScale>().enabled = true;
		}
		if (currentPage >= totalPages-1)
		{
			nextPageBtn.color = Color.grey;
			nextPageBtn.GetComponent<UIButtonScale>().enabled = false;
		}
		else
		{
			nextPageBtn.color = Color.white;
			nextPageBtn.GetComponent<UIButtonScale>().enabled = true;
		}
	}

	private void showPage(int page) {
		// Only the first three rows are drawn; showLine ignores row indexes past
		// lineContainers.Count.
		for (int i = 0;i < 3;i++)
		{
			showLine(page,i);
		}
		currentPage = page;
		if (pageLabel != null)
		{
			pageLabel.text = string.Format("{0}/{1}",currentPage+1,totalPages);
		}
		refreshPageBtn();
	}

	private void showLine(int page,int line) {
		if (lineContainers == null || line >= lineContainers.Count)
		{
			return;
		}

		if (null == itemPrefab)
		{
			return;
		}
		
		var lineContainer = lineContainers[line];
		if (null == lineContainer)
		{
			return;
		}
		// Old items are destroyed before building so that changing pages does not pile up
		// children.
		NGUITools.DestroyChildren(lineContainer.transform);
		var props = getItems(page,line);
		if (props == null)
		{
			return;
		}
		for (int i = 0;i < props.Count;i++)
		{
			var prop = props[i];
			var go = NGUITools.AddChild(lineContainer.gameObject,itemPrefab);
			go.SetActive(true);
			var item = go.GetComponent<PropItem>();
			if (item != null)
			{
				item.prop = prop;

				if (initItemAction != null)
				{
					// IndexOf finds the prop's first position in the full list, so extraParas is
					// matched by that position; a missing entry passes null.
					int index = this.props.IndexOf(prop);
					if (extraParas != null && extraParas.Count > index)
					{
						var extraParam = extraParas[index];
						initItemAction(item,extraParam);
					}
					else
					{
						initItemAction(item,null);
					}
				}
			}
		}
		lineContainer.Reposition();
	}

	List<PropInfo> getItems(int page,int line) {
		if (page >= totalPages)
		{
			return null;
		}
		if (lineContainers == null || line >= lineContainers.Count)
		{
			return null;
		}
		// Start index is the page offset plus the maxPerLine of earlier rows, e.g. rows of 4 and 3
		// on page 1 give 7 + 4 = 11 for row 1; with 13 props that row takes min(3, 13 − 11) = 2
		// items.
		int startIndex = page*_itemNumPerPage;
		var lineContainer = lineContainers[line];
		if (null == lineContainer)
		{
			return null;
		}
		int currentIndex = lineContainer.maxPerLine;
		for (int i = 0 ;i < line;i++)
		{
			startIndex += lineContainers[i] == null ? 0 : lineContainers[i].maxPerLine;
		}
		// When startIndex equals props.Count, the range below is empty, so the row is cleared and
		// left empty.
		if (props.Count < startIndex)
		{
			return null;
		}
		if (props.Count < startIndex + currentIndex)
		{
			currentIndex = props.Count - startIndex;
		}
		List<PropInfo> results = props.GetRange(startIndex,currentIndex);
		return results;
	}

	public void didPressLastPageBtn(GameObject go) {
		if (currentPage <= 0)
		{
			return;
		}
		showPage(currentPage-1);
	}
	public void didPressNextPageBtn(GameObject go) {
		if (currentPage >= totalPages-1)
		{
			return;
		}
		showPage(currentPage+1);
	}

	public PropItem findPropItem(int propId) {
		int index = -1;
		for (int i = 0 ;i < props.Count;i++)
		{
			if (props[i].propId == propId)
			{
				index = i;
				break;
			}
		}
		if (index == -1)
		{
			return null;
		}
		// The page comes from the prop's list position, e.g. index 15 at 7 per page → page 2;
		// after drawing it, the rows' live items are searched for the id.
		int page = index/_itemNumPerPage;
		showPage(page);
		for (int i = 0;i < lineContainers.Count;i++)
		{
			var lineContainer = lineContainers[i];
			var items = lineContainer.GetComponentsInChildren<PropItem>();
			foreach (var item in items)
			{
				if (item.prop.propId == propId)
				{
					return item;
				}
			}
		}
		return null;
	}
}
