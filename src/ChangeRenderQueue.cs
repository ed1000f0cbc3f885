/*
 * When enabled, gives every child renderer's material the configured render queue (3001 by
 * default). On destroy, the same cached renderers are set back to queue 3000.
 */
using UnityEngine;

public class ChangeRenderQueue : MonoBehaviour {
    private Renderer[] rendererList;
    public int rendererQueue = 3001;

	void OnEnable () 
    {
        rendererList = gameObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in rendererList)
        {
            if (r != null && r.material != null)
                r.material.renderQueue = rendererQueue;
        }
	
	}

    /// <summary>
    /// Only the renderers found at the last OnEnable are reset.
    /// </summary>
    void OnDestroy()
    {
        if (rendererList != null)
        {
            foreach (Renderer r in rendererList)
            {
                if (r != null && r.material != null)
                    r.material.renderQueue = 3000;
            }
        }
    }
}
