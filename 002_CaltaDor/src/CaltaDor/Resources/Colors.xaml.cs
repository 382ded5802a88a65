/*
 * Code-behind for a Xamarin.Forms resource dictionary; constructing it loads the entries defined
 * in its XAML through InitializeComponent.
 */
namespace CaltaDor.Resources;
public partial class ColorsResourceDictionary: global::Xamarin.Forms.ResourceDictionary {
	public ColorsResourceDictionary() {
		InitializeComponent();
	}
}
