/*
 * Makes sure the Android manifest under Assets/Plugins/Android has an AppLovin SDK key meta-data
 * entry for the brand chosen in AdInitializer.ApplicationUploadBrand. GenerateManifest writes a
 * minimal manifest if none exists and then calls CheckAndFixManifest. That method loads the XML
 * and finds the manifest and application elements with FindChildNode. It then locates or creates
 * the meta-data tag with FindElementWithAndroidName, writes the key from
 * GetSelectedBrandAppLovinID, and saves. Attributes go in the namespace bound to the android
 * prefix on the manifest element.
 */
using UnityEngine;
using System.IO;
using System.Xml;

public class AppLovinManifestEditor
{
	private static string appLovinMetaTagName = "applovin.sdk.key";
	private static string manifestPath = "Assets/Plugins/Android/AndroidManifest.xml";
    
	public static void GenerateManifest()
	{
		// An existing manifest is never replaced, only edited. The stub declares the android
		// namespace and an empty application element so that the lookups in CheckAndFixManifest
		// succeed.
		if (!File.Exists(manifestPath))
		{
			Directory.CreateDirectory(Path.GetDirectoryName(manifestPath));
			File.WriteAllText(manifestPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\">\n\t<application />\n</manifest>\n");
		}
		CheckAndFixManifest();
	}
	
	/// <summary>
	/// Sets the selected brand's key as the applovin.sdk.key meta-data of the manifest's application,
	/// adding the tag when there is none; false when the manifest or its application is missing.
	/// </summary>
	public static bool CheckAndFixManifest()
	{
		if (!File.Exists(manifestPath))
		{
			Debug.Log("Missing " + manifestPath);
			return false;
		}
		XmlDocument doc = new XmlDocument();
		doc.Load(manifestPath);
		// Searching the document's direct children means manifest must be the root element, and
		// application must then be a direct child of it.
		XmlNode manifest = FindChildNode(doc, "manifest");
		XmlNode application = manifest == null ? null : FindChildNode(manifest, "application");
		if (application == null)
		{
			Debug.Log("No manifest or application element in " + manifestPath);
			return false;
		}
		// The same namespace is used for the lookup and for the new attributes, so a tag created
		// on one run is found on the next.
		string ns = manifest.GetNamespaceOfPrefix("android");
		XmlElement element = FindElementWithAndroidName("meta-data", "name", ns, appLovinMetaTagName, application);
		if (element == null)
		{
			element = doc.CreateElement("meta-data");
			element.SetAttribute("name", ns, appLovinMetaTagName);
			application.AppendChild(element);
		}
		// The value is overwritten on every run, so after a brand change the key is updated in
		// place rather than a second tag being added.
		element.SetAttribute("value", ns, GetSelectedBrandAppLovinID());
		doc.Save(manifestPath);

		return true;
	}

	public static string GetSelectedBrandAppLovinID()
    {
        Debug.Log("Selected Brand "+AdInitializer.ApplicationUploadBrand.ToString());
        // Fallback key for any brand not matched below; SolviTia, Vair and WeldaRo keep it
        // because their branches assign nothing, and Tortavik sets the same value explicitly.
        string strIDAD = "YOUR_APPLOVIN_SDK_KEY_WA";

       
        // The checks are separate if statements with no else, and the brand holds one value, so at
        // most one branch changes the key. For example, Brand.Alsalix yields
        // "YOUR_APPLOVIN_SDK_KEY_ALSALIX".
        if (AdInitializer.ApplicationUploadBrand == Brand.SolviTia)
        {
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.Alsalix)
        {
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_ALSALIX";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.Vair)
        {
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.Lornetec)
        {
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_LORNETEC";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.Tortavik)
        {
            Debug.Log("WF");
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_WA";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.ZalteNex)
        {
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_CW";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.SelleNex)
        {
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_WK";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.WeldaRo)
        {
             Debug.Log("CI");
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.VallaVo)
        {
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_SG";
        }
        if (AdInitializer.ApplicationUploadBrand == Brand.BrasaLix)
        {
            Debug.Log("JS");
            strIDAD = "YOUR_APPLOVIN_SDK_KEY_JS";
        }
       
        return strIDAD;
    }

    /// <summary>
    /// Returns the first direct child whose Name matches exactly, prefix and case included. Deeper
    /// descendants are not searched, and null means no match.
    /// </summary>
    static XmlNode FindChildNode(XmlNode parent, string name)
    {
        for (XmlNode curr = parent.FirstChild; curr != null; curr = curr.NextSibling)
        {
            if (curr.Name.Equals(name))
            {
                return curr;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first direct child that is an element with the given name and whose namespaced
    /// attribute equals value. Any later duplicates are left untouched.
    /// </summary>
    static XmlElement FindElementWithAndroidName(string name, string androidName, string ns, string value, XmlNode parent)
    {
		for (XmlNode curr = parent.FirstChild; curr != null; curr = curr.NextSibling)
        {
            if (curr.Name.Equals(name) && curr is XmlElement && ((XmlElement)curr).GetAttribute(androidName, ns) == value)
            {
                return curr as XmlElement;
            }
		}
		return null;
    }
}
