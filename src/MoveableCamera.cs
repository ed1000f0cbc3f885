/*
 * Drives a camera from single-finger drags, two-finger pinches and keyboard keys, and can glide it
 * toward a chosen object. Each frame, Update checks canRecvTouch and then runs detectTouch and
 * detectKeyboard. Without a lookAt target, drags pan the camera at a constant height and limitMove
 * clamps the result. With a target, drags orbit the camera around it or spin the target instead.
 * Zooming moves the camera along its own forward axis, and the result is pulled back when
 * zoomLimit bounds are crossed. moveCameraToObj runs its move as a coroutine on
 * CoroutineHelper.current and calls the completion afterwards.
 */
using UnityEngine;
using System.Collections;

public class MoveableCamera : MonoBehaviour 
{
	//移动限制
	[System.Serializable]
	public class MoveLimit
	{
		/// <summary>
		/// Bounds on the camera's localPosition, which limitMove applies. moveCameraToObjTask also
		/// applies them to its destination. Each axis is clamped only when its own flag is set.
		/// </summary>
		public bool limitX;
		public bool limitZ;
		public float xMin;
		public float xMax;
		public float zMin;
		public float zMax;
	}
	//视角朝向
	[System.Serializable ]
	public class LookAt
	{
		//注视对象
		public Transform target;
		
		//是否仅水平（Y轴）方向移动
		public bool horizontalOnly;
		
		//是否控制目标对象的旋转，而非保持被注视对象不变的情况下，移动摄像机
		public bool rotateTargetInsteadOfCamera;
		
		/// <summary>
		/// Pixels of drag per degree of rotation. At 5, a 50-pixel drag turns the view 10 degrees.
		/// </summary>
		public float rotateDivide = 5f;
	}
	//视角范围
	[System.Serializable]
	public class ZoomLimit
	{
		/// <summary>
		/// World-space height bounds that are checked after every zoom step, only when limitY is
		/// set.
		/// </summary>
		public bool limitY;
		public float yMin;
		public float yMax;
	}
	//是否允许移动
	public bool canMove;
	//是否允许缩放
	public bool canZoom;
	
	/// <summary>
	/// Start overwrites both of these with 0.05 and 20, so the initializers and any inspector
	/// values never take effect.
	/// </summary>
	public float zoomSpeed = 0.3f;
	public float moveDivide = 100f;
	
	public MoveLimit moveLimit;
	public LookAt lookAt;
	public ZoomLimit zoomLimit;
	
	/// <summary>
	/// Set by touch and keyboard panning, so other code can tell that the camera is being dragged.
	/// </summary>
	public bool isMoving;
	
	// Use this for initialization
	void Start () 
	{	
		// With moveDivide at 20, a 40-pixel drag pans the camera 2 units.
		moveDivide = 20f;
		zoomSpeed = 0.05f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// When canRecvTouch refuses input, keyboard handling is skipped as well as touch.
		if (canRecvTouch())
		{
			detectTouch();
			
			detectKeyboard();
		}
	}
	
