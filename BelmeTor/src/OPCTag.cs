/*
 * A tree node for OPC tags that a data-bound view can show: each tag holds naming, item-path,
 * subscription and flag data, plus an observable list of child tags. Only replacing the Children
 * collection raises PropertyChanged; setting any other property raises nothing, while adds and
 * removes inside Children are reported by the collection itself.
 */
namespace BelmeTor
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    public class OPCTag : INotifyPropertyChanged
    {
        ObservableCollection<OPCTag> _Children = new ObservableCollection<OPCTag>();
        


        public String Servername
        {
            get;
            set;
        }
        public String ServerId
        {
            get;
            set;
        }
        public String name
        {
            get;
            set;
        }

        public String itemPath
        {
            get; set;
        }
        
        public String type { get; set; }

        public String property { get; set; }


        public Boolean isstartdate { get; set; }
        public Boolean isadded { get; set; }
        public Boolean isenddate { get; set; }
        public Boolean isMatchColumn { get; set; }

        public DataContractDefinition.OPCItem OPCItem
        {
            get;
            set;
        }
        public String SubscriptionName
        {
            get;
            set;
        }
        public String FirstBoolTag
        {
            get;
            set;
        }
        public String SecondBoolTag
        {
            get;
            set;
        }
        public Boolean Condition
        {
            get;
            set;
        }
        public int SubscriptionInterval
        {
            get;
            set;
        }

        public OPCTag()
        {
            property = null;
            isstartdate = false;
            isenddate = false;
            isMatchColumn = false;
            isadded = false;
            // Goes through the setter, so it replaces the collection made by the field initializer
            // and calls OnPropertyChanged, which does nothing here because no handler can be
            // attached yet.
            Children = new ObservableCollection<OPCTag>();
        }


        public ObservableCollection<OPCTag> Children
        {

            get
            {
                return _Children;
            }
            set
            {
                _Children = value;
                OnPropertyChanged("Children");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
