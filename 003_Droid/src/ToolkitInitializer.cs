/// <summary>
/// Initializes the Xamarin Community Toolkit by calling XCT.Init when Initialize is called.
/// </summary>
internal sealed class ToolkitInitializer
{
    public void Initialize()
    {
        Xamarin.CommunityToolkit.Helpers.XCT.Init();
    }
}
