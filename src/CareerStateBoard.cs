/*
 * Shows a career's localized name and four star ratings, each star a sprite chosen from the
 * career's stats when reload is called; career must be assigned before reload, and nothing
 * refreshes on its own.
 */
using UnityEngine;

    public class CareerStateBoard : MonoBehaviour
    {
        public CareerInfo career;

        public UISprite attackStar;
        public UISprite rangeStar;
        public UISprite agilityStar;
        public UISprite luckStar;
        public UILabel nameLabel;

        void Start()
        {
        }

        void Update()
        {
        }

        public void reload()
        {
            CareerManager careerManager = CareerManager.sharedManager();
            string careerName = careerManager.getCareerName(career.careerId, UserData.getSex(), career.color);
            nameLabel.text = careerName;

            // Attack, agility and luck give one star per ten points and range one star per two
            // points, each clamped to 0–5; for example attackPower 37 gives 3 stars, and
            // attackRange 13 gives 6, which clamps to 5.
            int attackStarNum = career.attackPower / 10;
            attackStarNum = Mathf.Clamp(attackStarNum, 0, 5);
            attackStar.spriteName = string.Format("ui_clothesshop_star{0}", attackStarNum);

            int rangeStarNum = career.attackRange / 2;
            rangeStarNum = Mathf.Clamp(rangeStarNum, 0, 5);
            rangeStar.spriteName = string.Format("ui_clothesshop_star{0}", rangeStarNum);

            int agilityStarnum = Mathf.Clamp(career.agility / 10, 0, 5);
            agilityStar.spriteName = string.Format("ui_clothesshop_star{0}", agilityStarnum);

            int luckStarNum = Mathf.Clamp(career.luck / 10, 0, 5);
            luckStar.spriteName = string.Format("ui_clothesshop_star{0}", luckStarNum);
        }
    }
