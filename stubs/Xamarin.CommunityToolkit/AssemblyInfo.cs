// Stand-in for Xamarin.CommunityToolkit's XAML namespace "http://xamarin.com/schemas/2020/toolkit", and for the
// namespaces the app names in using directives (Extensions, Effects), which hold nothing the app calls.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.Extensions
{
    static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Effects
{
    static class NamespaceMarker
    {
    }
}
