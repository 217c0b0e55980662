// Stand-ins for the Telerik UI for Xamarin RadPath, RadSlideView and RadPopup, written from this app's
// callers only and handing the work on to Xamarin.Forms.
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.Primitives
{
    public class RadPath : Path
    {
        public RadPath() => Aspect = Stretch.Uniform;
        public Geometry Geometry { get => Data; set => Data = value; }
    }

    public class RadSlideView : CarouselView
    {
        public bool ShowButtons { get; set; }
        public Color IndicatorColor { get; set; }
        public Color SelectedIndicatorColor { get; set; }
    }

    // Shows Content over the layout it is attached to (RadPopup.Popup) while IsOpen.
    public class RadPopup
    {
        public static readonly BindableProperty PopupProperty = BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup), null,
            propertyChanged: (layout, _, popup) => ((RadPopup)popup).host = (Layout<View>)layout);
        public static RadPopup GetPopup(BindableObject layout) => (RadPopup)layout.GetValue(PopupProperty);
        public static void SetPopup(BindableObject layout, RadPopup popup) => layout.SetValue(PopupProperty, popup);

        Layout<View> host;
        View shown;
        public bool IsModal { get; set; }
        public string Placement { get; set; }
        public Color OutsideBackgroundColor { get; set; }
        public View Content { get; set; }

        public bool IsOpen
        {
            get => shown != null;
            set
            {
                if (IsOpen) host.Children.Remove(shown);
                shown = value ? Content : null;
                if (value) host.Children.Add(shown);
            }
        }
    }
}
