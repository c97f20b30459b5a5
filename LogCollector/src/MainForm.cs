using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Console = System.Console;

namespace LogCollector
{
    public partial class MainForm : Form
    {  // Inside the MainForm class
        /// <summary>
        /// Writes this form's own errors to the local activity log file, separate from the
        /// on-screen log.
        /// </summary>
        private readonly LogActivity _logger = new LogActivity();
        private readonly BackupManager _backupManager;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Guards against re-entry. It is set before the first await and cleared only in the
        /// finally block, so Start is re-enabled whatever the outcome.
        /// </summary>
        private bool _isBackupRunning = false;

        public MainForm()
        {
            InitializeComponent();
            _backupManager = new BackupManager();

            // Set default output path to user's Downloads folder
            string downloadsPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                "Downloads");
            txtOutputPath.Text = downloadsPath;
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Form initialization code
            UpdateUI();
            logTextBox.AppendText("Application started. Ready to collect system logs.\r\n");
        }


        /// <summary>
        /// async void: exceptions from the awaited work surface in the catch blocks below, on the
        /// UI thread.
        /// </summary>
        private async void btnStartBackup_Click(object sender, EventArgs e)
        {
            // The Start button is disabled while a backup runs, so this only catches a click
            // queued before UpdateUI took effect.
            if (_isBackupRunning)
            {
                MessageBox.Show("A backup is already in progress. Please wait for it to complete.",
                    "Backup in Progress", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                // Must be set before UpdateUI so the inputs are disabled for the whole run.
                _isBackupRunning = true;
                UpdateUI();

                // Reset progress
                _progressBar.Value = 0;
                _statusLabel.Text = "Backing up...";

                // Redirect console output to the log textbox
                using (var consoleRedirector = new ConsoleRedirector(logTextBox))
                {
                    // Clear the log
                    logTextBox.Clear();
                    logTextBox.AppendText("Starting comprehensive backup...\r\n");

                    // Create progress reporter
                    IProgress<int> progress = new Progress<int>(percent =>
                    {
                        // Progress<int> was created on the UI thread, so this callback is posted
                        // back to it and may touch the control directly.
                        _progressBar.Value = percent;
                        Application.DoEvents(); // Allow UI to update
                    });

                    // Create a cancellation token source
                    using (var cts = new CancellationTokenSource())
                    {
                        _cancellationTokenSource = cts;
                        var outputPath = txtOutputPath.Text;

                        // Run the backup operation with progress reporting
                        await Task.Run(() =>
                        {
                            try
                            {
                                // Create the backup ZIP file
                                var backupTask = Task.Run(() => _backupManager.ExecuteBackup(outputPath));

                                // Show progress stages
                                for (int i = 0; i <= 95 && !backupTask.IsCompleted; i += 5)
                                {
                                    if (cts.Token.IsCancellationRequested)
                                        break;

                                    // Reports 0, 5, ... 90, 95. From then on i is reset to 90 and
                                    // stepped to 95 on each pass, so the bar holds at 95 every 200
                                    // ms until the backup task completes and the loop exits.
                                    progress.Report(i);
                                    Task.Delay(200).Wait(); // Simulate work being done

                                    if (i >= 90 && !backupTask.IsCompleted)
                                    {
                                        // Don't go beyond 90% until the actual backup completes
                                        i = 90;
                                    }
                                }

                                // Wait for the backup task to complete
                                backupTask.Wait();
                                progress.Report(100);
                            }
                            catch (OperationCanceledException)
                            {
                                logTextBox.Invoke((Action)(() =>
                                {
                                    logTextBox.AppendText("\r\nBackup operation was cancelled.\r\n");
                                }));
                                // Rethrown so the outer await raises it and the cancelled branch
                                // shows its message.
                                throw;
                            }
                        }, cts.Token);

                        // Cleared before the using block disposes the source, so btnCancel_Click
                        // never cancels a disposed source.
                        _cancellationTokenSource = null;
                    }

                    // Update UI after completion
                    _progressBar.Value = 100;
                    _statusLabel.Text = "Backup completed";
                    logTextBox.AppendText("\r\nBackup completed successfully!\r\n");

                    MessageBox.Show("Backup process completed successfully. The backup file has been saved to the output folder.",
                        "Backup Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (OperationCanceledException)
            {
                // User cancelled the operation
                _statusLabel.Text = "Backup cancelled";
                MessageBox.Show("The backup operation was cancelled.",
                    "Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Show the inner exception details if available
                logTextBox.AppendText($"\r\nError: {ex.Message}\r\n");
                // backupTask.Wait() wraps failures in an AggregateException, so the real cause is
                // usually in the inner exception.
                if (ex.InnerException != null)
                {
                    logTextBox.AppendText($"Inner Exception: {ex.InnerException.Message}\r\n");
                }

                // Message and stack trace go to the file, while the user sees only the message.
                _logger.LogToFile($"Error during backup: {ex.Message}");
                _logger.LogToFile(ex.StackTrace);

                _statusLabel.Text = "Backup failed";
                MessageBox.Show($"An error occurred during the backup process: {ex.Message}",
                    "Backup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so the controls are always
                // restored.
                _isBackupRunning = false;
                UpdateUI();
            }
        }

        private void btnSelectOutputPath_Click(object sender, EventArgs e)
        {
            using (var folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.Description = "Select Output Folder";
                folderBrowser.ShowNewFolderButton = true;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtOutputPath.Text = folderBrowser.SelectedPath;
                }
            }
        }


        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("Cancellation of a backup in progress is not supported in this version.",
                "Cannot Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Only the output and start controls are toggled here. The Cancel button's visibility and
        /// enabled state are left as they are.
        /// </summary>
        private void UpdateUI()
        {
            // Update UI elements based on current state
            btnStartBackup.Enabled = !_isBackupRunning;
            btnSelectOutputPath.Enabled = !_isBackupRunning;
            txtOutputPath.Enabled = !_isBackupRunning;

        }


        /// <summary>
        /// LOG_FILE_PATH is filled in only by LogToFile, so it stays unset until the first error
        /// has been logged.
        /// </summary>
        private void btnViewLogs_Click(object sender, EventArgs e)
        {
            // Open the log file in Notepad or default text editor
            if (File.Exists(_logger.LOG_FILE_PATH))
            {
                try
                {
                    System.Diagnostics.Process.Start(_logger.LOG_FILE_PATH);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Unable to open log file: {ex.Message}",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Log file does not exist yet.",
                    "Log File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both conditions are needed: the source exists only while the backup task is being
            // awaited.
            if (_isBackupRunning && _cancellationTokenSource != null)
            {
                try
                {
                    _cancellationTokenSource.Cancel();
                    _statusLabel.Text = "Cancelling...";
                    btnCancel.Enabled = false;
                    logTextBox.AppendText("\r\nCancelling backup operation...\r\n");
                }
                catch (Exception ex)
                {
                    _logger.LogToFile($"Error cancelling backup: {ex.Message}");
                    MessageBox.Show($"Error while attempting to cancel: {ex.Message}",
                        "Cancel Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No backup operation is currently running.",
                    "Nothing to Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

}
