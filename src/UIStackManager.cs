/*
 * Keeps opened UI objects on a stack. It hides the current top when another UI opens, and shows it
 * again when the UI above it closes.
 */
using UnityEngine;
using System.Collections;

public class UIStackManager : MonoBehaviour {
    public Stack m_UIstack = new Stack();      // 栈
    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="obj_ui"></param>
    public void OpenUI(GameObject obj_ui) {
        if (m_UIstack.Count > 0) {
            GameObject temp = (GameObject)m_UIstack.Peek();
            temp.SetActive(false);
        }
        // The pushed object's own active state is left as it is.
        m_UIstack.Push(obj_ui);
    }

    /// <summary>
    /// 关闭界面，销毁游戏物体
    /// </summary>
    public void CloseUI() {
        // On an empty stack this does nothing. Otherwise it pops and destroys the top object and
        // reactivates the one below, if any.
        if (m_UIstack.Count > 0) {
            GameObject temp = (GameObject)m_UIstack.Pop();
            GameObject.Destroy(temp);
            if (m_UIstack.Count > 0) {
                GameObject obj = (GameObject)m_UIstack.Peek();
                obj.SetActive(true);
            }
        }
    }
}
