/*
 * Points the player toward their own character when it leaves the main camera's view. Once the
 * static m_onBegin action has fired, Update calls GetState each frame. GetState reads the
 * character's offset from cam_main through a follower object and intersects that direction with a
 * rectangle sized from the UI root. It then picks an up, down, left or right arrow, which
 * ShowArrow places on that edge. Start must run first, because it caches the UI size, head
 * rotations, head radius and character transform; it also loads the player's head icon into the
 * textures. The static isfly flag hides the whole object while set.
 */
using UnityEngine;

public class ArrowCtrl : MonoBehaviour
{

    public Transform trs_arrow;
    public Transform trs_arrow_head;

    public Transform trs_down_arrow;
    public Transform trs_down_arrow_head;

    public Transform trs_left_arrow;
    public Transform trs_left_arrow_head;
    
    public Transform trs_right_arrow;
    public Transform trs_right_arrow_head;

    public Camera cam_ui;
    public Camera cam_main;
    /// <summary>
    /// Shared by every instance: while true, Update deactivates this object, and onBegin clears it.
    /// </summary>
    public static bool isfly;
    /// <summary>
    /// Static hook: each live instance subscribes onBegin in Start and removes it in OnDestroy.
    /// Invoking it is what starts the per-frame arrow updates.
    /// </summary>
    public static System.Action m_onBegin;

    float t=0.7820647f;
    /// <summary>
    /// After the margin taken in Start, half of each of these gives the rectangle that GetState
    /// projects the direction onto.
    /// </summary>
    float uiHeight;
    float uiWidth;
    /// <summary>
    /// Attached under cam_main in Start and moved to the character's world position each frame, so
    /// its localPosition is the character's offset along the camera's own axes.
    /// </summary>
    GameObject follower;
    public UITexture[] texturs = new UITexture[4];
    /// <summary>
    /// Side heads are reset to these cached rotations before the slope angle is added, so their
    /// tilt never builds up over frames.
    /// </summary>
    private Quaternion qua_right, qua_left, qua_up, qua_down;
    /// <summary>
    /// World distance from the up arrow's root to its head, measured once in Start. It is reused as
    /// the radius at which the side-arrow heads sit from their roots.
    /// </summary>
    private float r;
    private Transform trs_player;

    /// <summary>
    /// Slope angle last applied to a side arrow, or -1 before any. ShowArrow skips all work when
    /// the new angle equals it.
    /// </summary>
    private float cur_angel = -1f;

    bool isstart;
    /// <summary>
    /// The follower and UI size must exist before GetState runs, and r is measured from the
    /// starting layout before ShowArrow ever moves a head. Example: an active height of 720 with a
    /// 16:9 aspect gives a width of 1280, so after the margin the rectangle is 1152 by 592.
    /// </summary>
    void Start()
    {
        follower = new GameObject("follower");
        CommonUI.addChild(cam_main.gameObject, follower);

        uiHeight = UIRoot.list[0].activeHeight;
        uiWidth = uiHeight * UICamera.mainCamera.aspect;

        // Keep a margin of 128 inside the computed UI size on each axis, so the arrows follow
        // the actual screen size.
        uiHeight -= 128;
        uiWidth -= 128;


        qua_right = trs_right_arrow_head.rotation;
        qua_left = trs_left_arrow_head.rotation;
        qua_up = trs_arrow_head.rotation;
        qua_down = trs_down_arrow_head.rotation;

        trs_player = MainSceneController.sharedController().myCharacter.transform;
        r = Vector3.Distance(trs_arrow_head.position, trs_arrow.position);

        m_onBegin += onBegin;

        initPlayerHeadIcon();
        
    }

