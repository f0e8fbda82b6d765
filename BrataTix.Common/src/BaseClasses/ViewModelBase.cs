using System.ComponentModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace BrataTix.Common.BaseClasses
{
    /// <summary>
    /// Base of the parts' view models: property change notice, and the program's event aggregator.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public IEventAggregator eventAggregator;

        public ViewModelBase()
        {
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
