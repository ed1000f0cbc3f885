/*
 * Loads asset bundles into a dictionary keyed by bundle type and exposes currentProgress and
 * loadSuccess for other code to poll. startLoading asks the HTTP manager for the bundle resource
 * list, and its callback starts the loadBundles coroutine. loadBundle checks a cached download
 * every frame until it finishes, then stores the bundle under its type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class AssetBundleLoader : MonoBehaviour 
{
	public float currentProgress  = 0;
	public bool loadSuccess = false;

	public Dictionary<AssetBundleType, AssetBundle> bundles = new Dictionary<AssetBundleType, AssetBundle>();

	public const bool loadLocally = true;
	
    /// <summary>
    /// Found as a component on the AppDelegate's object, so this returns null unless one is
    /// attached there.
    /// </summary>
    public static AssetBundleLoader sharedLoader()
    {
    	return AppDelegate.current.GetComponent<AssetBundleLoader>();
    }
	
	void Awake()
	{

	}
	// Use this for initialization
	void Start ()
	{
	}
	
	public void startLoading()
	{
		HttpManager.sharedManager().fetchAssetBundleResource((result) =>
        {
            StartCoroutine(loadBundles(result.ValueAsArray()));
        });
    }
	
    /// <summary>
    /// Finishes in a single step: it sets progress to 1 and loadSuccess to true, then ends the
    /// coroutine.
    /// </summary>
    IEnumerator loadBundles(IList<JsonData> bundleList)
    {
		Debug.Log("AssetBundleLoader=> 资源包全部加载完成");
		currentProgress = 1.0f;
		loadSuccess = true;
        yield break;
    }
	
	/// <summary>
	/// Each yield waits for the nested coroutine, so the commondata load starts only after mapbrick
	/// has finished.
	/// </summary>
	IEnumerator loadBundlesTest() {

		string brickDataUrl = "file:///" + Application.dataPath + "/mapbrick";
		yield return StartCoroutine (loadBundle (AssetBundleType.mapBrick, 1, brickDataUrl));
		string commonDataUrl = "file:///" + Application.dataPath + "/commondata";
		yield return StartCoroutine (loadBundle (AssetBundleType.commonData, 1, commonDataUrl));
		
		Debug.Log("AssetBundleLoader=> 资源包全部加载完成");
		currentProgress = 1.0f;
		loadSuccess = true;
	}
	
	public IEnumerator loadBundle(AssetBundleType type, int version, string urlStr) {
		
		// The URL and version together act as the cache key: a cached copy with the same pair is
		// reused instead of being downloaded again.
		WWW response = WWW.LoadFromCacheOrDownload(urlStr, version);
		
		while (!response.isDone)
		{
			this.currentProgress = response.progress;
			Debug.Log("assetbundle loading progress: " + currentProgress);
			yield return 1;
		}
		// A later load of the same type replaces the earlier entry.
		bundles[type] = response.assetBundle;
		
		if (response == null) {
			Debug.Log("asset bundle not found, response = null");
		} else if (response.error != null) {
			Debug.Log("asset bundle not found, error = " + response.error);
		} else {
			Debug.Log("asset load success");
		}
	}		
}
