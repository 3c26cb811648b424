/*
 * Base for the view models: raises PropertyChanged by property name and offers a hook for
 * re-raising culture-dependent text.
 */
using System.ComponentModel;

namespace RalraVan
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void NotifyLocalizationUpdate()
        {

        }
    }
}