	//检测触控事件
	void detectTouch()
	{
		if (Input.touchCount == 1) //单指
		{
			if (!canMove)
			{
				return;
			}
			
			Touch touch = Input.GetTouch(0);//触摸点0
			if (touch.phase == TouchPhase.Moved)//触点移动事件
			{
				Debug.Log("detect touch moved");
				
				// isMoving becomes true on a Moved phase and false on any other phase of a single
				// touch, such as Began, Stationary or Ended.
				isMoving = true;
				
				if (lookAt.target != null)
				{
					// The target's position is the pivot, so orbiting keeps the camera's distance
					// to the target.
					float offsetX = touch.deltaPosition.x/lookAt.rotateDivide;
					if (lookAt.rotateTargetInsteadOfCamera)
					{
						lookAt.target.Rotate(new Vector3(0, offsetX, 0));
					}
					else
					{
						transform.RotateAround(lookAt.target.transform.position, Vector3.up, offsetX);
					}
					
					if (!lookAt.horizontalOnly)
					{
						// The sign is negated so that dragging upward tilts the view the opposite
						// way. The axis is the camera's own right vector, so the tilt follows the
						// current orbit angle.
						float offsetY = -touch.deltaPosition.y/lookAt.rotateDivide;
						transform.RotateAround(lookAt.target.transform.position, transform.right, offsetY);
					}
				}
				else
				{
					// Both offsets are negated so the scene follows the finger: dragging right
					// moves the camera left.
					double offsetX = -touch.deltaPosition.x/moveDivide;
					double offsetY = -touch.deltaPosition.y/moveDivide;
					
					float xRadian = Mathf.Deg2Rad * transform.eulerAngles.x;
					Debug.LogFormat("offsetX = {0},offsetY={1}\ndeltaPixelX={2},deltaPixelY={3}",
					                offsetX,offsetY,touch.deltaPosition.x,touch.deltaPosition.y);
					
					// This splits the vertical drag between local up (by the sine of the pitch)
					// and local forward (by the cosine). The two parts cancel vertically, so the
					// camera moves horizontally and keeps its height. At a pitch of 90 degrees
					// (looking straight down), all of it goes to local up, which then points
					// horizontally forward.
					transform.Translate((float)offsetX, (float)offsetY * Mathf.Sin(xRadian), (float)offsetY * Mathf.Cos(xRadian));
					
					limitMove();
				}
				
			}
			else 
			{
				isMoving = false;
			}
		}
		else if (Input.touchCount == 2)//捏合
		{
			if (!canZoom)
			{
				return;
			}
			
			Touch tch0 = Input.GetTouch (0);//触点0
			Touch tch1 = Input.GetTouch (1);//触点1
			Vector2 prevPosTch0 = tch0.position - tch0.deltaPosition;//触点0上一个位置
			Vector2 prevPosTch1 = tch1.position - tch1.deltaPosition;//触点1上一个位置
			Vector2 dif = prevPosTch0 - prevPosTch1;
			float difMag = dif.magnitude;//上一个位置两触点的距离
			float curMag = (tch0.position - tch1.position).magnitude;//当前位置两触点的距离
			// Example: fingers that were 200 pixels apart and are now 150 apart give dist = 50.
			// With zoomSpeed at 0.05, the camera then moves 2.5 units backward along its forward
			// axis.
			float dist = difMag - curMag;//与移动方向无关,dist= (+),近; (-),远
			
			// The position before the zoom is kept so that an out-of-range result can be
			// recomputed from both positions and the crossed bound.
			Vector3 prevPosition = transform.position;
			
			transform.Translate(0, 0, -dist*zoomSpeed);
			//限定缩放高度
			if (zoomLimit.limitY)
			{
				Vector3 currentPos = transform.position;
				if (currentPos.y > zoomLimit.yMax)
				{
					Vector3 newPos = CommonUI.get3rdPointWithY(prevPosition, currentPos, zoomLimit.yMax);
					transform.position = newPos;
				}
				else if (currentPos.y < zoomLimit.yMin)
				{
					Vector3 newPos = CommonUI.get3rdPointWithY(prevPosition, currentPos, zoomLimit.yMin);
					transform.position = newPos;
				}
			}
		}
	}

	
	//using keyboard for normal testing
	void detectKeyboard()
	{
		if (canMove)
		{
			if (null == lookAt.target)
			{
				//左右移动
				float leftRight = Input.GetAxis("Horizontal")*Time.deltaTime * 25f;
				transform.Translate(leftRight, 0, 0);
				
				//上下移动
				float upDown = Input.GetAxis("Vertical") * Time.deltaTime * 25f;
				float xRadian = Mathf.Deg2Rad * transform.eulerAngles.x;
				transform.Translate(0, upDown * Mathf.Sin(xRadian), upDown * Mathf.Cos(xRadian));
				
				limitMove();
				
				// isMoving is cleared only when no finger is down, so this does not undo a flag
				// that detectTouch set in the same frame.
				if (!Mathf.Approximately(leftRight, 0f) || !Mathf.Approximately(upDown, 0f))
				{
					isMoving = true;
				}
				else if (Input.touchCount == 0)
				{
					isMoving = false;
				}
			}
			else
			{
				float offsetX = 0f;
				//绕目标旋转
				if(Input.GetKey(KeyCode.A))
				{//向左
					offsetX = -Time.deltaTime*50f;
				}
				else if(Input.GetKey(KeyCode.D))
				{//向右
					offsetX = Time.deltaTime*50f;
				}
				
				if (lookAt.rotateTargetInsteadOfCamera)
				{
					lookAt.target.Rotate(new Vector3(0, offsetX, 0));
				}
				else
				{
					transform.RotateAround(lookAt.target.transform.position, Vector3.up, offsetX);
				}
				
				if (!lookAt.horizontalOnly)
				{
					//垂直方向(左右不变)
					float offsetY = 0f;
					if (Input.GetKey(KeyCode.W))
					{//上
						offsetY = -Time.deltaTime*50f;
					}
					else if(Input.GetKey(KeyCode.S))
					{//下

						offsetY = Time.deltaTime*50f;
					}
					
					if (lookAt.rotateTargetInsteadOfCamera)
					{
						lookAt.target.Rotate(new Vector3(offsetY, 0, 0));
					}
					else
					{
						// Unlike touch tilting, this uses the world X axis rather than the
						// camera's right vector.
						transform.RotateAround(lookAt.target.transform.position, Vector3.right, offsetY);
					}
				}
			}
		}
		
		if (canZoom)
		{
			Vector3 prevPosition = transform.position;
			bool zoomed = false;
			//缩放视角
			if(Input.GetKey(KeyCode.Z))
			{//拉近
				transform.Translate(0, 0, -Time.deltaTime*10f);
				zoomed = true;
			}
			else if(Input.GetKey(KeyCode.X))
			{//拉远
				transform.Translate(0, 0, Time.deltaTime*10f);
				zoomed = true;
			}
			//限定缩放高度
			if (zoomed && zoomLimit.limitY)
			{
				Vector3 currentPos = transform.position;
				if (currentPos.y > zoomLimit.yMax)
				{
					Vector3 newPos = CommonUI.get3rdPointWithY(prevPosition, currentPos, zoomLimit.yMax);
					transform.position = newPos;
				}
				else if (currentPos.y < zoomLimit.yMin)
				{
					Vector3 newPos = CommonUI.get3rdPointWithY(prevPosition, currentPos, zoomLimit.yMin);
					transform.position = newPos;
				}
			}
		}
	}
	//是否接收触控
	protected virtual bool canRecvTouch()
	{
		// When the touch is over UI, the camera ignores it. The method is virtual so that
		// subclasses can add their own conditions.
		if (Utils.isTouchOnUI())
		{
			return false;
		}
		return true;	
	}
	
