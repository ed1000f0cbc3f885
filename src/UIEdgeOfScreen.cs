/*
 * Pins this sprite to the screen edge in the direction of an off-screen target, and hides it while
 * the target is visible. Start parents a follower object to the main camera, so the follower's
 * local position gives the target in camera space, and sizes the usable area. Each frame, Update
 * copies the target's position to the follower. When the target is out of view, Update intersects
 * the line from the centre toward that local x, y with the edge rectangle.
 */
using UnityEngine;



public class UIEdgeOfScreen : MonoBehaviour {

    public Transform target;

    public float uiHeight;

    public float uiWidth;

    public GameObject follower;

    private UISprite _sp;

    void Start()
    {
        follower = new GameObject("follower");
        CommonUI.addChild(Camera.main.gameObject, follower);

        _sp = GetComponent<UISprite>();

        // Height comes from the UI root and width from the UI camera's aspect. The sprite's own
        // size is then subtracted so that the sprite stays fully on screen when centred on an
        // edge.
        this.uiHeight = UIRoot.list[0].activeHeight;
        this.uiWidth = this.uiHeight * UICamera.mainCamera.aspect;

        this.uiHeight -= _sp.height;
        this.uiWidth -= _sp.width;
    }

	void Update () {
	    
        if(null == this.target)
        {
            return;
        }

        follower.transform.position = this.target.transform.position;

        if(this.isInViewRange())
        {
            GetComponent<UISprite>().enabled = false;
            return;
        }
        else
        {
            GetComponent<UISprite>().enabled = true;
            Vector3 lclPos = follower.transform.localPosition;
            if(0 != lclPos.x)
            {
                // k is the slope of the ray from the centre. With uiWidth 1000 and uiHeight 600,
                // local (10, 5) gives k = 0.5 and x = 300 / 0.5 = 600, which is past 500, so the
                // side is hit at (500, 250). Local (2, 5) gives k = 2.5 and lands on the top edge
                // at (120, 300).
                float k = lclPos.y / lclPos.x;

                if(lclPos.y > 0)
                {
                    float x = (this.uiHeight / 2) / k;

                    if(x > this.uiWidth / 2)
                    {
                        float y = k * (this.uiWidth / 2);
                        this.transform.localPosition = new Vector3(this.uiWidth / 2, y, 0);
                        return;
                    }
                    else if(x < -this.uiWidth / 2)
                    {
                        float y = k * (-this.uiWidth / 2);
                        this.transform.localPosition = new Vector3(-this.uiWidth / 2, y, 0);
                        return;
                    }
                    else
                    {
                        this.transform.localPosition = new Vector3(x, this.uiHeight / 2, 0);
                        return;
                    }
                }
                else
                {
                    float x = (-this.uiHeight / 2) / k;

                    if(x > this.uiWidth / 2)
                    {
                        float y = k * (this.uiWidth / 2);
                        this.transform.localPosition = new Vector3(this.uiWidth / 2, y, 0);
                        return;
                    }
                    else if(x < -this.uiWidth / 2)
                    {
                        float y = k * (-this.uiWidth / 2);
                        this.transform.localPosition = new Vector3(-this.uiWidth / 2, y, 0);
                        return;
                    }
                    else
                    {
                        this.transform.localPosition = new Vector3(x, -this.uiHeight / 2, 0);
                        return;
                    }
                }
            }
            else
            {
                // When the target is straight above or below, the sprite sits at the centre of the
                // top or bottom edge.
                if(lclPos.y > 0)
                {
                    this.transform.localPosition = new Vector3(0, this.uiHeight / 2, 0);
                    return;
                }
                else
                {
                    this.transform.localPosition = new Vector3(0, -this.uiHeight / 2, 0);
                    return;
                }
            }
        }
	}

    /// <summary>
    /// 检查点是否在摄像机的视野范围内
    /// </summary>
    private bool isInViewRange()
    {
        Vector3 p = Camera.main.WorldToViewportPoint(this.target.position);
        // Viewport x or y outside 0..1 is off screen, and a negative z means the target is behind
        // the camera.
        if(p.x < 0 || p.x > 1 || p.y < 0 || p.y > 1 || p.z < 0)
        {
            return false;
        }

        return true;
    }
}