    /// <summary>
    /// A stored HeadIcon entry is loaded asynchronously, and the one downloaded texture is shared
    /// by all four textures; the failure callback does nothing. With no such key, a bundled default
    /// chosen by sex is used. With the key present but empty, no texture is assigned.
    /// </summary>
    void initPlayerHeadIcon()
    {
        if (UserData.sharedData().basic.userResourse.ContainsKey(UserResourseType.HeadIcon))
        {
            if (!string.IsNullOrEmpty(UserData.sharedData().basic.userResourse[UserResourseType.HeadIcon]))
            {
                ImageLoader.sharedLoader().startLoading(UserData.sharedData().basic.userResourse[UserResourseType.HeadIcon], (ww) =>
                {
                    foreach (UITexture tex in texturs)
                    {
                        tex.mainTexture = ww.texture;
                    }

                },()=> {

				}, true);
            }
        }
        else
        {
            if (UserData.sharedData().basic.sex == kSex.male)
            {
                foreach (UITexture tex in texturs)
                {
                    
                    tex.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_male") as Texture2D;
                }
            }
            else
            {
                foreach (UITexture tex in texturs)
                {
                    tex.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_female") as Texture2D;
                }
            }
        }
    }

    /// <summary>
    /// Enables the per-frame update, clears isfly and reactivates the object. Unity calls Update
    /// only on active objects, so after isfly has hidden the object, this is how it comes back.
    /// </summary>
    void onBegin()
    {
        
        isstart = true;
        isfly = false;
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }
  
