/*
 * Presents a newly unlocked cat and, on confirm, places it in the room as an unpurchased level 1
 * furniture piece and starts its purchase. The furniture stays hidden until the purchase succeeds
 * and is destroyed if it fails, while the panel closes itself as soon as the purchase starts.
 */
using UnityEngine;

    public class CatUnlockPanel : MonoBehaviour
    {
        public UILabel nameLabel;
        public UILabel descriptionLabel;
        public UISprite catSp;
        public GameObject confirmBtn;

        public int uniqueId;

        public HomeController home;

        void Start()
        {
            CatManager manager = CatManager.sharedManager();
            nameLabel.text = manager.getName(uniqueId);
            descriptionLabel.text = manager.getDescription(uniqueId);
            catSp.spriteName = string.Format("cat_{0}", FunctionalFurniture.uniqueIdToClassify(uniqueId));
            UIEventListener.Get(confirmBtn).onClick = delegate(GameObject btn)
            {
                createFurniture();
            };

            // Hands the confirm button to the summon-cat guide at its press step.
            GuideController.current.triggerSummonCatGuide(Guide_SummonCat.kStep.pressSummonBtn, confirmBtn);
        }

        void Update()
        {
        }

        private void createFurniture()
        {
            GameObject prefab = Resources.Load("Prefab/Furniture") as GameObject;
            // If the prefab fails to load, the call ends quietly and the panel stays open.
            if (null == prefab)
            {
                return;
            }
            GameObject item = Instantiate(prefab) as GameObject;

            RoomSceneController sceneController = VariableBridge.sharedBridge().roomSceneBridge.sceneController;
            CommonUI.addChild(sceneController.furnitureNode, item);

            // Packs uniqueId with level 1 the way FunctionalFurniture decodes it: uniqueId 305
            // gives 30501, whose /100 is 305 and %100 is 1.
            int furnitureId = uniqueId * 100 + 1;
            Furniture furniture = sceneController.initFurniture(item, furnitureId);
            furniture.purchased = false;

            Vector3 pos = sceneController.findEmptyPlace();
            item.transform.localPosition = pos;
            item.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            item.SetActive(false);

            furniture.buy(delegate () 
            {
                item.SetActive(true);
                furniture.showConfirmEffect();
                home.initCatBtn();
            }, delegate ()
            {
                Destroy(furniture.gameObject);
            });

            // Runs right after buy is started, so the panel never waits for either callback.
            Destroy(gameObject);
        }
    }
