/*
 * Holds the player's guide-completion bits and routes manual triggers to Guide components on the
 * same GameObject. The instance that most recently ran Awake is exposed as current, which the
 * guides use to test and set flags. Changing a flag uploads the guide flags through SocketManager,
 * while logging out only clears them locally. Each typed trigger method looks up its guide
 * component and calls manuallyTrigger, doing nothing if that component is absent.
 */
using UnityEngine;

public class GuideController : MonoBehaviour {

	public static GuideController current;
	
	/// <summary>
	/// Bit set of completed guides, one bit per GuideFlag constant; 0 means no guide is marked
	/// done.
	/// </summary>
	public long guideFlag = 0x0L;
	
	protected void Awake()
	{
		current = this;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onLogout()
	{
		// Clears the bits locally without an upload.
		guideFlag = 0L;
	}
	
	/// <summary>
	/// flagBit may hold several bits, and all of them are set or cleared together. Example: with
	/// guideFlag 6 (enterHome and attack), clearing attack (4) gives 6 &amp; ~4 = 2.
	/// </summary>
	public void setGuideFlag(long flagBit, bool val)
	{
		if (val) {
			guideFlag |= flagBit;
		} else {
			guideFlag &= ~flagBit;
		}
		// Uploads after every call, even when the bit already had the requested value.
		SocketManager.sharedManager().uploadUserGuideFlag(null, null);
	}
	
	/// <summary>
	/// True if any bit of flagBit is set, so a multi-bit mask passes when only one of its bits is
	/// set.
	/// </summary>
	public bool getGuideFlag(long flagBit)
	{
		long test = guideFlag & flagBit;
		return (test != 0);
	}
	
	public void triggerFirstEnterGameGuide(Guide_FirstEnterGame.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_FirstEnterGame>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerAttackGuide(Guide_Attack.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_Attack>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerLocateGuide(Guide_Locate.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_Locate>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerBackPackGuide(Guide_BackPack.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_BackPack>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerBuildVillaGuide(Guide_BuildVilla.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_BuildVilla>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerFirstEnterHomeGuide(Guide_FirstEnterHome.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_FirstEnterHome>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerFindSbGuide(Guide_FindSb.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_FindSb>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerSummonCatGuide(Guide_SummonCat.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_SummonCat>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerLuxuryChangeGuide(Guide_LuxuryChange.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_LuxuryChange>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerPutFurnitureGuide(Guide_PutFurniture.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_PutFurniture>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	public void triggerUpgradeVillaGuide(Guide_UpgradeVilla.kStep step, object para = null)
	{
		var guide = GetComponent<Guide_UpgradeVilla>();
		if(guide != null){
			guide.manuallyTrigger((int)step, para);
		}
	}
	
	/// <summary>
	/// Generic form of the typed trigger methods. T is fetched as a component and cast to Guide, so
	/// a missing T, or a T that is not a Guide, makes the call a no-op.
	/// </summary>
	public void triggerGuide<T>(int step, object para = null)
	{
		var guide = GetComponent<T>() as Guide;
		if(guide != null){
			guide.manuallyTrigger(step, para);
		}
	}
}
