/*
 * Exposes a header view's title, arrow image and change counter as properties that forward to its
 * named child elements, and the Set methods only assign those properties.
 */
namespace CaltaDor.Templates;
[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
public partial class ExpanderHeaderView : global::Xamarin.Forms.ContentView
{
	public string HeaderTitle {
		get {
			return this.ConfigHeaderTitle.Text;
		}
		set {
			this.ConfigHeaderTitle.Text = value;
		}
	}
	
	public global::Xamarin.Forms.ImageSource ArrowSource {
		get {
			return ((global::FFImageLoading.Forms.CachedImage)(this.ExpanderArrow)).Source;
		}
		set {
			((global::FFImageLoading.Forms.CachedImage)(this.ExpanderArrow)).Source = value;
		}
	}
	
	public string ChangeIndicatorText {
		get {
			return this.ConfigChangesIndicator.Text;
		}
		set {
			// The value must parse as an integer or this throws; a count of zero only hides the
			// background and leaves the old indicator text in place.
			int actual = int.Parse(value);
			if ((actual == 0)) {
				this.ConfigChangesBackground.IsVisible = false;
			}
			else {
				// Exactly one takes the singular suffix, and any other nonzero count, negatives
				// included, takes the plural: "3" gives " 3" followed by the plural string.
				if ((actual == 1)) {
					this.ConfigChangesIndicator.Text = " " + value + CaltaDor.Resources.Strings.settings_value_change;
					this.ConfigChangesBackground.IsVisible = true;
				}
				else {
					this.ConfigChangesIndicator.Text = " " + value + CaltaDor.Resources.Strings.settings_value_changes;
					this.ConfigChangesBackground.IsVisible = true;
				}
			}
		}
	}
	
	public void SetTitle(string title) => HeaderTitle = title;

	public void SetArrow(string source) => ArrowSource = source;

	public void SetCounter(string count) => ChangeIndicatorText = count;

	public ExpanderHeaderView()
	{
		// Must run before any property is used, because every property reads or writes child
		// elements created here.
		this.InitializeComponent();
	}
}
