using System;
using System.Text.Json;
using LogCollector.Models;

namespace LogCollector.Utils
{
    public class MessageFormatter
    {
        /// <summary>
        /// Returns the payload pretty-printed as indented JSON when possible, otherwise unchanged.
        /// A null message makes the outer catch dereference it again, and that exception
        /// propagates.
        /// </summary>
        public string FormatMessagePayload(MessageInfo message)
        {
            try
            {
                string payload = message.Payload;
                if (string.IsNullOrEmpty(payload))
                    return payload;

                // Check content type if available
                string contentType = message.Properties?.ContentType?.ToLower();

                // Try to format as JSON if content type indicates JSON or payload looks like JSON
                if (contentType == "application/json" || (string.IsNullOrEmpty(contentType) && IsLikelyJson(payload)))
                {
                    try
                    {
                        // Needs C# 8 using declarations. Re-serializing the parsed document
                        // normalizes whitespace but keeps property order and duplicate keys.
                        using var document = JsonDocument.Parse(payload);
                        return JsonSerializer.Serialize(document, new JsonSerializerOptions { WriteIndented = true });
                    }
                    catch
                    {
                        // Not valid JSON, return as is
                        return payload;
                    }
                }

                // XML payloads are returned unchanged
                if (contentType == "text/xml" || contentType == "application/xml" ||
                    (string.IsNullOrEmpty(contentType) && IsLikelyXml(payload)))
                {
                    // This XML branch returns the same result as the fall-through below; it only
                    // marks XML as a recognized type.
                    return payload;
                }

                // No special formatting needed or possible
                return payload;
            }
            catch
            {
                // If anything goes wrong, return the original payload
                return message.Payload;
            }
        }

        public bool IsLikelyJson(string text)
        {
            text = text.Trim();
            // Only the outer brackets are checked; for example "{x}" passes and is then rejected
            // by the parser.
            return (text.StartsWith("{") && text.EndsWith("}")) ||
                   (text.StartsWith("[") && text.EndsWith("]"));
        }

        public bool IsLikelyXml(string text)
        {
            text = text.Trim();
            return text.StartsWith("<") && text.EndsWith(">");
        }
    }
}
