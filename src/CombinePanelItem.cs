/*
 * Holds one formula row's result widgets and the formulaId assigned by CombinePanel.
 */
using UnityEngine;

    public class CombinePanelItem : MonoBehaviour
    {
        public UISprite resultPropSp;
        public UILabel resultCntLabel;
        public UILabel resultNameLabel;

        public int formulaId;

        void Start()
        {
        }

        void Update()
        {
        }
    }
