/*
 * A named category with one colour and a brush drawn from it.
 */
using Xamarin.Forms;

namespace TodoApp.Models
{
    public class Category
    {
        // The colours a category can take.
        public static Color[] Colors { get; } = { Color.DodgerBlue, Color.Orange, Color.MediumSeaGreen, Color.Crimson, Color.MediumPurple };

        public string Name { get; set; }
        /// <summary>
        /// A new category starts with the first listed colour.
        /// </summary>
        public Color Color { get; set; } = Colors[0];
        /// <summary>
        /// A new brush is built on each read, so it follows Color.
        /// </summary>
        public Brush Brush => new SolidColorBrush(Color);
    }
}
