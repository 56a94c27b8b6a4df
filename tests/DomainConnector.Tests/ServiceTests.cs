/*
 * Tests settings parsing, exception handling and the two cloud API calls. SettingsFile swaps the
 * service's settings.ini for a test's text and restores it on dispose, so the file must already
 * exist. SettingsTests sits in one xUnit collection, so its tests never run in parallel with each
 * other. CloudApiTests uses a fresh tenant or message id per test, and covers both an HTTP error
 * status and a request with no listening server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Xunit;

namespace DomainConnector.Tests;

/// <summary>
/// Puts a settings.ini of the test's own where the service reads it, and puts back what was
/// there when disposed. Tests that use it share the "settings.ini" collection, so none overlap.
/// </summary>
internal sealed class SettingsFile : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body. If getSettingsFilePath returns null, the
    /// ReadAllText below throws ArgumentNullException.
    /// </summary>
    private readonly string path = ServiceEntry.getSettingsFilePath();
    private readonly string saved;

    internal SettingsFile(string text)
    {
        // The old text is read first so Dispose can write back exactly what was there.
        saved = File.ReadAllText(path);
        File.WriteAllText(path, text);
    }

    public void Dispose() => File.WriteAllText(path, saved);
}

[Collection("settings.ini")]
public class SettingsTests
{
    private static Dictionary<string, string> Dict(params string[] pairs)
    {
        var dict = new Dictionary<string, string>();
        // Reads the arguments as key, value pairs; a repeated key keeps its last value.
        for (int i = 0; i < pairs.Length; i += 2) dict[pairs[i]] = pairs[i + 1];
        return dict;
    }

    [Fact]
    public void ProxyNeedsUrlAndPortAndCredentialsNeedUserAndPass()
    {
        Assert.Null(ServiceEntry.getProxy(Dict("proxyUrl", "http://proxy")));
        Assert.Null(ServiceEntry.getProxy(Dict("proxyPort", "3128")));
        var proxy = ServiceEntry.getProxy(Dict("proxyUrl", "http://proxy", "proxyPort", "3128", "proxyUser", "u")).Value;
        Assert.Equal(("http://proxy", 3128), (proxy.url, proxy.port));
        Assert.Null(proxy.credentials);
        var withCredentials = ServiceEntry.getProxy(Dict("proxyUrl", "p", "proxyPort", "1", "proxyUser", "u", "proxyPass", "pw")).Value;
        Assert.Equal(("u", "pw"), (withCredentials.credentials.Value.user, withCredentials.credentials.Value.password));
    }

    [Fact]
    public void MultiDcIsFalseWhenAbsent()
    {
        Assert.False(ServiceEntry.getMultiDc(Dict()));
        Assert.True(ServiceEntry.getMultiDc(Dict("multiDc", "true")));
        Assert.False(ServiceEntry.getMultiDc(Dict("multiDc", "false")));
    }

    [Fact]
    public void LoadSettingsReadsTheFileAndNamesAMissingKey()
    {
        // The domain comes back lower-cased, and the '=' characters in the token must survive
        // parsing.
        const string complete = "[settings]\nlogLocation=/tmp/l\nbaseUri=http://x/\ntoken=t==\ndomain=CORP.Example\ntenantId=t1\nproxyUrl=http://p\nproxyPort=8080\nmultiDc=true\n";
        using (new SettingsFile(complete))
        {
            var settings = ServiceEntry.loadSettings();
            Assert.Equal(("t==", "corp.example", "t1", true), (settings.token, settings.domain, settings.tenantId, settings.multiDc));
            Assert.Equal(8080, settings.proxy.Value.port);
        }
        using (new SettingsFile(complete.Replace("domain=CORP.Example\n", "")))
        {
            // Without the domain line, loadSettings throws a plain Exception whose message names
            // the missing key.
            Assert.Equal("domain not found in settings.ini", Assert.Throws<Exception>(() => ServiceEntry.loadSettings()).Message);
        }
    }
}

public class HandleExceptionTests
{
    [Fact]
    public void OnlyAnUnexpectedExceptionSetsExitCodeOne()
    {
        try
        {
            // ExitCode is process-wide, so it starts at 0 here and is reset in finally for
            // whatever runs next.
            Environment.ExitCode = 0;
            Service.HandleException(new TaskCanceledException());
            Assert.Equal(0, Environment.ExitCode);
            Service.HandleException(new InvalidOperationException("boom"));
            Assert.Equal(1, Environment.ExitCode);
        }
        finally
        {
            Environment.ExitCode = 0;
        }
    }
}

public class CloudApiTests
{
    [Fact]
    public void PollTakesQueuedMessagesThenGivesNone()
    {
        string tenant = Guid.NewGuid().ToString();
        // One queued message. The first poll returns it; the second finds nothing left.
        Stubs.Queue(tenant, "poll-1", "ENROLL", "alice@localhost", "0a0b");
        var first = Types.pollForNextMessage("localhost", tenant, Stubs.Client());
        Assert.True(first.IsOk);
        var message = Assert.Single(first.ResultValue.Value);
        Assert.Equal(("poll-1", "ENROLL", "alice@localhost", "localhost", "0a0b"), (message.bv, message.bw, message.bx, message.bz, message.ca));
        var second = Types.pollForNextMessage("localhost", tenant, Stubs.Client());
        Assert.True(second.IsOk);
        // A null ResultValue is the None from the 204 branch.
        Assert.Null(second.ResultValue);
    }

    [Fact]
    public void PostSendsTheReportAsJson()
    {
        string id = Guid.NewGuid().ToString();
        var request = new Types.HandledMessageRequest(id, "t1", FSharpOption<string>.Some("Ldap"), null);
        Assert.True(Types.postHandledMessageRequest(id, request, Stubs.Client()).IsOk);
        var report = Stubs.Handled(id).Value;
        Assert.Equal("Ldap", report.GetProperty("error").GetString());
        Assert.Equal("t1", report.GetProperty("tenant_id").GetString());
        // errorMessage was None, so it reaches the wire as JSON null.
        Assert.Equal(System.Text.Json.JsonValueKind.Null, report.GetProperty("error_message").ValueKind);
    }

    [Fact]
    public void WrongTokenAndNoServerComeBackAsErrors()
    {
        var unauthorized = Types.pollForNextMessage("localhost", "t", Stubs.Client(token: "wrong"));
        Assert.True(unauthorized.IsError);
        // The server answered, so the error carries a status code.
        Assert.Equal(HttpStatusCode.Unauthorized, unauthorized.ErrorValue.statusCode.Value);
        var request = new Types.HandledMessageRequest("m", "t", null, null);
        Assert.True(Types.postHandledMessageRequest("m", request, Stubs.Client(token: "wrong")).IsError);

        // Nothing listens on loopback port 1, so the request fails without a response and
        // statusCode is None.
        var noServer = Types.pollForNextMessage("localhost", "t", Stubs.Client(baseUri: "http://127.0.0.1:1/"));
        Assert.True(noServer.IsError);
        Assert.Null(noServer.ErrorValue.statusCode);
    }
}
