/*
 * Moves the camera into a close-up view of a target and back. enterCloseMode saves the position,
 * locks movement and zoom, turns off UI input and tweens in, then tilts down and hides the
 * Building and Player layers. exitCloseMode restores the layers, tilts back and tweens to the
 * saved position before unlocking and running the completion.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MainSceneCamera : MoveableCamera
{
	[Header("MainSceneCamera")]
	public bool closeMode;
	public GameObject closeTarget;
	public MainSceneController sceneController;
	private Vector3 originPos;


	protected override bool canRecvTouch()
	{
		if (!base.canRecvTouch())
		{
			return false;
		}

		return true;
	}


	public void enterCloseMode(GameObject target)
	{
		// A repeat call is ignored, so originPos keeps the first saved position.
		if (closeMode)
			return;

		closeTarget = target;
		closeMode = true;
		canMove = false;
		canZoom = false;
		originPos = transform.position;

		// 건물 입장
		sceneController.uiCamera.SetActive(false);
		GetComponent<UICamera>().enabled = false;

		Vector3 forward = transform.forward;
		// Example: target at (0,0,0) with forward (0,-0.71,0.71) gives about (0,9.1,-7.1).
		Vector3 destPos = target.transform.position + new Vector3(0, 2, 0) - forward.normalized * 10.0f;
		transform.DOMove(destPos, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
		{
			StartCoroutine(adjustCloseRotation(target));

			CommonUI.changeLayer(target, LayerMask.NameToLayer("CloseMode"), true);

			// The & 31 keeps the shift within 0..31, and clearing a bit stops this camera drawing
			// that layer.
			GetComponent<Camera>().cullingMask &= ~(1 << ((LayerMask.NameToLayer("Building")) & 31));
			GetComponent<Camera>().cullingMask &= ~(1 << ((LayerMask.NameToLayer("Player")) & 31));
		});
	}


	IEnumerator adjustCloseRotation(GameObject target)
	{
		// Turns 50 degrees per second around the target until the pitch is 15 or less.
		while (transform.eulerAngles.x > 15)
		{
			transform.RotateAround(target.transform.position, -transform.right, Time.deltaTime * 50);
			yield return 0;
		}

		sceneController.closeUiCamera.SetActive(true);
	}



	public void exitCloseMode(System.Action completion = null)
	{
		// Completion still runs here, so callers always get their callback.
		if (!closeMode || null == closeTarget)
		{
			if (null != completion)
				completion();
			return;
		}

		sceneController.closeUiCamera.SetActive(false);
		StartCoroutine(recoverCloseRotation(completion));

		CommonUI.changeLayer(closeTarget, LayerMask.NameToLayer("Building"), true);

		GetComponent<Camera>().cullingMask |= 1 << ((LayerMask.NameToLayer("Building")) & 31);
		GetComponent<Camera>().cullingMask |= 1 << ((LayerMask.NameToLayer("Player")) & 31);
	}


	IEnumerator recoverCloseRotation(System.Action completion)
	{
		// closeMode stays true until the move back finishes.
		while (transform.eulerAngles.x < 45)
		{
			transform.RotateAround(closeTarget.transform.position, transform.right, Time.deltaTime * 50);
			yield return 0;
		}

		transform.DOMove(originPos, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
		{
			sceneController.uiCamera.SetActive(true);
			GetComponent<UICamera>().enabled = true;

			closeMode = false;
			canMove = true;
			canZoom = true;

			if (null != completion)
				completion();
		});
	}
}
