using Soomla.Store;

// The game's store assets: the one item it sells, the full version.
public class inAppAssets : IStoreAssets
{
	public VirtualGood[] GetGoods()
	{
		return new VirtualGood[] { new VirtualGood("Full Version Pack", "FULL_VERSION_PACK") };
	}

	public VirtualCurrencyPack[] GetCurrencyPacks()
	{
		return new VirtualCurrencyPack[0];
	}
}
