/*
 * Adds or removes a user's public key in the directory's msDS-KeyCredentialLink attribute over
 * LDAP, and turns the outcome into a report for the cloud API. updateUserKeyCredential runs the
 * add against each name DomainControllerNames gives, then builds the report from all the results.
 * It returns a HandledMessagePost, which posts that report only when invoked with an HttpClient.
 * deleteUserDirectoryEntry removes the key through the domain name alone. Both go through
 * modifyKeyCredential, which binds, finds the user's DN and sends one ModifyRequest.
 */
using System;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net.Http;
using BILogging;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace DomainConnector
{
    public static partial class Connector
    {
        internal const int LdapPort = 389;

        /// <summary>
        /// The domain's naming context, one DC= part per label: "corp.example" gives
        /// "DC=corp,DC=example".
        /// </summary>
        internal static string namingContext(string domain) =>
            string.Join(",", domain.Split('.').Select(label => "DC=" + label));

        /// <summary>
        /// Finds the user by userPrincipalName on `server` and adds or deletes the key in its
        /// msDS-KeyCredentialLink, in the DN-Binary form B:&lt;hex length&gt;:&lt;hex&gt;:&lt;DN&gt;.
        /// The bind uses default credentials, the service's own account in a domain.
        /// </summary>
        internal static FSharpResult<Unit, ConnectorError> modifyKeyCredential(string server, string domain, string upn, string publicKey, DirectoryAttributeOperation operation)
        {
            try
            {
                using var connection = new LdapConnection(new LdapDirectoryIdentifier(server, LdapPort));
                connection.SessionOptions.ProtocolVersion = 3;
                connection.Bind();
                // Subtree search from the naming context that asks only for distinguishedName.
                // When several entries match, the first one is used.
                var search = (SearchResponse)connection.SendRequest(
                    new SearchRequest(namingContext(domain), "(userPrincipalName=" + upn + ")", SearchScope.Subtree, "distinguishedName"));
                if (search.Entries.Count == 0)
                    return FSharpResult<Unit, ConnectorError>.NewError(ConnectorError.NewUserNotFound(upn, domain));
                string distinguishedName = search.Entries[0].DistinguishedName;
                // The length is publicKey's character count, written in decimal. Example: key
                // "0a0b" for cn=bob,dc=localhost gives "B:4:0a0b:cn=bob,dc=localhost".
                string value = "B:" + publicKey.Length + ":" + publicKey + ":" + distinguishedName;
                // Adding a value the attribute already holds fails. SendRequest throws
                // DirectoryOperationException, and the catch below reports it as an Ldap error.
                connection.SendRequest(new ModifyRequest(distinguishedName, operation, "msDS-KeyCredentialLink", value));
                return FSharpResult<Unit, ConnectorError>.NewOk(null);
            }
            catch (Exception e) when (e is LdapException || e is DirectoryOperationException)
            {
                // Only LDAP and directory-operation exceptions become error results; any other
                // exception leaves the method.
                return FSharpResult<Unit, ConnectorError>.NewError(ConnectorError.NewLdap(server, e.Message));
            }
        }

        /// <summary>
        /// Adds the key through every target that DomainControllerNames yields. One success is
        /// enough, since the directory replicates; otherwise the errors are logged and reported.
        /// </summary>
        public static FSharpFunc<HttpClient, FSharpResult<string, Types.HttpError>> updateUserKeyCredential(string tenantId, bool multiDc, string messageId, string domain, string upn, string publicKey)
        {
            // ToList reads the whole sequence of targets first. List.Map is eager, so every target
            // gets the add, even after one has succeeded.
            FSharpList<FSharpResult<Unit, ConnectorError>> results = ListModule.Map(
                new AddKeyOnController(domain, upn, publicKey),
                SeqModule.ToList(new DomainControllerNames(multiDc, domain, null, 0, null)));
            FSharpResult<Unit, FSharpList<ConnectorError>> updateResult;
            if (containsResult<Unit>(FSharpResult<Unit, ConnectorError>.NewOk(null), null, results))
            {
                updateResult = FSharpResult<Unit, FSharpList<ConnectorError>>.NewOk(null);
            }
            else
            {
                FSharpList<ConnectorError> errors = ListModule.Choose(ResultErrorOption.Instance, results);
                // string.Concat joins the errors' ToString texts with no separator between them.
                Log.Write(string.Concat<ConnectorError>(errors));
                updateResult = FSharpResult<Unit, FSharpList<ConnectorError>>.NewError(errors);
            }

            // Nothing is sent here. The returned object holds the id and request and posts them
            // when invoked.
            var handledMessageRequest = createHandledMessageRequest(messageId, tenantId, updateResult);
            return new HandledMessagePost(messageId, handledMessageRequest);
        }

        internal static FSharpResult<Unit, FSharpList<ConnectorError>> deleteUserDirectoryEntry(string domain, string upn, string publicKey)
        {
            // The domain name also serves as the server name here, unlike the add path, which goes
            // through DomainControllerNames.
            FSharpResult<Unit, ConnectorError> result = modifyKeyCredential(domain, domain, upn, publicKey, DirectoryAttributeOperation.Delete);
            if (result.IsError)
                return FSharpResult<Unit, FSharpList<ConnectorError>>.NewError(ListModule.Singleton(result.ErrorValue));
            return FSharpResult<Unit, FSharpList<ConnectorError>>.NewOk(null);
        }

        /// <summary>
        /// The request for a failed result: the first error's case name, and the text of every
        /// error.
        /// </summary>
        internal static Types.HandledMessageRequest ax(string messageId, string tenantId, FSharpResult<Unit, FSharpList<ConnectorError>> updateResult, Unit unitVar)
        {
            // Only valid for an Error result with at least one error: ErrorValue on Ok, or Head on
            // an empty list, throws. An Ldap first error gives "Ldap"; any other case gives
            // "UserNotFound".
            FSharpList<ConnectorError> errors = updateResult.ErrorValue;
            string error = errors.Head.IsLdap ? "Ldap" : "UserNotFound";
            return new Types.HandledMessageRequest(messageId, tenantId,
                FSharpOption<string>.Some(error), FSharpOption<string>.Some(string.Join(", ", errors)));
        }

        /// <summary>
        /// Captures the three values so that ListModule.Map can call modifyKeyCredential with Add
        /// once for each server name.
        /// </summary>
        [Serializable]
        internal sealed class AddKeyOnController : FSharpFunc<string, FSharpResult<Unit, ConnectorError>>
        {
            public string domain;
            public string upn;
            public string publicKey;

            internal AddKeyOnController(string domain, string upn, string publicKey)
            {
                this.domain = domain;
                this.upn = upn;
                this.publicKey = publicKey;
            }

            public override FSharpResult<Unit, ConnectorError> Invoke(string server) =>
                modifyKeyCredential(server, domain, upn, publicKey, DirectoryAttributeOperation.Add);
        }

        internal sealed partial class HandledMessagePost
        {
            /// <summary>
            /// Performs the POST. The result is the response body, or the HttpError from the call.
            /// </summary>
            public override FSharpResult<string, Types.HttpError> Invoke(HttpClient httpClient) => Types.postHandledMessageRequest(messageId, handledMessageRequest, httpClient);
        }
    }
}
