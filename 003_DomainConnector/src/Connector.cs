/*
 * Removes a user's key credential from a directory and turns the outcome into an HTTP post that
 * runs later, supported by an error type and a domain-controller sequence. deleteUserKeyCredential
 * runs the directory deletion at once and logs any errors. It folds the result into a
 * handled-message request and returns a function object that posts that request only when it is
 * given an HttpClient. ConnectorError is a two-case union (user not found, LDAP error) with
 * ordinal structural equality, ordering and hashing, and its ToString text is what reaches the
 * log. DomainControllerNames is a lazy, restartable sequence that yields either the domain name
 * alone or the name of each of its domain controllers, depending on a flag, and contacts the
 * directory only when first iterated.
 */
using BILogging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.ActiveDirectory;
using System.Net.Http;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;

namespace DomainConnector
{
    public static partial class Connector
    {
        /// <summary>
        /// Orders two errors: UserNotFound (tag 0) sorts before Ldap (tag 1), and within one case
        /// the first string decides while the second breaks ties, both compared ordinally. A null
        /// obj makes this instance the greater.
        /// </summary>
        internal static int compareErrors(ConnectorError @this, ConnectorError obj, Unit unitVar)
        {
            if (obj != null)
            {
                int thisTag = @this is ConnectorError.Ldap ? 1 : 0, objTag = obj is ConnectorError.Ldap ? 1 : 0;
                // Fields are compared only when both values are the same case, so the casts below
                // cannot fail.
                if (thisTag == objTag)
                {
                    if (@this is ConnectorError.UserNotFound thisUser)
                    {
                        ConnectorError.UserNotFound objUser = (ConnectorError.UserNotFound)obj;
                        // Ordinal comparison looks only at character codes, so "B" sorts before
                        // "a"; any nonzero result decides without looking at item2.
                        int result = string.CompareOrdinal(thisUser.item1, objUser.item1);
                        if (result < 0) return result;
                        if (result > 0) return result;
                        return string.CompareOrdinal(thisUser.item2, objUser.item2);
                    }
                    else
                    {
                        ConnectorError.Ldap thisLdap = (ConnectorError.Ldap)@this, objLdap = (ConnectorError.Ldap)obj;
                        int result = string.CompareOrdinal(thisLdap.item1, objLdap.item1);
                        if (result < 0) return result;
                        if (result > 0) return result;
                        return string.CompareOrdinal(thisLdap.item2, objLdap.item2);
                    }
                }
                // Different cases: 0 - 1 = -1 when this is UserNotFound and obj is Ldap, and 1 the
                // other way round.
                return thisTag - objTag;
            }
            return 1;
        }

        /// <summary>
        /// Builds the request that reports a handled message. A failed result goes to ax along with
        /// both ids; a successful one yields a request carrying just the ids.
        /// </summary>
        internal static Types.HandledMessageRequest createHandledMessageRequest(string messageId, string tenantId, FSharpResult<Unit, FSharpList<ConnectorError>> updateResult)
        {
            if (updateResult.IsError)
                return ax(messageId, tenantId, updateResult, null);
            // On success the two trailing fields are left null.
            return new Types.HandledMessageRequest(messageId, tenantId, null, null);
        }

