using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The main window after login. Its menu hosts the connectors home, device management and
    /// data sync screens in panelHost (each shows its own home panel and loads its list), and
    /// opens the backup import and the Data-Source Manager window (the BelmeTor form) as dialogs.
    /// While an add or edit screen is open (IS_EDIT_MODE_ON) the menu refuses to switch.
    /// </summary>
    public partial class HomeScreen : Form
    {
        public ConnectorsHome connectorsHome;
        public DeviceManagement deviceManagement;
        public Data_Sync dataSync;

        public HomeScreen()
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            Text = Common.BRAND_NAME + " Data-Source Manager";
        }

        private async void HomeScreen_Shown(object sender, EventArgs e)
        {
            await ShowConnectors();
        }

        public async Task ShowConnectors()
        {
            if (connectorsHome == null)
                connectorsHome = new ConnectorsHome();
            CommonFunctions.ShowPanel(connectorsHome.panelConnectorsHome, panelHost);
            connectorsHome.ResizeUIComponents();
            await connectorsHome.LoadConnectors();
        }

        public void ShowDeviceManagement()
        {
            if (deviceManagement == null)
                deviceManagement = new DeviceManagement();
            CommonFunctions.ShowPanel(deviceManagement.panelDeviceMgmtHome, panelHost);
            deviceManagement.LoadConnectors();
        }

        public void ShowDataSync()
        {
            if (dataSync == null)
                dataSync = new Data_Sync();
            CommonFunctions.ShowPanel(dataSync.panelDataSyncHome, panelHost);
            dataSync.LoadConnectors();
        }

        private bool EditModeOn()
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return CommonVariables.IS_EDIT_MODE_ON;
        }

        private async void buttonConnectors_Click(object sender, EventArgs e)
        {
            if (!EditModeOn())
                await ShowConnectors();
        }

        private void buttonDeviceManagement_Click(object sender, EventArgs e)
        {
            if (!EditModeOn())
                ShowDeviceManagement();
        }

        private void buttonDataSync_Click(object sender, EventArgs e)
        {
            if (!EditModeOn())
                ShowDataSync();
        }

        private void buttonBackupImport_Click(object sender, EventArgs e)
        {
            if (!EditModeOn())
                new BackupImport().ShowDialog();
        }

        private void buttonDataSourceManager_Click(object sender, EventArgs e)
        {
            if (!EditModeOn())
                new BelmeTor().ShowDialog();
        }
    }
}
