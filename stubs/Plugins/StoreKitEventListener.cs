// Stand-in for the StoreKit purchase listener: only the switch the screens use to let taps through.
// Nothing is ever bought here: billing answers unpaid.
public static class StoreKitEventListener
{
	public static bool isGuiEnable;
}
