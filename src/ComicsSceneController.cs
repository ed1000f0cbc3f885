using UnityEngine;

public class ComicsSceneController : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
        comicsPlay();
	}

    private void comicsPlay()
    {
        ComicsPlayManager comicsPlayManager = CommonUI.createUI<ComicsPlayManager>(null, null);
        // The coroutine runs on this controller, so entering the game depends on this object
        // staying active until the comic ends.
        StartCoroutine(comicsPlayManager.playComics(() => {
            LoginManager.current.fetchMyInfoAndEnterGame();
        }));
    }
	// Update is called once per frame
	void Update () {
	    
	}
}
