/*
 * Base class that raises property-change notifications for bindings.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TodoApp.Models
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the change even when the new value equals the old one; CallerMemberName supplies
        /// the calling property's name.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            OnPropertyChanged(name);
        }

        // A null name tells the bindings that every property changed.
        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
