/*
 * Lists combine formulas in a toggle grid built from a template item and wires the combine button.
 */
using UnityEngine;

    public class CombinePanel : MonoBehaviour
    {
        public GameObject itemPrefab;
        public UIGrid container;

        public PropItem material1;
        public PropItem material2;

        public GameObject combineBtn;

        protected void Awake()
        {
            UIEventListener.Get(combineBtn).onClick = didPressCombineBtn;
        }

        void Start()
        {
            showFormulaList();
        }

        void Update()
        {

        }

        private void showFormulaList()
        {
            // The template is active only while cloning, so the ten copies start active and the
            // template itself stays hidden afterwards.
            itemPrefab.SetActive(true);
            for (int i = 0; i < 10; i ++)
            {
                GameObject itemObj = NGUITools.AddChild(container.gameObject, itemPrefab);
                CombinePanelItem item = itemObj.GetComponent<CombinePanelItem>();
                // Formula ids are the loop index 0–9, and the first item starts toggled on.
                item.formulaId = i;
                if (i == 0)
                {
                    itemObj.GetComponent<UIToggle>().value = true;
                }
            }
            itemPrefab.SetActive(false);
            // Reposition lays out the new children in the grid.
            container.Reposition();
        }

        public void didSelectFormual(CombinePanelItem item)
        {
            if (UIToggle.current.value)
            {
                Debug.Log("tbd");
            }
        }

        private void didPressCombineBtn(GameObject btn)
        {
            Debug.Log("tbd");
        }
    }
