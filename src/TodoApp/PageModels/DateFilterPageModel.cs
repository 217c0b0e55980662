/*
 * Offers each date filter with how many tasks it lets through, and returns the chosen one on OK.
 */
using System.Linq;
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public record FilterItem(DateFilter Filter, int ItemsCount);

    public class DateFilterPageModel : BasePageModel
    {
        public DateFilterPageModel(TodoService service) : base(service) { }

        public FilterItem[] Filters { get; private set; }
        public FilterItem SelectedFilter { get; set; }
        public Command AcceptCommand => new(() => PopAsync(SelectedFilter?.Filter));

        public override void Init(object data)
        {
            // Counts tasks across every category, not one.
            Filters = TodoService.DateFilters.Select(filter => new FilterItem(filter, Service.Tasks.Count(filter.Passes))).ToArray();
            // Null or an unlisted filter falls back to the first entry, "All".
            SelectedFilter = Filters.FirstOrDefault(item => item.Filter == data as DateFilter) ?? Filters[0];
        }
    }
}
