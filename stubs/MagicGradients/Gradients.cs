// Stand-in for MagicGradients: a view painted with a gradient source, here a linear gradient of stops.
using System.Collections.Generic;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://magic.com/schemas/gradients", "MagicGradients")]

namespace MagicGradients
{
    public class GradientView : View
    {
        /// <summary>
        /// Typed as LinearGradient in this stub; in MagicGradients the gradient source is an
        /// IGradientSource.
        /// </summary>
        public static readonly BindableProperty GradientSourceProperty =
            BindableProperty.Create(nameof(GradientSource), typeof(LinearGradient), typeof(GradientView));

        public LinearGradient GradientSource
        {
            get => (LinearGradient)GetValue(GradientSourceProperty);
            set => SetValue(GradientSourceProperty, value);
        }
    }

    [ContentProperty(nameof(Stops))]
    public class LinearGradient : BindableObject
    {
        public double Angle { get; set; }

        public IList<GradientStop> Stops { get; } = new List<GradientStop>();
    }

    public class GradientStop : BindableObject
    {
        public Color Color { get; set; }

        public float Offset { get; set; }
    }
}
