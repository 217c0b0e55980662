// Stand-in for the Telerik UI for Xamarin RadListView, written from this app's callers only:
// a Xamarin.Forms ListView with the members the pages use.
using System;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class RadListView : Xamarin.Forms.ListView
    {
        public DataTemplateSelector ItemTemplateSelector { get => ItemTemplate as DataTemplateSelector; set => ItemTemplate = value; }
        public ListViewLinearLayout LayoutDefinition { get; set => RowHeight = (int)(field = value).ItemLength; }
        public ListViewItemStyle ItemStyle { get; set; }
        public bool IsItemSwipeEnabled { get; set; }
        public Thickness SwipeOffset { get; set; }
        public double SwipeThreshold { get; set; }
        public DataTemplate ItemSwipeContentTemplate { get; set; }
        // The row a swipe holds open until EndItemSwipe.
        public object SwipedItem { get; private set; }
        public event EventHandler<ItemSwipeCompletedEventArgs> ItemSwipeCompleted;

        // What a finger does: swipes the row of item by offset (to the right when positive) and lets go.
        public void SwipeItem(object item, double offset)
        {
            if (!IsItemSwipeEnabled) return;
            SwipedItem = item;
            ItemSwipeCompleted?.Invoke(this, new ItemSwipeCompletedEventArgs { Item = item, Offset = offset });
        }

        public void EndItemSwipe(bool animate) => SwipedItem = null;
    }
}

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class ListViewTemplateCell : ViewCell { }

    public class ListViewLinearLayout
    {
        public double VerticalItemSpacing { get; set; }
        public double ItemLength { get; set; }
    }

    public class ListViewItemStyle
    {
        public double BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public string BorderLocation { get; set; }
    }

    public class ItemSwipeCompletedEventArgs : EventArgs
    {
        public object Item { get; set; }
        public double Offset { get; set; }
    }
}