        /// <summary>
        /// Structural equality through F#'s generic comparer: two Error values match when their
        /// cases and strings match, and any two Ok values match because Ok carries unit.
        /// </summary>
        internal static bool resultEquals(FSharpResult<Unit, ConnectorError> value, FSharpResult<Unit, ConnectorError> listElement) =>
            value.Equals(listElement, LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Linear scan of an F# list for a result equal to value; an empty list returns false.
        /// </summary>
        internal static bool containsResult<T>(FSharpResult<Unit, ConnectorError> value, T witness, FSharpList<FSharpResult<Unit, ConnectorError>> xs1)
        {
            // In an F# list the empty terminator node has a null tail, so this loop visits each
            // real element and stops at the end.
            while (xs1.TailOrNull != null)
            {
                if (resultEquals(value, xs1.HeadOrDefault)) return true;
                xs1 = xs1.TailOrNull;
            }
            return false;
        }

        /// <summary>
        /// Runs the directory deletion immediately, before any HTTP, and returns a closure over its
        /// outcome; the caller decides when to post by invoking it with an HttpClient.
        /// </summary>
        public static FSharpFunc<HttpClient, FSharpResult<string, Types.HttpError>> deleteUserKeyCredential(string tenantId, string messageId, string domain, string upn, string public_key)
        {
            FSharpResult<Unit, FSharpList<ConnectorError>> deleteResult = deleteUserDirectoryEntry(domain, upn, public_key);
            FSharpResult<Unit, FSharpList<ConnectorError>> updateResult;
            if (deleteResult.IsError)
            {
                FSharpList<ConnectorError> errors = deleteResult.ErrorValue;
                // string.Concat joins each error's ToString with no separator, e.g.
                // UserNotFound("a","b") then Ldap("x","y") logs "User a not found on domain bLDAP
                // error (x): y".
                Log.Write(string.Concat<ConnectorError>(errors));
                // Rewrapped into a new Result of the same type; the error list itself is passed on
                // unchanged.
                updateResult = FSharpResult<Unit, FSharpList<ConnectorError>>.NewError(errors);
            }
            else
            {
                // Ok carries unit, so only the success state moves across.
                updateResult = FSharpResult<Unit, FSharpList<ConnectorError>>.NewOk(deleteResult.ResultValue);
            }

            // The request is built now, so a later post sends a fixed snapshot of this outcome.
            var handledMessageRequest = createHandledMessageRequest(messageId, tenantId, updateResult);
            return new DeleteKeyCredentialPost(messageId, handledMessageRequest);
        }

        /// <summary>
        /// Two-case union of connector failures. Cases can be made outside this assembly only
        /// through NewUserNotFound and NewLdap, because the base and case constructors are
        /// internal.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public abstract class ConnectorError : IEquatable<ConnectorError>, IStructuralEquatable, IComparable<ConnectorError>, IComparable, IStructuralComparable
        {
            internal ConnectorError()
            {
            }

            public static ConnectorError NewUserNotFound(string item1, string item2) => new UserNotFound(item1, item2);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUserNotFound { get { return this is UserNotFound; } }

            public static ConnectorError NewLdap(string item1, string item2) => new Ldap(item1, item2);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsLdap { get { return this is Ldap; } }

            /// <summary>
            /// Tag numbering shared by the comparisons: UserNotFound 0, Ldap 1.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag { get { return this is Ldap ? 1 : 0; } }

            /// <summary>
            /// Debugger text renders the value with F# %A structured formatting.
            /// </summary>
            internal object __DebugDisplay() =>
                ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ConnectorError, string>>(new PrintfFormat<FSharpFunc<ConnectorError, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            /// <summary>
            /// Delegates to compareErrors so the generic and non-generic overloads order alike.
            /// </summary>
            public int CompareTo(ConnectorError obj)
            { if (null == this) return obj == null ? 0 : -1; return Connector.compareErrors(this, obj, null); }

            /// <summary>
            /// The cast makes an argument of any other type throw InvalidCastException, while null
            /// passes through and sorts below this instance.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((ConnectorError)obj);

            /// <summary>
            /// Same order as compareErrors: tag first, then item1 and item2 ordinally.
            /// </summary>
            public int CompareTo(
              object obj,
              System.Collections.IComparer comp)
            {
                // The cast comes before the null check; a null obj casts without error and is
                // handled below.
                ConnectorError connectorError = (ConnectorError)obj;
                if (null == this)
                    return obj == null ? 0 : -1;
                if (obj == null)
                    return 1;
                int tag1 = this.IsLdap ? 1 : 0;
                int tag2 = connectorError.IsLdap ? 1 : 0;
                // Here the tags differ, so this gives -1 or 1.
                if (tag1 != tag2)
                    return tag1.CompareTo(tag2);
                if (!(this is ConnectorError.Ldap ldap))
                {
                    ConnectorError.UserNotFound userNotFound = this as ConnectorError.UserNotFound;
                    ConnectorError.UserNotFound other = connectorError as ConnectorError.UserNotFound;
                    int num = string.CompareOrdinal(userNotFound.item1, other.item1);
                    if (num < 0)
                        return num;
                    return num > 0 ? num : string.CompareOrdinal(userNotFound.item2, other.item2);
                }
                ConnectorError.Ldap ldap2 = connectorError as ConnectorError.Ldap;
                int num1 = string.CompareOrdinal(ldap.item1, ldap2.item1);
                if (num1 < 0)
                    return num1;
                return num1 > 0 ? num1 : string.CompareOrdinal(ldap.item2, ldap2.item2);
            }

            /// <summary>
            /// Mixes a tag seed, then item2, then item1, each step being num = -1640531527 +
            /// hash(s) + (num &lt;&lt; 6) + (num &gt;&gt; 2), in unchecked int arithmetic that
            /// wraps on overflow. Null strings add 0. For Ldap the seed 1 adds (1 &lt;&lt; 6) + (1
            /// &gt;&gt; 2) = 64 to the first step, and for UserNotFound the seed 0 adds nothing.
            /// This usually keeps the two cases apart even when they hold the same strings.
            /// </summary>
            public int
              GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                int num = 0;
                string s;
                if (!(this is ConnectorError.Ldap ldap))
                {
                    ConnectorError.UserNotFound userNotFound = (ConnectorError.UserNotFound)this;
                    s = userNotFound.item2;
                    num = -1640531527 + ((s == null ? 0 : s.GetHashCode()) + ((num << 6) + (num >> 2)));
                    s = userNotFound.item1;
                    num = -1640531527 + ((s == null ? 0 : s.GetHashCode()) + ((num << 6) + (num >> 2)));
                    return num;
                }
                num = 1;
                s = ldap.item2;
                num = -1640531527 + ((s == null ? 0 : s.GetHashCode()) + ((num << 6) + (num >> 2)));
                s = ldap.item1;
                num = -1640531527 + ((s == null ? 0 : s.GetHashCode()) + ((num << 6) + (num >> 2)));
                return num;
            }

            /// <summary>
            /// The default hash goes through the comparer overload so both agree with Equals.
            /// </summary>
            public sealed override int GetHashCode() =>
              GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Equal only when both values are the same case and both strings are equal ordinally;
            /// null equals only null.
            /// </summary>
            public bool Equals(ConnectorError obj, System.Collections.IEqualityComparer comp)
            {
                if (null == this)
                    return obj == null;
                if (obj == null)
                    return false;
                int tag1 = this.IsLdap ? 1 : 0;
                int tag2 = obj.IsLdap ? 1 : 0;
                if (tag1 != tag2)
                    return false;
                return !(this is ConnectorError.Ldap ldap) ? string.Equals(((ConnectorError.UserNotFound)this).item1, ((ConnectorError.UserNotFound)obj).item1) && string.Equals(((ConnectorError.UserNotFound)this).item2, ((ConnectorError.UserNotFound)obj).item2) : string.Equals(ldap.item1, ((ConnectorError.Ldap)obj).item1) && string.Equals(ldap.item2, ((ConnectorError.Ldap)obj).item2);
            }

            /// <summary>
            /// as turns an argument of another type into null, so it compares unequal instead of
            /// throwing.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) => this.Equals(obj as ConnectorError, comp);

            /// <summary>
            /// Log text: UserNotFound("a","b") gives "User a not found on domain b", and
            /// Ldap("x","y") gives "LDAP error (x): y".
            /// </summary>
            public override string ToString() => !(this is ConnectorError.Ldap ldap) ? "User " + ((ConnectorError.UserNotFound)this).item1 + " not found on domain " + ((ConnectorError.UserNotFound)this).item2 : "LDAP error (" + ldap.item1 + "): " + ldap.item2;

            /// <summary>
            /// Same rule as the comparer overload, used by IEquatable and by Equals(object).
            /// </summary>
            public bool Equals(ConnectorError obj)
            {
                if (null == this)
                    return obj == null;
                if (obj == null)
                    return false;
                int tag1 = this.IsLdap ? 1 : 0;
                int tag2 = obj.IsLdap ? 1 : 0;
                if (tag1 != tag2)
                    return false;
                return !(this is ConnectorError.Ldap ldap) ? string.Equals(((ConnectorError.UserNotFound)this).item1, ((ConnectorError.UserNotFound)obj).item1) && string.Equals(((ConnectorError.UserNotFound)this).item2, ((ConnectorError.UserNotFound)obj).item2) : string.Equals(ldap.item1, ((ConnectorError.Ldap)obj).item1) && string.Equals(ldap.item2, ((ConnectorError.Ldap)obj).item2);
            }

            /// <summary>
            /// Sealed overrides keep every case on these equality and hash rules.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as ConnectorError);

            /// <summary>
            /// ToString prints item1 as the user and item2 as the domain.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(ConnectorError.UserNotFoundDebugTypeProxy))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class UserNotFound : ConnectorError
            {
                /// <summary>
                /// Readonly fields keep the hash stable for as long as a value sits in a hashed
                /// collection.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item2;

                internal UserNotFound(string item1, string item2)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                }

                public string Item1 { get { return this.item1; } }

                public string Item2 { get { return this.item2; } }
            }

            /// <summary>
            /// ToString prints item1 in parentheses and item2 after the colon.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(ConnectorError.LdapDebugTypeProxy))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class Ldap : ConnectorError
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item2;

                internal Ldap(string item1, string item2)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                }

