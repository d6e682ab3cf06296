// Does the Unity editor's part: selects the upload brand, then runs the manifest editor in the current folder.
using System;

AdInitializer.ApplicationUploadBrand = Enum.Parse<Brand>(args[0]);
AppLovinManifestEditor.GenerateManifest();
