using Xunit;

public class AppLovinManifestEditorTests
{
	[Theory]
	[InlineData(Brand.Lornetec, "YOUR_APPLOVIN_SDK_KEY_LORNETEC")]
	[InlineData(Brand.Vair, "YOUR_APPLOVIN_SDK_KEY_WA")]
	public void GetSelectedBrandAppLovinIDGivesTheBrandsKey(Brand brand, string key)
	{
		AdInitializer.ApplicationUploadBrand = brand;
		Assert.Equal(key, AppLovinManifestEditor.GetSelectedBrandAppLovinID());
	}
}
