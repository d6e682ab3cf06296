/*
 * Checks the manifest editor against real files in a fresh temporary folder. Each test sets the
 * static brand, calls the editor and then reads the written AndroidManifest.xml back through an
 * XPath query on its meta-data values.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

// One class: its tests change the current folder and the static brand, so they must not run in parallel.
public class AppLovinManifestEditorTests
{
	const string Manifest = "Assets/Plugins/Android/AndroidManifest.xml";

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts in its own empty folder and
	/// the relative Manifest path resolves inside it.
	/// </summary>
	public AppLovinManifestEditorTests()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
	}

	static string Values(string name)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Manifest);
		XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
		ns.AddNamespace("android", "http://schemas.android.com/apk/res/android");
		XmlNodeList nodes = doc.SelectNodes("/manifest/application/meta-data[@android:name='" + name + "']/@android:value", ns);
		// Joins every match with commas, so a duplicated key reads as "a,b" and a missing one
		// reads as "".
		return string.Join(",", nodes.Cast<XmlNode>().Select(n => n.Value));
	}

	static void Write(string xml)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Manifest));
		// Declares the android namespace on the root so that the query's android: prefix matches
		// attributes in the written file.
		File.WriteAllText(Manifest, "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\">" + xml + "</manifest>");
	}

	[Theory]
	[InlineData(Brand.Lornetec, "YOUR_APPLOVIN_SDK_KEY_LORNETEC")]
	[InlineData(Brand.Vair, "YOUR_APPLOVIN_SDK_KEY_WA")]
	public void GetSelectedBrandAppLovinIDGivesTheBrandsKey(Brand brand, string key)
	{
		AdInitializer.ApplicationUploadBrand = brand;
		Assert.Equal(key, AppLovinManifestEditor.GetSelectedBrandAppLovinID());
	}

	[Fact]
	public void GenerateManifestWritesTheBrandsKeyInAnEmptyFolder()
	{
		AdInitializer.ApplicationUploadBrand = Brand.BrasaLix;
		AppLovinManifestEditor.GenerateManifest();
		Assert.Equal("YOUR_APPLOVIN_SDK_KEY_JS", Values("applovin.sdk.key"));
	}

	[Fact]
	public void CheckAndFixManifestReplacesTheOldKeyAndKeepsOtherMetaData()
	{
		Write("<application><meta-data android:name=\"other\" android:value=\"1\" /><meta-data android:name=\"applovin.sdk.key\" android:value=\"old\" /></application>");
		AdInitializer.ApplicationUploadBrand = Brand.Lornetec;
		Assert.True(AppLovinManifestEditor.CheckAndFixManifest());
		Assert.Equal("YOUR_APPLOVIN_SDK_KEY_LORNETEC", Values("applovin.sdk.key"));
		Assert.Equal("1", Values("other"));
	}

	[Fact]
	public void CheckAndFixManifestFailsWithoutManifestOrApplication()
	{
		Assert.False(AppLovinManifestEditor.CheckAndFixManifest());
		// An empty body leaves a manifest root with no application element.
		Write("");
		Assert.False(AppLovinManifestEditor.CheckAndFixManifest());
	}
}
