using System;
using System.DirectoryServices.Protocols;
using System.Linq;
using Xunit;

namespace DomainConnector.Tests;

public class DirectoryTests
{
    /// <summary>The user's msDS-KeyCredentialLink values, read with an LDAP search of the stand-in.</summary>
    internal static string[] KeyValues(string upn)
    {
        // Anonymous bind, unlike the connector's bind with default credentials.
        using var connection = new LdapConnection(new LdapDirectoryIdentifier("127.0.0.1", 389)) { AuthType = AuthType.Anonymous };
        connection.SessionOptions.ProtocolVersion = 3;
        var response = (SearchResponse)connection.SendRequest(
            new SearchRequest("dc=localhost", "(userPrincipalName=" + upn + ")", SearchScope.Subtree, "msDS-KeyCredentialLink"));
        // Entries[0] requires the user to exist. A missing attribute gives null, which becomes an
        // empty array.
        var values = response.Entries[0].Attributes["msDS-KeyCredentialLink"];
        return values == null ? Array.Empty<string>() : values.GetValues(typeof(string)).Cast<string>().ToArray();
    }

    [Fact]
    public void EnrollAddsTheKeyAndUnenrollRemovesIt()
    {
        string key = Stubs.NewKey(), tenant = Guid.NewGuid().ToString();
        var enrolled = Connector.updateUserKeyCredential(tenant, false, "e-" + key, "localhost", "bob@localhost", key).Invoke(Stubs.Client());
        Assert.True(enrolled.IsOk);
        // The expected value follows the B:length:key:DN form that modifyKeyCredential writes,
        // with bob's DN.
        Assert.Contains($"B:{key.Length}:{key}:cn=bob,dc=localhost", KeyValues("bob@localhost"));
        // A successful add posts a report whose error is JSON null.
        Assert.Equal(System.Text.Json.JsonValueKind.Null, Stubs.Handled("e-" + key).Value.GetProperty("error").ValueKind);

        var unenrolled = Connector.deleteUserKeyCredential(tenant, "u-" + key, "localhost", "bob@localhost", key).Invoke(Stubs.Client());
        Assert.True(unenrolled.IsOk);
        Assert.DoesNotContain(KeyValues("bob@localhost"), value => value.Contains(key));
    }

    [Fact]
    public void UnknownUserIsReportedAsUserNotFound()
    {
        // This call makes no report, so the single error in the list is compared by value
        // directly.
        var result = Connector.deleteUserDirectoryEntry("localhost", "nobody@localhost", "00");
        Assert.Equal(Connector.ConnectorError.NewUserNotFound("nobody@localhost", "localhost"), Assert.Single(result.ErrorValue));

        string id = Guid.NewGuid().ToString();
        Connector.updateUserKeyCredential("t1", false, id, "localhost", "nobody@localhost", "00").Invoke(Stubs.Client());
        var report = Stubs.Handled(id).Value;
        Assert.Equal("UserNotFound", report.GetProperty("error").GetString());
        Assert.Equal("User nobody@localhost not found on domain localhost", report.GetProperty("error_message").GetString());
    }

    [Fact]
    public void EnrollingTheSameKeyTwiceIsAnLdapError()
    {
        string key = Stubs.NewKey(), id = Guid.NewGuid().ToString();
        Assert.True(Connector.updateUserKeyCredential("t1", false, "first-" + id, "localhost", "bob@localhost", key).Invoke(Stubs.Client()).IsOk);
        // The second add of the same value fails in the directory, so this report carries the Ldap
        // case.
        Connector.updateUserKeyCredential("t1", false, id, "localhost", "bob@localhost", key).Invoke(Stubs.Client());
        var report = Stubs.Handled(id).Value;
        Assert.Equal("Ldap", report.GetProperty("error").GetString());
        Assert.StartsWith("LDAP error (localhost): ", report.GetProperty("error_message").GetString());
    }
}
