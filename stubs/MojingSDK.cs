// Stand-in for the Mojing headset SDK: the tracker is a device, so resetting it does nothing here.
public static class MojingSDK
{
	public static void Unity_ResetTracker()
	{
	}
}
