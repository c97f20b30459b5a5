/*
 * Wraps the RabbitMQ management HTTP API in one HttpClient whose base address, Basic
 * authentication header and 30-second timeout are all fixed in the constructor. Each getter sends
 * a GET to a path relative to /api/ and deserializes the JSON body into model lists.
 * GetApiResponseAsync logs failures and rethrows them, whereas TestConnectionAsync and
 * GetQueueMessagesAsync turn failures into false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using LogCollector.Models;

namespace LogCollector.Services
{
    public class RabbitMqClient : IDisposable
    {
        private readonly HttpClient _httpClient;
        private readonly string _host;
        private readonly int _port;
        private readonly int _apiPort;
        private readonly bool _useSsl;
        private readonly int _messageLimit;
        private LogActivity logger = new LogActivity();

        public RabbitMqClient(
            string host = "localhost",
            int port = 5672,
            int apiPort = 15672,
            string username = "guest",
            string password = "guest",
            bool useSsl = false,
            int messageLimit = 10)
        {
            _host = host;
            _port = port;
            _apiPort = apiPort;
            _useSsl = useSsl;
            _messageLimit = messageLimit;

            _httpClient = new HttpClient();

            // Set up authentication
            var authValue = $"{username}:{password}";
            // The header value is the base64 form of the UTF-8 text "username:password", sent on
            // every request as standard HTTP Basic authentication.
            var base64Auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(authValue));
            _httpClient.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Basic", base64Auth);

            // Set base URL of the management API
            string scheme = useSsl ? "https" : "http";
            _httpClient.BaseAddress = new Uri($"{scheme}://{host}:{apiPort}/api/");
            _httpClient.Timeout = TimeSpan.FromSeconds(30);
        }

        public async Task<bool> TestConnectionAsync()
        {
            try
            {
                var response = await _httpClient.GetAsync("overview");
                // Any non-2xx status counts as not connected. Network errors and timeouts are
                // caught below and also yield false.
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        public async Task<string> GetOverviewAsync()
        {
            return await GetApiResponseAsync("overview");
        }

        public async Task<List<NodeInfo>> GetNodesAsync()
        {
            string nodesJson = await GetApiResponseAsync("nodes");
            // If the body is the JSON literal null, Deserialize returns null and that null goes
            // straight to the caller. Malformed JSON throws JsonException through to the caller.
            return JsonSerializer.Deserialize<List<NodeInfo>>(nodesJson);
        }

        public async Task<List<QueueInfo>> GetQueuesAsync()
        {
            string queuesJson = await GetApiResponseAsync("queues");
            return JsonSerializer.Deserialize<List<QueueInfo>>(queuesJson);
        }

        public async Task<List<ExchangeInfo>> GetExchangesAsync()
        {
            string exchangesJson = await GetApiResponseAsync("exchanges");
            return JsonSerializer.Deserialize<List<ExchangeInfo>>(exchangesJson);
        }

        public async Task<List<BindingInfo>> GetBindingsAsync()
        {
            string bindingsJson = await GetApiResponseAsync("bindings");
            return JsonSerializer.Deserialize<List<BindingInfo>>(bindingsJson);
        }

        public async Task<List<MessageInfo>> GetQueueMessagesAsync(string vhost, string queueName)
        {
            try
            {
                // With a limit of 10 the body is
                // {"count":10,"requeue":true,"encoding":"auto","truncate":50000}. The doubled
                // braces are literal braces inside the interpolated string.
                var content = new StringContent(
                    $"{{\"count\":{_messageLimit},\"requeue\":true,\"encoding\":\"auto\",\"truncate\":50000}}",
                    Encoding.UTF8,
                    "application/json");

                // Both segments are escaped, so the default vhost "/" becomes "%2F" and does not
                // split the path.
                string url = $"queues/{Uri.EscapeDataString(vhost)}/{Uri.EscapeDataString(queueName)}/get";
                var response = await _httpClient.PostAsync(url, content);
                
                if (response.IsSuccessStatusCode)
                {
                    string messagesJson = await response.Content.ReadAsStringAsync();
                    return JsonSerializer.Deserialize<List<MessageInfo>>(messagesJson);
                }
                
                // A non-success response and a caught exception both return an empty list, the
                // same result as a queue from which no messages came back.
                return new List<MessageInfo>();
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error getting messages from queue {queueName}: {ex.Message}");
                return new List<MessageInfo>();
            }
        }

        private async Task<string> GetApiResponseAsync(string endpoint)
        {
            try
            {
                var response = await _httpClient.GetAsync(endpoint);
                // EnsureSuccessStatusCode throws for any non-2xx response. The catch logs the
                // endpoint name and rethrows, so callers still receive the original exception.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error calling RabbitMQ API endpoint '{endpoint}': {ex.Message}");
                throw;
            }
        }

        public string FormatJson(string json)
        {
            try
            {
                // Parsing and re-serializing the document re-indents it. Invalid input, including
                // null, is caught and handed back exactly as it came in.
                using (var jsonDoc = JsonDocument.Parse(json))
                {
                    return JsonSerializer.Serialize(jsonDoc, new JsonSerializerOptions
                    {
                        WriteIndented = true // Enable indentation
                    });
                }
            }
            catch
            {
                // If parsing fails, return the original JSON
                return json;
            }
        }
        public void Dispose()
        {
            _httpClient?.Dispose();
        }
    }
}
