/*
 * Exposes the Xamarin Community Toolkit's XCT.Init call through an instance Initialize method.
 */
using Android.Runtime;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Xml.Serialization;

internal sealed class ToolkitInitializer {
    public void Initialize() {
        Xamarin.CommunityToolkit.Helpers.XCT.Init();
    }
}
