/*
 * Bindable computer entry: a Name plus an observable list of server-name strings. Replacing
 * LstServersNode raises PropertyChanged through BaseViewModel, but assigning Name raises nothing.
 * The list starts empty, not null, so items can be added at once.
 */
using RedundancyServerConfigurationTool.ViewModel;
using System.Collections.ObjectModel;

namespace RedundancyServerConfigurationTool
{
    public class ComputerNode:BaseViewModel
    {
        public string Name { get; set; }

        private ObservableCollection<string> _lstServersNode = new ObservableCollection<string>();
        public ObservableCollection<string> LstServersNode
        {
            get
            {
                return _lstServersNode;
            }
            set
            {
                _lstServersNode = value;
                OnPropertyChanged("LstServersNode");
            }
        }
    }
}
