/*
 * Drives a randomly chosen small car model along the map's road bricks, one grid cell at a time.
 * Each step looks at the eight cells around the car. It keeps those holding a road brick, other
 * than the cell it just left, and turns toward the one most in line with its current heading. A
 * half-second linear tween moves it there, and the tween's completion callback starts the next
 * step. The car goes on until no road neighbour is left, then destroys itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class AlongRoad: MonoBehaviour {
    public Vector3Int place;
    public Vector3Int place1;
    public Vector3Int place2;
    public Vector3Int place3;
    public Vector3Int place4;
    public Vector3Int place5;
    public Vector3Int place6;
    public Vector3Int place7;
    public Vector3Int place8;
    public Vector3Int lastPlace;
    
    void Start () { 
        // Integer Random.Range excludes its upper bound, so idx is 1 to 7 and the model is one of
        // TinyCar_1 through TinyCar_7.
        int idx = UnityEngine.Random.Range(1, 8);
        string name = string.Format("TinyCar_{0}", idx);
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Others", name);
        // Without a model the car never starts moving.
        if (null == prefab) { return; }
        GameObject obj = UnityEngine.Object.Instantiate(prefab);
        CommonUI.addChild(this.gameObject, obj);
        obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        moveOneBrick();
    }
    void Update () {}
    
    protected void OnEnable()
    {
    }

    private void moveOneBrick() {
        place = new Vector3Int(transform.position);
        place.y = 0;
        place1 = place.add(0, 0, 1); // lu
        place2 = place.add(1, 0, 1); // u
        place3 = place.add(1, 0, 0); // ru
        place4 = place.add(1, 0, -1); // r
        place5 = place.add(0, 0, -1); // rb
        place6 = place.add(-1, 0, -1); // b
        place7 = place.add(-1, 0, 0); // lb
        place8 = place.add(-1, 0, 1); // l
        
        List<Vector3Int> places = new List<Vector3Int>();
        places.Add(place1);
        places.Add(place2);
        places.Add(place3);
        places.Add(place4);
        places.Add(place5);
        places.Add(place6);
        places.Add(place7);
        places.Add(place8);
        
        List<MapBrick> bricks = new List<MapBrick>();
        for (int i = 0; i < places.Count; i++) {
            Dictionary<Vector3Int, MapBrick> bs = MainSceneController.sharedController().mapBuilder.bricks;
            if (bs.ContainsKey(places[i])) {
                MapBrick brick = bs[places[i]];
                // Skipping lastPlace keeps the car from turning straight back into the cell it has
                // just left.
                if (isRoadBrick(brick.brickId) && !places[i].Equals(lastPlace)) {
                    bricks.Add(brick);
                }
            }
        }
        
        if (bricks.Count == 0) {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }
        
        // Vector3.Angle never exceeds 180, so starting at 360 means the first candidate is always
        // taken. A later candidate replaces it only with a strictly smaller angle, so ties go to
        // the earlier list entry.
        float angle = 360;
        MapBrick targetBrick = null;
        for (int i = 0; i < bricks.Count; i++) {
            MapBrick temp = bricks[i];
            Vector3 disPos = temp.transform.position - transform.position;
            disPos.y = 0;
            float t = Vector3.Angle(transform.forward, disPos);
            if (t < angle) {
                angle = t;
                targetBrick = temp;
            }
        }

        Vector3 transPos = targetBrick.transform.position;
        transPos.y = 1;
        transform.LookAt (transPos);
        Tweener move = transform.DOMove(transPos, 0.5f, false);
        move.SetEase(Ease.Linear);
        move.OnComplete(() => {
            this.moveOneBrick();
        });
        
        // This is set right after the tween starts, so when the callback runs the next step it
        // holds the cell being left.
        lastPlace = place;
    }
    
    /// <summary>
    /// Three inclusive id ranges count as road: for example, 15001 and 15010 match and 15002 does
    /// not.
    /// </summary>
    public static bool isRoadBrick(int brickId) {
        if ((brickId >= 15028 && brickId <= 15045) || (brickId >=  15000 && brickId <= 15001) || (brickId >= 15008 && brickId <= 15015)) {
            return true;
        } else {
            return false;
        }
    }
}
