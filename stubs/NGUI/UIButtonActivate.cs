// Stand-in for NGUI (UIButtonActivate): a tap on its object sets the target object active or
// inactive (state), e.g. a panel's close button that hides its panel.
using UnityEngine;

public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		if (enabled && target != null) target.SetActive(state);
	}
}
