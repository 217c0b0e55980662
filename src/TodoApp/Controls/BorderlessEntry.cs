/*
 * Entry subclass that, only on Android, sets its font to the Small named size used for labels.
 */
using Xamarin.Forms;

namespace TodoApp.Controls
{
    public class BorderlessEntry : Xamarin.Forms.Entry
    {
        public BorderlessEntry()
        {
            // Other platforms keep the default Entry font size.
            if (Device.RuntimePlatform == Device.Android)
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            }
        }
    }
}
