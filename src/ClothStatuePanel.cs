/*
 * Shows an outfit on a live model and lets the player wear it or take off the current one. career
 * must be set before Start, as ClothStatue does right after creating the panel; Start builds the
 * model and picks which button shows. Both buttons send the choice to the server under a loading
 * panel, and on success they update UserData, rebuild the player's character model and close the
 * panel.
 */
using UnityEngine;
using System.Collections;

    public class ClothStatuePanel : MonoBehaviour
    {
        public CareerInfo career;

        public PlayerModel model;

        public GameObject touchArea;
        public GameObject confirmBtn;
        public GameObject takeOffBtn;
        public UILabel nameLabel;
        public UILabel descriptionLabel;
        public UILabel reputationLabel;

        protected void Awake()
        {
            UIEventListener.Get(touchArea).onClick = didPressTouchArea;
            UIEventListener.Get(confirmBtn).onClick = didPressConfirmBtn;
            UIEventListener.Get(takeOffBtn).onClick = didPressTakeOffBtn;
        }

        void Start()
        {
            model.initModel(career.getModelId(UserData.getSex()), career.color);
            // Moves the model onto the UI layer so it is drawn with the panel.
            CommonUI.changeLayer(model.gameObject, LayerMask.NameToLayer("UI"), true);
            showClothInfo();
            // If the outfit is the career already worn, only take-off shows; otherwise only
            // confirm shows.
            if (career.isSameCareer(UserData.sharedData().currentCareer))
            {
                takeOffBtn.SetActive(true);
                confirmBtn.SetActive(false);
            }
            else
            {
                takeOffBtn.SetActive(false);
            confirmBtn.SetActive(true);
            }
        }

        void Update()
        {
        }

        private void showClothInfo()
        {
            nameLabel.text = CareerManager.sharedManager().getCareerName(career.careerId, UserData.getSex(), career.color);
            descriptionLabel.text = CareerManager.sharedManager().getDescription(career.careerId, career.color);
            reputationLabel.text = career.demandReputation.ToString();
            if (UserData.sharedData().basic.reputation < career.demandReputation)
            {
                // Red marks a reputation too low to wear this outfit; confirm will then refuse.
                reputationLabel.color = Color.red;
            }
        }

        private void didPressConfirmBtn(GameObject btn)
        {
        // Too little reputation shows a hint and closes the panel without contacting the server.
        if (UserData.sharedData().basic.reputation < career.demandReputation)
        {
            OSD.showHintOsd(Localization.Get("pleaseIncreaseReputation"));
            Destroy(gameObject);
            return;
        }

            LoadingPanel.show(30f, 1f);
            SocketManager.sharedManager().commitCareerSelection(career, delegate (Hashtable successInfo)
            {
                UserData.sharedData().setMyCurrentCareer(career);
                AudioPlayer.current.playSound("operationSuccess", 1f);
                reloadAllMyModel();
                ScreenHud.show(Localization.Get("changeClothSuccess"), 2f, 0);
                Destroy(this.gameObject);
                LoadingPanel.remove();
            }, delegate (Hashtable failureInfo)
            {
                // On failure the panel stays open so the player can retry.
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
        }

        private void didPressTakeOffBtn(GameObject btn)
        {
            // Taking off always commits CareerInfo(1, 1), whatever outfit the statue shows.
            CareerInfo career = new CareerInfo(1, 1);
            LoadingPanel.show(30f, 1f);
            SocketManager.sharedManager().commitCareerSelection(career, delegate (Hashtable successInfo)
            {
                UserData.sharedData().setMyCurrentCareer(career);
                reloadAllMyModel();
                ScreenHud.show(Localization.Get("cancelClothSuccess"), 2f, 0);
                Destroy(this.gameObject);
                LoadingPanel.remove();
            }, delegate (Hashtable failureInfo)
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
        }

        private void didPressTouchArea(GameObject go)
        {
            if (null == model)
            {
                return;
            }
            // A press during an attack is ignored rather than restarting it.
            if (!model.isAttacking())
            {
                model.attack();
            }
        }

        private void reloadAllMyModel()
        {
            // Reads the career back from UserData, so it must run after setMyCurrentCareer, as
            // both success callbacks do; it rebuilds the local character model and broadcasts the
            // change.
            CareerInfo career = UserData.sharedData().currentCareer;
            MyCharacter myCharacter = MainSceneController.sharedController().myCharacter;
            myCharacter.model.initModel(career.getModelId(UserData.getSex()), career.color);
            myCharacter.broadcastChangeCareer(career);
        }
    }
