/*
 * Small dialog that asks for a computer name. After it closes, callers read Computername and
 * IsApplied, which only Apply sets, to a non-blank name and true.
 */
using System.Windows;

namespace RedundancyServerConfigurationTool.Views {
    /// <summary>
    /// Interaction logic for AddComputer.xaml
    /// </summary>
    public partial class AddComputer : Window {

        public string Computername = string.Empty;
        public bool IsApplied;
        public AddComputer() {
            InitializeComponent();
        }

        private void Apply_Click(object sender, RoutedEventArgs e) {
            // Whitespace-only input is rejected, and the window stays open.
            if (string.IsNullOrWhiteSpace(Computernametext.Text)) {
                MessageBox.Show("Name cannot be Blank.", "Jalvino OPC RabbitMQ Configuration");
                return;
            }
            Computername = Computernametext.Text;
            IsApplied = true;
            Close();
        }

        /// <summary>
        /// Leaves both fields as they are; because IsApplied defaults to false, the caller sees no
        /// result.
        /// </summary>
        private void Close_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e) {
            Computername = string.Empty;
            IsApplied = false;
            Close();
        }
    }
}
