// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SeldaZa.ComponentModel
{
    /// <summary>A base for view models: raises PropertyChanged for the property named.</summary>
    public abstract class ObservableModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Tells the bound views that the property changed, whether or not it did.</summary>
        public void UpdateProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>Stores the value and raises PropertyChanged; false (and nothing raised) when it is unchanged.</summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
