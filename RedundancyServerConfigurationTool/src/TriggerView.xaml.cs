using System.Windows;
using System.Windows.Controls;

namespace RedundancyServerConfigurationTool
{
    /// <summary>
    /// Interaction logic for TriggerView.xaml
    /// </summary>
    public partial class TriggerView : Window
    {
        /// <summary>
        /// Fills the type and condition lists in a fixed order, so a selected index maps to one
        /// trigger type (0 Quality, 1 Value) and one operator.
        /// </summary>
        public TriggerView(string name,string ID)
        {
            InitializeComponent();
            TriggerTypeBox.Items.Add("Quality");
            TriggerTypeBox.Items.Add("Value");
            TriggerConditionBox.Items.Add("!= (Not Equal)");
            TriggerConditionBox.Items.Add("== (Equal to)");
            TriggerConditionBox.Items.Add("> (Greater than)");
            TriggerConditionBox.Items.Add(">= (Greater than or Equal to)");
            TriggerConditionBox.Items.Add("< (Less than)");
            TriggerConditionBox.Items.Add("<= (Less than or Equal to)");

            FailoverTagTxtBox.Text = name;
            TagIdTxtBox.Text = ID;
        }
        /// <summary>
        /// Stays false if the window is closed any way other than Apply; callers check it after the
        /// dialog returns.
        /// </summary>
        public bool IsApplied = false;
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IsApplied = true;
            this.Close();
        }
    }
}
