/// <summary>
/// Holds, in one static field, the brand whose AppLovin key the manifest editor is expected to
/// write.
/// </summary>
public class AdInitializer
{
	public static Brand ApplicationUploadBrand;
}
