/*
 * Furniture that, when pressed in the player's own room, opens the outfit panel for the clothes
 * encoded in its id.
 */
using UnityEngine;

    public class ClothStatue : Furniture
    {
        protected override void Start()
        {
            base.Start();
        }

        protected override void Update()
        {
            base.Update();
        }

        protected override void didPressInMyRoom()
        {
            // For example, furnitureId 203005 gives clothesId 5 and color 3.
            int clothesId = furnitureId % 1000;
            int color = (furnitureId / 1000) % 100;
            CareerInfo career = new CareerInfo(clothesId, color);
            ClothStatuePanel panel = CommonUI.createUI<ClothStatuePanel>();
            panel.career = career;
            AudioPlayer.current.playSound("openPanel", 1f);
        }
    }
