/*
 * Base for the view models: keeps PropertyChanged subscribers in a private delegate so that
 * derived classes can raise the event through OnPropertyChanged.
 */
using System.ComponentModel;

namespace RedundancyServerConfigurationTool.ViewModel {
    public class BaseViewModel : INotifyPropertyChanged {
        private PropertyChangedEventHandler _handler;

        /// <summary>
        /// Implementing INotifyPropertyChanged interface
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                this._handler += value;
            }
            remove {
                this._handler -= value;
            }
        }

        /// <summary>
        /// Does nothing while no handler is subscribed; info is the property name that bound
        /// controls match on.
        /// </summary>
        protected void OnPropertyChanged(string info) {
            if(_handler!=null)
            _handler(this, new PropertyChangedEventArgs(info));
        }

    }
}
