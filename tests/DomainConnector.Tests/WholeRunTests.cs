using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DomainConnector.Tests;

/// <summary>
/// The service as a user runs it: DomainConnector.dll in its own process, with a settings.ini
/// for the stand-ins.
/// </summary>
[Collection("settings.ini")]
public class WholeRunTests
{
    private const string LogLocation = "/var/tmp/domain_connector";

    private static Process StartService(string tenant, bool multiDc, string sentryDsn = null)
    {
        // Written before Process.Start, so the new process gets this tenant and multiDc value; a
        // fresh tenant per test keeps reports from different runs apart.
        File.WriteAllText(ServiceEntry.getSettingsFilePath(),
            $"[settings]\nlogLocation={LogLocation}\nbaseUri={Stubs.CloudUri}\ntoken={Stubs.Token}\n" +
            $"domain=localhost\ntenantId={tenant}\nmultiDc={(multiDc ? "true" : "false")}\n");
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "DomainConnector.dll"))
        {
            RedirectStandardOutput = true,
        };
        // An empty value is set when no DSN is given, so the child does not take a SENTRY_DSN from
        // the test environment.
        start.Environment["SENTRY_DSN"] = sentryDsn ?? "";
        var process = Process.Start(start);
        // Standard output is read and thrown away; draining it stops the child from blocking on a
        // full pipe.
        process.OutputDataReceived += (_, _) => { };
        process.BeginOutputReadLine();
        return process;
    }

    [Fact]
    public void EnrollThenUnenrollAliceAndStopWithCtrlC()
    {
        string tenant = Guid.NewGuid().ToString(), key = Stubs.NewKey();
        using var settings = new SettingsFile("");
        using var service = StartService(tenant, multiDc: false);
        try
        {
            Stubs.Queue(tenant, "enroll-" + key, "ENROLL", "alice@localhost", key);
            Assert.True(Stubs.WaitFor(() => Stubs.Handled("enroll-" + key) != null));
            Assert.Equal(System.Text.Json.JsonValueKind.Null, Stubs.Handled("enroll-" + key).Value.GetProperty("error").ValueKind);
            // For a 32-character key the expected value is "B:32:<key>:cn=alice,dc=localhost".
            Assert.Contains($"B:{key.Length}:{key}:cn=alice,dc=localhost", DirectoryTests.KeyValues("alice@localhost"));

            Stubs.Queue(tenant, "unenroll-" + key, "UNENROLL", "alice@localhost", key);
            Assert.True(Stubs.WaitFor(() => Stubs.Handled("unenroll-" + key) != null));
            Assert.Equal(System.Text.Json.JsonValueKind.Null, Stubs.Handled("unenroll-" + key).Value.GetProperty("error").ValueKind);
            Assert.DoesNotContain(DirectoryTests.KeyValues("alice@localhost"), value => value.Contains(key));

            // kill -INT sends SIGINT, as Ctrl+C would, so this checks the graceful shutdown path
            // rather than Process.Kill.
            Process.Start("kill", $"-INT {service.Id}").WaitForExit();
            Assert.True(service.WaitForExit(20000));
            Assert.Equal(0, service.ExitCode);
            string log = File.ReadAllText(Path.Combine(LogLocation, "domain_connector.log"));
            Assert.Contains($"TenantId: {tenant}", log);
            Assert.EndsWith("Application shut down", log.TrimEnd());
        }
        finally
        {
            // The process is still running only if an assertion failed first; killing it stops it
            // from running on into later tests.
            if (!service.HasExited) service.Kill();
        }
    }

    [Fact]
    public void MultiDcStopsTheServiceWithExitCodeOneAndASentryReport()
    {
        string tenant = Guid.NewGuid().ToString();
        using var settings = new SettingsFile("");
        using var service = StartService(tenant, multiDc: true, sentryDsn: "http://public@127.0.0.1:8085/1");
        try
        {
            Stubs.Queue(tenant, "multi-" + tenant, "ENROLL", "alice@localhost", "00");
            Assert.True(service.WaitForExit(40000));
            Assert.Equal(1, service.ExitCode);
            // The DSN above points at the stub cloud API, which records envelopes under
            // stub/sentry.
            Assert.Contains("PlatformNotSupportedException", Stubs.SentryEnvelopes());
        }
        finally
        {
            if (!service.HasExited) service.Kill();
        }
    }
}
