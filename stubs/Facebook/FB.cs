// Stand-in for the Facebook SDK (Facebook.Unity): a sign-in service that is not on this machine.
// FB.Init answers initialised at once (IsInitialized true after); ActivateApp, the app-launch
// event for Facebook's statistics, goes nowhere. Nothing signs in.
namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) {
				onInitComplete();
			}
		}

		public static void ActivateApp()
		{
		}
	}
}
