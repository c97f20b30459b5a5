/*
 * Configures the local RabbitMQ broker once per machine. SetupRabbit checks a marker value under
 * the brand's HKLM key. If the marker is absent, it enables the management and MQTT plugins
 * through RunCommand, restarts the service and polls the management API up to five times. It then
 * creates an MQTT user with permissions through that API. CreateMqttUserViaApi reports its outcome
 * only through the static mqttUserReady flag, so SetupRabbit reads the flag right after awaiting
 * it. Every early exit leaves the marker unwritten, so the next run repeats the whole setup.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using CommonVars;
using System.Threading;

namespace setup
{
    public class RabbitMQSetup
    {  
        /// <summary>
        /// This is reset to false at the start of CreateMqttUserViaApi and set to true once the
        /// permissions request succeeds. Being static, it holds only the result of the most recent
        /// call.
        /// </summary>
        private static bool mqttUserReady;

        public static async Task SetupRabbit()
        {
            // This stays false if the key is missing, if its default value is anything other than
            // the exact string "true", or if reading throws, and each of these leads to a full
            // setup.
            bool configured = false;
            Common.WriteToLog("Starting SetupRabbit");
            string strBatPath = Common.IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin\rabbitmq-service.bat";
            try
            {
                string value = null;
                // OpenSubKey returns null for a missing key, so the null-conditional call yields a
                // null value instead of throwing. The "as string" cast also gives null for a
                // non-string value.
                using (RegistryKey setupKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Common.BRAND_NAME + @"\rabbit_setup"))
                {
                    value = setupKey?.GetValue("") as string;
                }
                Common.WriteToLog($"Registry value for rabbit_setup: {value}");
                if (value == "true")
                {
                    configured = true;
                    Common.WriteToLog("RabbitMQ already configured. Skipping setup.");
                } else
                {
                    Common.WriteToLog("RabbitMQ not configured yet. Proceeding with setup.");
                }
            } catch (Exception ex)
            {
                Common.WriteToLog($"Registry key not found or error: {ex.Message}");
                // Key not found or error, treat as not configured
            }

            if (!configured)
            {
                // Step 1: Enable rabbitmq_management plugin
                string rabbitmqPath = Common.IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin";
                Common.WriteToLog("RabbitMQ path: " + rabbitmqPath);
                Common.WriteToLog("Enabling rabbitmq_management plugin...");
                // RunCommand reports no failure to its caller, so a failed plugin enable shows up
                // only in the log. The readiness poll below is the first real check.
                RunCommand("rabbitmq-plugins enable rabbitmq_management");
                Common.WriteToLog("Enabling rabbitmq_mqtt plugin...");
                RunCommand("rabbitmq-plugins enable rabbitmq_mqtt");

                Common.WriteToLog("Restarting RabbitMQ service to apply plugin changes...");
                // The restart lets the newly enabled plugins load before the management API is
                // polled.
                Dependency.RabbitMQRestart(strBatPath);
                Common.WriteToLog("Waiting for RabbitMQ service to fully start...");
                bool rabbitMqReady = false;
                // Five attempts with a one-second pause make a wait of roughly five seconds plus
                // request time. Each request uses HttpClient's default timeout, so a hanging
                // attempt can take much longer.
                int maxAttempts = 5;
                int attempt = 0;
                while (!rabbitMqReady && attempt < maxAttempts)
                {
                    try
                    {
                        // The request is waited on synchronously, so the thread blocks during each
                        // attempt.
                        using (HttpClient httpClient = new HttpClient())
                        {
                            string authValue = Convert.ToBase64String(Encoding.ASCII.GetBytes("guest:guest"));
                            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authValue);
                            var response = httpClient.GetAsync($"http://localhost:{CommonVars.VariableManager.RABBIT_MGMT_PORT}/api/overview").GetAwaiter().GetResult();
                            if (response.IsSuccessStatusCode)
                            {
                                rabbitMqReady = true;
                                // A success breaks out before the counter increment, log line and
                                // sleep.
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // Ignore and retry
                    }
                    // A non-success status and a caught exception both reach this point, and the
                    // message is logged after every failed attempt.
                    attempt++;
                    Common.WriteToLog($"RabbitMQ Management API is not accessible. Please ensure RabbitMQ is running and the management plugin is enabled.");
                    Thread.Sleep(1000);
                }
                if (!rabbitMqReady) 
                { 
                    Common.WriteToLog("RabbitMQ is still not accessible after several attempts. Exiting setup.");
                    // Returning here writes no marker, so a later run starts again from the plugin
                    // step.
                    return;
                }

                // Step 3: Create MQTT user and permissions via API

                Common.WriteToLog("About to call CreateMqttUserViaApi...");
                // CreateMqttUserViaApi logs its own failures and never throws. It records whether
                // the user and its permissions were created, and the registry mark below is
                // written only when they were.
                await CreateMqttUserViaApi();
                Common.WriteToLog("Returned from CreateMqttUserViaApi.");
                if (!mqttUserReady)
                {
                    Common.WriteToLog("MQTT user or permissions were not created. Exiting setup.");
                    return;
                }

                // Step 4: Create registry key and mark as configured
                Common.WriteToLog("Creating registry key to mark RabbitMQ as configured...");
                // CreateSubKey opens the key if it exists or creates it. The default value written
                // is exactly what the check at the top compares against. Writing under HKLM needs
                // administrative rights.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + Common.BRAND_NAME + @"\rabbit_setup"))
                {
                    if (key != null)
                    {
                        key.SetValue("", "true");
                        Common.WriteToLog("Registry key created and set to true.");
                    }
                    else
                    {
                        Common.WriteToLog("Failed to create registry key.");
                    }
                }
            } else
            {
                Common.WriteToLog("SetupRabbit: Configuration already present, nothing to do.");
            }
        }

        /// <summary>
        /// Runs four management API calls in order: a connectivity test, user creation, permissions
        /// and verification. Each of the first three must succeed before the next runs. Failures
        /// are logged and never thrown, and the outcome is left in mqttUserReady.
        /// </summary>
        private static async Task CreateMqttUserViaApi()
        {
            string baseUrl = $"http://localhost:{CommonVars.VariableManager.RABBIT_MGMT_PORT}/api";

            // Log method start
            Common.WriteToLog("[START] CreateMqttUserViaApi method started");
            // Clearing the flag first stops a true value from an earlier call being read as this
            // call's result.
            mqttUserReady = false;
            
            using (HttpClient httpClient = new HttpClient())
            {
                // Set timeout
                httpClient.Timeout = TimeSpan.FromSeconds(30);
                Common.WriteToLog("[STEP] HttpClient created and timeout set");
                
                string authValue = Convert.ToBase64String(Encoding.ASCII.GetBytes("guest:guest"));
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authValue);
                Common.WriteToLog("[STEP] Basic authentication header set");

                try
                {
                    // Step 1: Test connectivity to Management API
                    Common.WriteToLog("[STEP] Testing RabbitMQ Management API connectivity...");
                    // Connectivity is checked again even though the caller has just polled. A
                    // non-success status returns with the flag still false.
                    var testResponse = await httpClient.GetAsync(baseUrl + "/overview");
                    Common.WriteToLog($"[STEP] API test response status: {testResponse.StatusCode}");
                    if (!testResponse.IsSuccessStatusCode)
                    {
                        Common.WriteToLog($"[ERROR] Failed to connect to Management API. Status: {testResponse.StatusCode}");
                        string errorContent = await testResponse.Content.ReadAsStringAsync();
                        Common.WriteToLog($"[ERROR] Error details: {errorContent}");
                        return;
                    }
                    Common.WriteToLog("[STEP] Successfully connected to RabbitMQ Management API.");

                    // Step 2: Create MQTT user
                    Common.WriteToLog("[STEP] Creating MQTT user via Management API...");
                    // A PUT on the users resource creates the user, or replaces an existing one of
                    // that name, so repeating the setup does not fail here.
                    var userPayload = new { password = "mqtt", tags = "administrator" };
                    string userJson = JsonConvert.SerializeObject(userPayload);
                    var userContent = new StringContent(userJson, Encoding.UTF8, "application/json");
                    
                    Common.WriteToLog("[STEP] Sending PUT request to create user...");
                    var userResponse = await httpClient.PutAsync(baseUrl + "/users/mqtt", userContent);
                    Common.WriteToLog($"[STEP] User creation response status: {userResponse.StatusCode}");
                    
                    if (userResponse.IsSuccessStatusCode)
                    {
                        Common.WriteToLog("[STEP] MQTT user created successfully.");
                    }
                    else
                    {
                        string errorContent = await userResponse.Content.ReadAsStringAsync();
                        Common.WriteToLog($"[ERROR] Failed to create MQTT user. Status: {userResponse.StatusCode}, Error: {errorContent}");
                        return;
                    }

                    // Step 3: Set permissions for MQTT user
                    Common.WriteToLog("[STEP] Setting permissions for MQTT user...");
                    // Each field is a regular expression, and ".*" matches every resource name for
                    // configure, write and read.
                    var permissionsPayload = new { configure = ".*", write = ".*", read = ".*" };
                    string permissionsJson = JsonConvert.SerializeObject(permissionsPayload);
                    
                    Common.WriteToLog($"[STEP] Permissions payload: {permissionsJson}");
                    var permissionsContent = new StringContent(permissionsJson, Encoding.UTF8, "application/json");
                    
                    Common.WriteToLog("[STEP] Sending PUT request to set permissions...");
                    // %2F is the URL-encoded "/" that names the default virtual host. An unencoded
                    // slash would be read as a path separator.
                    var permissionsResponse = await httpClient.PutAsync(baseUrl + "/permissions/%2F/mqtt", permissionsContent);
                    Common.WriteToLog($"[STEP] Permissions response status: {permissionsResponse.StatusCode}");
                    
                    if (permissionsResponse.IsSuccessStatusCode)
                    {
                        Common.WriteToLog("[STEP] MQTT user permissions set successfully.");
                        // The flag is set before verification, so a failed or throwing
                        // verification below still leaves it true.
                        mqttUserReady = true;
                    }
                    else
                    {
                        string errorContent = await permissionsResponse.Content.ReadAsStringAsync();
                        Common.WriteToLog($"[ERROR] Failed to set MQTT user permissions. Status: {permissionsResponse.StatusCode}, Error: {errorContent}");
                        return;
                    }
                    
                    // Step 4: Verify user creation
                    Common.WriteToLog("[STEP] Verifying MQTT user creation...");
                    // Verification only logs its result. It neither clears the flag nor returns
                    // early.
                    var verifyResponse = await httpClient.GetAsync(baseUrl + "/users/mqtt");
                    Common.WriteToLog($"[STEP] Verification response status: {verifyResponse.StatusCode}");
                    
                    if (verifyResponse.IsSuccessStatusCode)
                    {
                        string userInfo = await verifyResponse.Content.ReadAsStringAsync();
                        Common.WriteToLog("[STEP] MQTT user verification successful.");
                    }
                    else
                    {
                        Common.WriteToLog($"[ERROR] Failed to verify MQTT user. Status: {verifyResponse.StatusCode}");
                    }
                    
                    Common.WriteToLog("[END] CreateMqttUserViaApi method completed successfully");
                }
                catch (HttpRequestException ex)
                {
                    // All three handlers only log, so the method never throws to SetupRabbit. The
                    // flag keeps whatever value it had reached when the exception occurred.
                    Common.WriteToLog($"[EXCEPTION] HTTP request failed: {ex.Message}");
                    Common.WriteToLog($"[EXCEPTION] Stack trace: {ex.StackTrace}");
                }
                catch (TaskCanceledException ex)
                {
                    Common.WriteToLog($"[EXCEPTION] Request timeout: {ex.Message}");
                    Common.WriteToLog($"[EXCEPTION] Stack trace: {ex.StackTrace}");
                }
                catch (Exception ex)
                {
                    Common.WriteToLog($"[EXCEPTION] Unexpected error during API operations: {ex.Message}");
                    Common.WriteToLog($"[EXCEPTION] Stack trace: {ex.StackTrace}");
                }
            }
        }

        /// <summary>
        /// Runs a command through cmd /c in the broker's sbin folder and waits for it to finish.
        /// The exit code is never checked. Output is only logged, and errors go to the console.
        /// </summary>
        private static void RunCommand(string command)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c " + command,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = Common.IA_PATH + @"\RabbitMQ\rabbitmq_server-3.12.8\sbin"
                };
                // ERLANG_HOME is set only in the child process's environment, so the broker's
                // scripts can find the bundled Erlang without any machine-wide change.
                psi.EnvironmentVariables["ERLANG_HOME"] = Common.IA_PATH + @"\Erlang OTP";
                using (Process process = Process.Start(psi))
                {
                    if (process != null)
                    {
                        // Standard output is read to the end and then standard error. WaitForExit
                        // is called after both streams have closed.
                        string output = process.StandardOutput.ReadToEnd();
                        string error = process.StandardError.ReadToEnd();
                        string fulloutput = output + error;
                        Common.WriteToLog($"For the Command : " + command + " Output is : " + fulloutput);
                        process.WaitForExit();
                        if (!string.IsNullOrEmpty(error))
                        {
                            // Non-empty error text goes to the console as well. The combined
                            // output has already been written to the log above.
                            Console.WriteLine($"Error executing {command}: {error}");
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as cmd failing to start, are written only to the console and
                // not rethrown, so the caller carries on.
                Console.WriteLine($"Exception running command {command}: {ex.Message}");
            }
        }
    }
}