                public string Item1 { get { return this.item1; } }

                public string Item2 { get { return this.item2; } }
            }

            /// <summary>
            /// Lets the debugger show the hidden fields as Item1 and Item2 properties.
            /// </summary>
            internal class UserNotFoundDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Connector.ConnectorError.UserNotFound _obj;

                public UserNotFoundDebugTypeProxy(Connector.ConnectorError.UserNotFound obj) => this._obj = obj;

                public string Item1 { get { return this._obj.item1; } }

                public string Item2 { get { return this._obj.item2; } }
            }

            /// <summary>
            /// Debugger view of an Ldap value, mirroring the UserNotFound proxy.
            /// </summary>
            internal class LdapDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Connector.ConnectorError.Ldap _obj;

                public LdapDebugTypeProxy(Connector.ConnectorError.Ldap obj) => this._obj = obj;

                public string Item1 { get { return this._obj.item1; } }

                public string Item2 { get { return this._obj.item2; } }
            }
        }

        /// <summary>
        /// The get-enumerator step for RuntimeHelpers.EnumerateFromFunctions, wrapping a
        /// DomainControllerCollection.
        /// </summary>
        [Serializable]
        internal sealed class DomainControllerEnumeratorSource : FSharpFunc<Unit, IEnumerator>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public DomainControllerCollection inputSequence;

            internal DomainControllerEnumeratorSource(DomainControllerCollection inputSequence)
            {
                this.inputSequence = inputSequence;
            }

            /// <summary>
            /// Each call asks the collection for a new enumerator, so separate enumerations keep
            /// separate positions.
            /// </summary>
            public override IEnumerator Invoke(Unit unitVar) => ((System.Collections.ReadOnlyCollectionBase)inputSequence).GetEnumerator();
        }

        /// <summary>
        /// The MoveNext step for EnumerateFromFunctions; it holds no state, so one shared instance
        /// serves all callers.
        /// </summary>
        [Serializable]
        internal sealed class EnumeratorMoveNext : FSharpFunc<IEnumerator, bool>
        {
            internal static readonly EnumeratorMoveNext Instance = new EnumeratorMoveNext();

            internal EnumeratorMoveNext()
            {
            }

            public override bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();
        }

        /// <summary>
        /// The Current step: casts each non-generic item to DomainController, so an item of another
        /// type would throw InvalidCastException.
        /// </summary>
        [Serializable]
        internal sealed class EnumeratorCurrentController : FSharpFunc<IEnumerator, DomainController>
        {
            internal static readonly EnumeratorCurrentController Instance = new EnumeratorCurrentController();

            internal EnumeratorCurrentController()
            {
            }

            public override DomainController Invoke(IEnumerator enumerator) => (DomainController)enumerator.Current;
        }

        /// <summary>
        /// Lazy sequence of host names. States in pc: 0 not started, 1 enumerator opened, 2
        /// controller name yielded, 3 domain name yielded alone, 4 finished. GenerateNext returns 1
        /// when current holds a new item and 0 at the end.
        /// </summary>
        [Serializable]
        internal sealed class DomainControllerNames : GeneratedSequenceBase<string>
        {
            /// <summary>
            /// When false the sequence is just the domain itself and no directory lookup happens.
            /// </summary>
            public bool multiDC;
            public string domain;

            /// <summary>
            /// Typed enumerator over the domain controllers, opened on entering state 1 and
            /// disposed and cleared when the sequence ends.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IEnumerator<DomainController> @enum;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int pc;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string current;

            public DomainControllerNames(bool multiDC, string domain, IEnumerator<DomainController> @enum, int pc, string current)
            {
                this.multiDC = multiDC;
                this.domain = domain;
                this.@enum = @enum;
                this.pc = pc;
                this.current = current;
            }

            /// <summary>
            /// With multiDC false, call one (state 0) logs, moves to 3 and yields the domain, and
            /// call two hits case 3 and ends. With multiDC true and two controllers, call one opens
            /// the enumerator and yields the first name (state 2). Call two skips setup and yields
            /// the second, and call three finds MoveNext false and falls through to cleanup.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<string> next)
            {
                switch (pc)
                {
                    // After the single yield nothing is open, so it goes straight to finished.
                    case 3:
                        pc = 4;
                        current = null;
                        return 0;
                    // A finished sequence keeps reporting the end.
                    case 4:
                        current = null;
                        return 0;
                    // Resuming in state 1 goes straight to cleanup, disposing the enumerator.
                    case 1:
                        break;
                    default:
                        // State 0 does the setup; state 2 resumes right at MoveNext on the same
                        // enumerator.
                        if (pc != 2)
                        {
                            if (!multiDC)
                            {
                                Log.Write("Multi domain controller support disabled");
                                pc = 3;
                                current = domain;
                                return 1;
                            }
                            Log.Write("Multi domain controller support enabled");
                            Log.Write($"Getting domain controllers for '{domain}'");
                            var domainContext = new DirectoryContext(DirectoryContextType.Domain, domain);
                            // Resolves the domain against the directory; if it cannot be found or
                            // reached, GetDomain throws and the exception leaves GenerateNext.
                            Domain activeDirectoryDomain = Domain.GetDomain(domainContext);
                            Log.Write($"Found {activeDirectoryDomain.DomainControllers.Count} domain controller(s) for {domain}");
                            DomainControllerCollection inputSequence = activeDirectoryDomain.DomainControllers;
                            // Builds a typed sequence from the three function objects and opens
                            // it.
                            @enum = RuntimeHelpers.EnumerateFromFunctions<IEnumerator, DomainController>(new DomainControllerEnumeratorSource(inputSequence), EnumeratorMoveNext.Instance, EnumeratorCurrentController.Instance).GetEnumerator();
                            // State 1 marks an open enumerator, so Close disposes it if the caller
                            // stops here.
                            pc = 1;
                        }
                        if (@enum.MoveNext())
                        {
                            DomainController domainController = @enum.Current;
                            // State 2 makes the next call resume at MoveNext.
                            pc = 2;
                            current = domainController.Name;
                            return 1;
                        }
                        break;
                }
                // Shared end path: marks the sequence finished before disposing, then drops both
                // references.
                pc = 4;
                LanguagePrimitives.IntrinsicFunctions.Dispose(@enum);
                @enum = null;
                current = null;
                return 0;
            }

            /// <summary>
            /// Cleanup when enumeration stops early: disposes the open enumerator unless the state
            /// is 0 or 3, where none exists. pc is set to 4 before Dispose, so the loop ends even
            /// if Dispose throws, and the caught exception is rethrown afterwards.
            /// </summary>
            public override void Close()
            {
                Exception error = null;
                while (pc != 4)
                {
                    try
                    {
                        switch (pc)
                        {
                            case 0:
                            case 3:
                                break;
                            default:
                                pc = 4;
                                LanguagePrimitives.IntrinsicFunctions.Dispose(@enum);
                                break;
                        }
                        pc = 4;
                        current = null;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }
                if (error != null)
                    throw error;
            }

            /// <summary>
            /// True outside states 0, 3 and 4, that is, while an enumerator may be open and Close
            /// has work to do.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    switch (pc)
                    {
                        case 0:
                        case 3:
                        case 4:
                            return false;
                        default:
                            return true;
                    }
                }
            }

            /// <summary>
            /// The base class reads the item from here after GenerateNext returns 1.
            /// </summary>
            public override string LastGenerated => current;

            /// <summary>
            /// Each new enumeration starts from state 0 with the same flag and domain, so the
            /// directory is queried again each time.
            /// </summary>
            public override IEnumerator<string> GetFreshEnumerator() => new DomainControllerNames(multiDC, domain, null, 0, null);
        }

        /// <summary>
        /// Maps a Result to an F# option: Some error for Error, and null (F# None) for Ok, a shape
        /// that keeps only the errors.
        /// </summary>
        [Serializable]
        internal sealed class ResultErrorOption : FSharpFunc<FSharpResult<Unit, ConnectorError>, FSharpOption<ConnectorError>>
        {
            internal static readonly ResultErrorOption Instance = new ResultErrorOption();

            internal ResultErrorOption()
            {
            }

            public override FSharpOption<ConnectorError> Invoke(FSharpResult<Unit, ConnectorError> x) => x.IsError ? FSharpOption<ConnectorError>.Some(x.ErrorValue) : null;
        }

        [Serializable]
        internal sealed partial class HandledMessagePost : FSharpFunc<HttpClient, FSharpResult<string, Types.HttpError>>
        {
            /// <summary>
            /// Message id and prepared request, both fixed at construction.
            /// </summary>
            public string messageId;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Types.HandledMessageRequest handledMessageRequest;

            internal HandledMessagePost(string messageId, Types.HandledMessageRequest handledMessageRequest)
            {
                this.messageId = messageId;
                this.handledMessageRequest = handledMessageRequest;
            }
        }

        /// <summary>
        /// The deferred post that deleteUserKeyCredential returns: the HTTP call happens only when
        /// Invoke runs, and every invocation sends the same captured request.
        /// </summary>
        [Serializable]
        internal sealed class DeleteKeyCredentialPost : FSharpFunc<HttpClient, FSharpResult<string, Types.HttpError>>
        {
            public string messageId;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Types.HandledMessageRequest handledMessageRequest;

            internal DeleteKeyCredentialPost(string messageId, Types.HandledMessageRequest handledMessageRequest)
            {
                this.messageId = messageId;
                this.handledMessageRequest = handledMessageRequest;
            }

            /// <summary>
            /// Passes on the string result or Types.HttpError produced by
            /// Types.postHandledMessageRequest.
            /// </summary>
            public override FSharpResult<string, Types.HttpError> Invoke(HttpClient httpClient) => Types.postHandledMessageRequest(messageId, handledMessageRequest, httpClient);
        }
    }
}