	void limitMove()
	{
		if (moveLimit.limitX  || moveLimit.limitZ)
		{
			// Only X and Z are clamped. Y passes through unchanged, so the height stays under the
			// control of zoomLimit.
			Vector3 localPos = transform.localPosition;
			float localX = localPos.x;
			float localZ = localPos.z;
			
			if (moveLimit.limitX)
			{
				localX = Mathf.Clamp(localPos.x, moveLimit.xMin, moveLimit.xMax);
			}
			if (moveLimit.limitZ)
			{
				localZ = Mathf.Clamp(localPos.z, moveLimit.zMin, moveLimit.zMax);
			}
			
			transform.localPosition = new Vector3(localX, localPos.y, localZ);
		}
	}
	
	/// <summary>
	/// Moves the camera to object.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	public void moveCameraToObj(GameObject obj, bool animation = false, System.Action completion = null)
	{
		CoroutineHelper.current.StartCoroutine(moveCameraToObjTask(obj, animation, completion));
	}

	System.Collections.IEnumerator moveCameraToObjTask(GameObject obj, bool animation, System.Action completion)
	{
		Camera camera = GetComponent<Camera>();
		Vector3 srcPos = camera.transform.position;
		// The destination is derived from the camera's forward direction, the object's position
		// and the current height. It is then clamped to the move limits, so the camera may stop
		// short of the object.
		Vector3 dstPos = Utils.getPointOnLine_vp(camera.transform.forward, obj.transform.position, srcPos.y);
		if (moveLimit.limitX)
		{
			dstPos.x = Mathf.Clamp(dstPos.x, moveLimit.xMin, moveLimit.xMax);
		}
		if (moveLimit.limitZ)
		{
			dstPos.z = Mathf.Clamp(dstPos.z, moveLimit.zMin, moveLimit.zMax);
		}

		if (animation)
		{
			float time = 0f;
			//规定每单位移动需要0.02秒(与摄像机移动速度相关)
			float period = Vector3.Distance(dstPos, srcPos) * 0.02f;
			if (period <= 0f)
			{
				period = 0.1f;
			}

			// DisableTouch.begin and DisableTouch.end bracket the frames of the animated move.
			DisableTouch.begin(-1);
			// The loop ends once X and Z approximately match the destination. Y is set to the
			// destination height from the first frame onward.
			while (!Mathf.Approximately(camera.transform.position.x, dstPos.x) || !Mathf.Approximately(camera.transform.position.z, dstPos.z))
			{
				camera.transform.position = new Vector3(Mathf.SmoothStep(srcPos.x, dstPos.x, time / period),
				                                        dstPos.y,
				                                        Mathf.SmoothStep(srcPos.z, dstPos.z, time / period));
				time += Time.deltaTime;
				if (time > period)
				{
					// Capping time at period drives SmoothStep to exactly 1, so the loop is
					// guaranteed to reach the destination and exit.
					time = period;
				}
				yield return 0;
			}
			DisableTouch.end();

			Utils.safeInvoke(completion);
		}
		else
		{
			camera.transform.position = dstPos;
			Utils.safeInvoke(completion);
		}
	}
}