    //是否在视野内
    bool isInViewRange()
    {
        // Uses Camera.main rather than cam_main. The viewport bounds are exclusive, so a character
        // exactly on an edge counts as outside. A negative z means the character is behind the
        // camera.
        Vector3 _position = UnityEngine.Camera.main.WorldToViewportPoint( trs_player.position);

        if (_position.x <= 0f || _position.x >= 1f || _position.y <= 0f || _position.y >= 1f || _position.z < 0f)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// NO hides all four arrows. Only the two side states tilt their heads with the slope.
    /// </summary>
    enum ArrowState
    {
        NO,
        UP,
        DOWN,
        MIDDLE_LEFT,
        MIDDLE_RIGHT
    }
    /// <summary>
    /// Casts a ray from the rectangle's centre toward the character and finds where it meets the
    /// border. k is the slope y/x of the offset. The local named y holds the x coordinate where the
    /// ray meets the top or bottom edge, and the local named x holds the y coordinate where it
    /// meets a side edge.
    /// </summary>
    void GetState()
    {
        ArrowState state = ArrowState.NO;
        follower.transform.position = trs_player.position;
        Vector3 pos;
        pos = default(Vector3);
        float k = 0;
        if (isInViewRange())
        {
            state = ArrowState.NO;

        }
        else
        {
            Vector3 vec = follower.transform.localPosition;
            // A zero x would make the slope infinite, so offsets straight up or down are handled
            // in the else branch by the sign of y alone.
            if (vec.x != 0)
            {
                k = vec.y / vec.x;

                if (vec.y > 0)
                {
                    // Example with a 1152 by 592 rectangle: offset (1000, 200) gives k = 0.2 and a
                    // top crossing at 296 / 0.2 = 1480. That is past the right edge at 576, so the
                    // side gives 0.2 * 576 = 115.2, and the result is MIDDLE_RIGHT at (576,
                    // 115.2). Offset (100, 500) gives k = 5 and a crossing at 59.2, which is
                    // inside, so the result is UP at (59.2, 296).
                    float y = (uiHeight / 2) / k;
                    //与左右边界相交
                    if (y > uiWidth / 2)
                    {
                        float x = k * (uiWidth / 2);
                        pos = new Vector3(uiWidth / 2, x, 0);
                        if (x > uiHeight / 2)
                        {
                            state = ArrowState.UP;
                        }
                        else if (x >= -uiHeight / 2 && x <= uiHeight / 2)
                        {
                            state = ArrowState.MIDDLE_RIGHT;
                        }
                        else if (x < -uiHeight / 2)
                        {
                            state = ArrowState.DOWN;
                        }
                    }
                    else if (y < -uiWidth / 2)
                    {
                        float x = k * (-uiWidth / 2);
                        pos = new Vector3(-uiWidth / 2, x, 0);
                        if (x > uiHeight / 2)
                        {
                            state = ArrowState.UP;
                        }
                        else if (x >= -uiHeight / 2 && x <= uiHeight / 2)
                        {
                            state = ArrowState.MIDDLE_LEFT;
                        }
                        else if (x < -uiHeight / 2)
                        {
                            state = ArrowState.DOWN;
                        }
                    }
                    else
                    {
                        pos = new Vector3(y, uiHeight / 2, 0);
                        state = ArrowState.UP;
                    }
                }
                else//方向在第三、第四象限
                {
                    // The same construction against the bottom edge: offset (-100, -500) gives k =
                    // 5 and a crossing at -296 / 5 = -59.2, within the width, so the result is
                    // DOWN at (-59.2, -296).
                    float y = (-uiHeight / 2) / k;
                    if (y > uiWidth / 2)
                    {
                        float x = k * (uiWidth / 2);
                        pos = new Vector3(uiWidth / 2, x, 0);
                        if (x > uiHeight / 2)
                        {
                            state = ArrowState.UP;
                        }
                        else if (x >= -uiHeight / 2 && x <= uiHeight / 2)
                        {
                            state = ArrowState.MIDDLE_RIGHT;
                        }
                        else if (x < -uiHeight / 2)
                        {
                            state = ArrowState.DOWN;
                        }
                    }
                    else if (y < -uiWidth / 2)
                    {
                        float x = k * (-uiWidth / 2);
                        pos = new Vector3(-uiWidth / 2, x, 0);
                        if (x > uiHeight / 2)
                        {
                            state = ArrowState.UP;
                        }
                        else if (x >= -uiHeight / 2 && x <= uiHeight / 2)
                        {
                            state = ArrowState.MIDDLE_LEFT;
                        }
                        else if (x < -uiHeight / 2)
                        {
                            state = ArrowState.DOWN;
                        }
                    }
                    else
                    {
                        pos = new Vector3(y, -uiHeight / 2, 0);
                        state = ArrowState.DOWN;
                    }
                }

            }
            else
            {
                if (vec.y > 0)
                {
                    pos = new Vector3(0, uiHeight / 2, 0);
                    state = ArrowState.UP;
                }
                else
                {
                    pos = new Vector3(0, -uiHeight / 2, 0);
                    state = ArrowState.DOWN;
                }
            }
        }
        ShowArrow(pos, state, k);
    }

    void OnDestroy()
    {
        m_onBegin -= onBegin;
    }
    /// <summary>
    /// Keeps exactly one arrow root active and deactivates the other three, or all four for NO. cur
    /// is the slope as an angle strictly between -90 and 90 degrees. When it equals the last
    /// side-arrow angle, the method returns before any activation or placement, leaving the arrows
    /// as they were.
    /// </summary>
    void ShowArrow(Vector3 pos, ArrowState state, float k)
    {
        float cur = Mathf.Atan(k) * Mathf.Rad2Deg;
        if (cur_angel == cur)
        {
            return;
        }
        switch (state)
        {
            case ArrowState.NO:
                {
                    if (trs_arrow.gameObject.activeSelf)
                    {
                        trs_arrow.gameObject.SetActive(false);
                    }
                    if (trs_down_arrow.gameObject.activeSelf)
                    {
                        trs_down_arrow.gameObject.SetActive(false);
                    }
                    if (trs_left_arrow.gameObject.activeSelf)
                    {
                        trs_left_arrow.gameObject.SetActive(false);
                    }
                    if (trs_right_arrow.gameObject.activeSelf)
                    {
                        trs_right_arrow.gameObject.SetActive(false);
                    }
                }
                break;
            case ArrowState.UP:
                {
                    if (!trs_arrow.gameObject.activeSelf)
                    {
                        trs_arrow.gameObject.SetActive(true);
                    }
                    if (trs_down_arrow.gameObject.activeSelf)
                    {
                        trs_down_arrow.gameObject.SetActive(false);
                    }
                    if (trs_left_arrow.gameObject.activeSelf)
                    {
                        trs_left_arrow.gameObject.SetActive(false);
                    }
                    if (trs_right_arrow.gameObject.activeSelf)
                    {
                        trs_right_arrow.gameObject.SetActive(false);
                    }
                    // Only pos.x is used: the root is pinned to the top edge, and the head's local
                    // position and direction are fixed, pointing straight up.
                    trs_arrow.localPosition = new Vector3(pos.x, uiHeight / 2, 0);
                    trs_arrow_head.localPosition = new Vector3(0, 50, 0);
                    trs_arrow_head.up = Vector3.up;
                }
                break;
            case ArrowState.DOWN:
                {
                    if (!trs_down_arrow.gameObject.activeSelf)
                    {
                        trs_down_arrow.gameObject.SetActive(true);
                    }
                    if (trs_arrow.gameObject.activeSelf)
                    {
                        trs_arrow.gameObject.SetActive(false);
                    }
                    if (trs_left_arrow.gameObject.activeSelf)
                    {
                        trs_left_arrow.gameObject.SetActive(false);
                    }
                    if (trs_right_arrow.gameObject.activeSelf)
                    {
                        trs_right_arrow.gameObject.SetActive(false);
                    }
                    // The down arrow sits 60 units below the bottom edge, with its head's local
                    // offset fixed and pointing down.
                    trs_down_arrow.localPosition = new Vector3(pos.x, -uiHeight / 2 - 60, 0);
                    trs_down_arrow_head.localPosition = new Vector3(0f, -50, 0);
                    trs_down_arrow_head.up = -Vector3.up;
                }
                break;
            case ArrowState.MIDDLE_LEFT:
                {
                    if (!trs_left_arrow.gameObject.activeSelf)
                    {
                        trs_left_arrow.gameObject.SetActive(true);
                    }
                    if (trs_arrow.gameObject.activeSelf)
                    {
                        trs_arrow.gameObject.SetActive(false);
                    }
                    if (trs_down_arrow.gameObject.activeSelf)
                    {
                        trs_down_arrow.gameObject.SetActive(false);
                    }
                    if (trs_right_arrow.gameObject.activeSelf)
                    {
                        trs_right_arrow.gameObject.SetActive(false);
                    }


                    trs_left_arrow.localPosition = new Vector3(-uiWidth / 2, pos.y, 0);
                    cur_angel = cur;
                    // Resetting to the cached rotation before adding cur keeps the tilt absolute.
                    trs_left_arrow_head.rotation = qua_left;
                    trs_left_arrow_head.rotation = Quaternion.Euler(trs_left_arrow_head.eulerAngles + new Vector3(0, 0, cur));
                    // The head is placed in world space at distance r from the root, opposite the
                    // slope angle, because a left-side target has negative x. Example: offset (-1,
                    // -1) gives k = 1 and cur = 45, so the head lands at the root minus (0.707r,
                    // 0.707r), toward the lower left.
                    trs_left_arrow_head.position = new Vector3(trs_left_arrow.position.x - r * Mathf.Cos(cur * Mathf.Deg2Rad), trs_left_arrow.position.y - r * Mathf.Sin(cur * Mathf.Deg2Rad), trs_left_arrow.position.z);
                }
                break;
            case ArrowState.MIDDLE_RIGHT:
                {
                    if (!trs_right_arrow.gameObject.activeSelf)
                    {

                        trs_right_arrow.gameObject.SetActive(true);
                    }
                    if (trs_arrow.gameObject.activeSelf)
                    {
                        trs_arrow.gameObject.SetActive(false);
                    }
                    if (trs_down_arrow.gameObject.activeSelf)
                    {
                        trs_down_arrow.gameObject.SetActive(false);
                    }
                    if (trs_left_arrow.gameObject.activeSelf)
                    {
                        trs_left_arrow.gameObject.SetActive(false);
                    }

                    trs_right_arrow.localPosition = new Vector3(uiWidth / 2, pos.y, 0);
                    cur_angel = cur;
                    trs_right_arrow_head.rotation = qua_right;
                    trs_right_arrow_head.rotation = Quaternion.Euler(trs_right_arrow_head.eulerAngles + new Vector3(0, 0, cur));
                    // Mirror of the left case: offset (1, 1) gives cur = 45 and a head at the root
                    // plus (0.707r, 0.707r).
                    trs_right_arrow_head.position = new Vector3(trs_right_arrow.position.x + r * Mathf.Cos(cur * Mathf.Deg2Rad), trs_right_arrow.position.y + r * Mathf.Sin(cur * Mathf.Deg2Rad), trs_right_arrow.position.z);
                }
                break;
        }
    }
    /// <summary>
    /// GetState runs on every frame once started, before isfly decides whether the object stays
    /// visible.
    /// </summary>
    void Update()
    {
        if (isstart)
        {
            GetState();
            if (isfly)
            {
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
            }
            else
            {
                if (!gameObject.activeSelf) { gameObject.SetActive(true); }
            }
        }
    }

}
