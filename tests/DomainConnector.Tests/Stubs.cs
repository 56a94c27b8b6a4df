using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace DomainConnector.Tests;

/// <summary>
/// Reaches the stand-ins that stubs/start.sh started: the cloud API on 127.0.0.1:8085 and the
/// directory on 127.0.0.1:389.
/// </summary>
internal static class Stubs
{
    internal const string CloudUri = "http://127.0.0.1:8085/";

    /// <summary>
    /// Read once, when the type is initialized, from the settings.ini next to the test binaries;
    /// First throws if no line starts with "token=", so the first use of Stubs fails.
    /// </summary>
    internal static readonly string Token = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "settings.ini"))
        .First(line => line.StartsWith("token=")).Substring("token=".Length);

    /// <summary>
    /// Used only for the stub/ control endpoints in this class; unlike the client from Client, it
    /// sends no token.
    /// </summary>
    private static readonly HttpClient plain = new HttpClient { BaseAddress = new Uri(CloudUri) };

    internal static Types.Settings Settings(string tenantId, string token = null, string baseUri = CloudUri) =>
        new Types.Settings("/var/tmp/domain_connector", baseUri, token ?? Token, "localhost", tenantId, null, false);

    internal static HttpClient Client(string token = null, string baseUri = CloudUri) =>
        Types.getAdConnectorCloudApiClient(Settings("tenant", token, baseUri));

    /// <summary>
    /// Throws if the stub answers with a non-success status, so a test never waits for a message
    /// that was never queued.
    /// </summary>
    internal static void Queue(string tenantId, string messageId, string syncType, string upn, string publicKey) =>
        plain.PostAsync("stub/messages", new StringContent(JsonSerializer.Serialize(new
        {
            message_id = messageId, sync_type = syncType, upn, domain = "localhost", public_key = publicKey, tenant_id = tenantId
        }), Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();

    /// <summary>The report handled for this message, or null.</summary>
    internal static JsonElement? Handled(string messageId) =>
        JsonDocument.Parse(plain.GetStringAsync("stub/handled").Result).RootElement.EnumerateArray()
            .Where(entry => entry.GetProperty("id").GetString() == messageId)
            .Select(entry => (JsonElement?)entry.GetProperty("report")).FirstOrDefault();

    internal static string SentryEnvelopes() => plain.GetStringAsync("stub/sentry").Result;

    internal static bool WaitFor(Func<bool> condition, int seconds = 40)
    {
        // Checks every 250 ms until the deadline, then once more after it, so a condition that
        // turns true during the last sleep still counts.
        for (var deadline = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < deadline; Thread.Sleep(250))
        {
            if (condition()) return true;
        }
        return condition();
    }

    /// <summary>
    /// The 16 GUID bytes become 32 lowercase hex characters, which gives each test its own key and
    /// message ids.
    /// </summary>
    internal static string NewKey() => Convert.ToHexString(Guid.NewGuid().ToByteArray()).ToLowerInvariant();
}
