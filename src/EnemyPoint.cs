/*
 * Spawns an enemy at a map point unless the player has already farmed that point. EnemyPointJson
 * is the serializable shape of a point: an id, x and z coordinates, and an enemy type. In Start,
 * EnemyPoint checks its pointId against the user's farmed list. A farmed point deactivates itself.
 * Otherwise the point creates the enemy, links it back, registers it with the main scene, and
 * places it at its own position.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class EnemyPointJson {
	public string 	id;
	public int 		x;
	public int 		z;
	public int 		type;
}

public class EnemyPoint : MonoBehaviour {

	public string pointId;
	public UniquePos uniquePos;
	public int enemyType;

	void Start () {
	
		if (hasFarmed ()) {
			gameObject.SetActive(false);
		}
		else {
			spawnEnemy();
		}
	}

	void Update () {
	
	}

	private bool hasFarmed() {
		List<string> farmedIds = UserData.sharedData().farmedEnemyPointList;
		// Compares ids exactly; one match is enough.
		if (farmedIds.Exists(farmedId => farmedId == pointId)) {
			return true;
		}

		return false;
	}

	private void spawnEnemy() {

		MainSceneController sceneController = MainSceneController.sharedController ();

		Enemy enemy = Enemy.createEnemy (enemyType);
		// The enemy keeps references to this point and to the scene controller, and is added to
		// the controller's enemies list.
		enemy.enemyPoint = this;
		enemy.sceneController = sceneController;
		sceneController.enemies.Add (enemy);


		CommonUI.addChild (sceneController.enemyNode, enemy.gameObject);
		// The world position is set after the enemy is parented under enemyNode.
		enemy.transform.position = transform.position;
	}
}
