using TodoApp.Models;
using Xamarin.Forms;

namespace TodoApp.TemplateSelectors
{
    // Real categories take CategoryTemplate; the "New Category" row takes NewCategoryTemplate.
    public class RadListViewItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CategoryTemplate { get; set; }
        public DataTemplate NewCategoryTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item is Category ? CategoryTemplate : NewCategoryTemplate;
    }
}
