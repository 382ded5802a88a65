// Stand-in for Xamarin.CommunityToolkit.Helpers.XCT: the toolkit's start-up call; the stand-in's controls need no set-up.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}
