/*
 * Furniture whose id packs a unique id and a level: furnitureId 30501 gives level 1 and uniqueId
 * 305, and uniqueIdToClassify turns 305 into classify 3.
 */
using UnityEngine;

    public abstract class FunctionalFurniture : Furniture
    {
        public override int modelId
        {
            get
            {
                // The model follows classify rather than the full id.
                return classify;
            }
        }

        public int level
        {
            get
            {
                return furnitureId % 100;
            }
        }

        public int uniqueId
        {
            get
            {
                return furnitureId / 100;
            }
        }

        protected override void Start()
        {
            base.Start();
        }

        public static int uniqueIdToClassify(int uniqueId)
        {
            return uniqueId / 100;
        }

        protected void showUpgradeEffect()
        {
            // Spawns the upgrade effect prefab from the Effects asset bundle as a child of this
            // furniture.
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "guitai");
            GameObject effect = Instantiate(prefab) as GameObject;
            CommonUI.addChild(gameObject, effect);
        }
    }
