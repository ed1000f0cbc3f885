/*
 * Test scene holding inspector references. Its one helper makes a label's embedded links
 * clickable: it logs the link under the click, and for the link prop it opens a ServerListItem at
 * the clicked point.
 */
using UnityEngine;

public class TestSceneController: MonoBehaviour {
    
    public GameObject cube;
    public GameObject obj;
    public GameObject sp;
    public GameObject coinSp;
    
    public UILabel testLabel;
    public Vector3 pos;

    public MoveableCamera camera;

    void Start () {

    }
    
    void Update () {
    }
    
    private void UseUrlToClickPartOfLabel() {
        UIEventListener.Get(testLabel.gameObject).onClick = (GameObject go) => {
            string url = testLabel.GetUrlAtPosition(UICamera.lastHit.point);
            Debug.Log("url = " + url);
            if (url == "prop") {
                ServerListItem item = CommonUI.createUI<ServerListItem>();
                item.transform.position = UICamera.lastHit.point;
            }
        };
    }
}
