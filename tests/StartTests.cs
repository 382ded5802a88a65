/*
 * Checks the app's first screens: the Home page with its NFC line, guide text and camera and
 * gallery buttons, then the side menu's three items in order, the About page, and the way back to
 * Home through the menu.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void AppStartsOnHomeWithMenuAndAbout()
    {
        using var device = new Device();
        string[] screens = device.Run("menu", "menu About", "menu Home").Split("\n> ");

        Assert.Contains("page HomePage: Home", screens[0]);
        Assert.Contains("label NFCstatusLabel:", screens[0]);
        Assert.Contains("label GuideText: Easy add to your Symeria readers", screens[0]);
        Assert.Contains("label description_text: First and foremost", screens[0]);
        Assert.Contains("button btCamera: Camera", screens[0]);
        Assert.Contains("button btGallery: Gallery", screens[0]);

        Assert.Contains("menu: Home\nmenu: QR Codes\nmenu: About", screens[1]);

        Assert.Contains("page AboutPage: About", screens[2]);
        Assert.Contains("Mobile Coder Symeria Coder is the Mobile Application", screens[2]);
        Assert.Contains("label: Symeria Coder 1.0.0", screens[2]);

        Assert.Contains("page HomePage: Home", screens[3]);
    }
}
