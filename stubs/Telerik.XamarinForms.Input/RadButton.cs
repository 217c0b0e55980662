// Stand-ins for the Telerik UI for Xamarin RadButton and Geometries, written from this app's callers only.
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.Input
{
    public class RadButton : Button { }

    public static class Geometries
    {
        public static Geometry Circle => new EllipseGeometry(new Point(.5, .5), .5, .5);
    }
}
