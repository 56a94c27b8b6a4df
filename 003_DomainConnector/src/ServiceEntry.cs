/*
 * Loads the connector's settings from a key=value settings.ini, checks that the required keys are
 * present, and turns them into a Types.Settings value with an optional proxy. Main drives
 * everything: while the host is built, settings are loaded, file logging is started with a summary
 * of those settings, and the settings are registered as a singleton for the Service.Worker hosted
 * service. Lifetime callbacks log start and stop, and the logger is shut down only after the host
 * has stopped. The remaining helpers create the common program-data folder and copy a settings
 * file into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BILogging;
using BiConfiguration.EndPointVars;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.FSharp.Core;
using Sentry;

namespace DomainConnector
{
    public static partial class ServiceEntry
    {
        /// <summary>
        /// Converts a dictionary lookup into an F# option; a missing key returns null, which is how
        /// F# represents None.
        /// </summary>
        internal static FSharpOption<string> tryGetValue(Dictionary<string, string> dict, string key)
        {
            string value;
            if (dict.TryGetValue(key, out value))
            {
                return FSharpOption<string>.Some(value);
            }
            return null;
        }

        // Create a proxy object from imported values
        internal static FSharpOption<Types.ProxySettings> getProxy(Dictionary<string, string> settingsDict)
        {
            FSharpOption<string> url = tryGetValue(settingsDict, "proxyUrl");
            FSharpOption<string> port = tryGetValue(settingsDict, "proxyPort");
            FSharpOption<string> user = tryGetValue(settingsDict, "proxyUser");
            FSharpOption<string> pass = tryGetValue(settingsDict, "proxyPass");

            // A proxy is built only when both proxyUrl and proxyPort are present; with either one
            // missing the result is None.
            if (url != null)
            {
                if (port != null)
                {
                    string proxyUrl = url.Value;
                    string proxyPort = port.Value;

                    FSharpOption<Types.ProxyCredentials> credentials;
                    // Credentials are attached only when both user and password are given, so a
                    // user without a password yields a proxy with no credentials.
                    if (user != null && pass != null)
                    {
                        credentials = FSharpOption<Types.ProxyCredentials>.Some(
                            new Types.ProxyCredentials(user.Value, pass.Value));
                    }
                    else
                    {
                        credentials = null;
                    }

                    var proxy = new Types.ProxySettings(
                        proxyUrl,
                        LanguagePrimitives.ParseInt32(proxyPort),
                        credentials);

                    return FSharpOption<Types.ProxySettings>.Some(proxy);
                }
            }
            return null;
        }

        /// <summary>
        /// Any failure while resolving or creating the folder is swallowed and reported as false.
        /// </summary>
        internal static bool createProgramDataDir()
        {
            try
            {
                string programData =
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                string keyMakerDataDir = Path.Combine(programData, EndPointVars.KeyMakerFolder);

                if (!Directory.Exists(keyMakerDataDir))
                {
                    DirectoryInfo info = Directory.CreateDirectory(keyMakerDataDir);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false if the folder can't be created or the copy throws; File.Copy does not
        /// overwrite, so an existing dest also gives false.
        /// </summary>
        internal static bool copySettingsFile(string src, string dest)
        {
            try
            {
                if (createProgramDataDir())
                {
                    File.Copy(src, dest);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Throws when the settings file can't be located or a required key is absent; callers get
        /// no partial settings.
        /// </summary>
        internal static Types.Settings loadSettings()
        {
            bool required = true;

            Dictionary<string, string> CreateDictionary(string[] data, bool skip)
            {
                IEnumerable<string> linesNoHeader = skip ? data.Skip(1) : data;

                IEnumerable<Tuple<string, string>> lines =
                    linesNoHeader.Select(line =>
                    {
                        string[] content = line.Split(new[] { '=' }, 2, StringSplitOptions.None);
                        // A line with no '=' has no second part, so indexing it throws.
                        return new Tuple<string, string>(content[0], content[1]);
                    });

                return lines.Aggregate(new Dictionary<string, string>(), (state, item) =>
                {
                    // Dictionary.Add throws on a repeated key, so a duplicate entry in the file
                    // fails loading rather than overriding the earlier value.
                    state.Add(item.Item1, item.Item2);
                    return state;
                });
            }

            string settingsPath = getSettingsFilePath();

            if (string.IsNullOrEmpty(settingsPath))
            {
                throw new Exception("Cannot find or initialize settings.ini");
            }

            // The first line of the file is skipped as a header.
            Dictionary<string, string> dict = CreateDictionary(File.ReadAllLines(settingsPath), true);

            // required is true, so each check throws when its key is missing.
            if (dict.ContainsKey("tenantId") != required) throw new Exception("tenantId not found in settings.ini");
            if (dict.ContainsKey("domain") != required) throw new Exception("domain not found in settings.ini");
            if (dict.ContainsKey("logLocation") != required) throw new Exception("logLocation not found in settings.ini");

            if (dict.ContainsKey("baseUri") != required) throw new Exception("baseUri not found in settings.ini");

            // The domain is lower-cased here, so later comparisons against it are case-insensitive
            // only if the other side is lower-cased too.
            return new Types.Settings(
                dict["logLocation"],
                dict["baseUri"],
                dict["token"],
                dict["domain"].ToLowerInvariant(),
                dict["tenantId"],
                getProxy(dict),
                getMultiDc(dict));
        }

        internal static void initializeLogging(string logLocation, Types.Settings settings)
        {
            var fileSink = new FileSink("domain_connector");
            string settingsPath = fileSink.Open(logLocation);

            Log.Initialize(new BaseLogSink[] { fileSink });
            Log.Write("=========================================");
            Log.Write("Starting DraraFen Domain Connector");
            Log.Write("Version: " + EndPointVars.ProductVersion);

            string settingsFilePath = getSettingsFilePath();

            Log.Write("SettingsPath: " + settingsFilePath);
            Log.Write("LogLocation: " + settings.logLocation);
            Log.Write("BaseURI: " + settings.baseUri);
            // The token value is never written; a non-empty token is shown as asterisks.
            Log.Write("Token: " + (string.IsNullOrEmpty(settings.token) ? "" : "********"));
            Log.Write("Domain: " + settings.domain);
            Log.Write("TenantId: " + settings.tenantId);
            Log.Write("Proxy: " + (settings.proxy == null
                ? "None"
                : settings.proxy.Value.url + ":" + settings.proxy.Value.port));
            Log.Write("MultiDC: " + (settings.multiDc ? "true" : "false"));
            Log.Write("=========================================");
        }

        public static int Main(string[] args)
        {
            // An empty DSN leaves the SDK off; disposing it when Main ends flushes what was captured.
            using IDisposable sentry = SentrySdk.Init(Environment.GetEnvironmentVariable("SENTRY_DSN") ?? "");

            IHost host = Host
                .CreateDefaultBuilder()
                .ConfigureServices((hostContext, services) =>
                {
                    // This delegate runs inside Build, so a settings error surfaces from Build
                    // before any lifetime callbacks are registered, and logging is ready before
                    // the worker starts.
                    Types.Settings settings = loadSettings();
                    initializeLogging(settings.logLocation, settings);
                    services.AddSingleton<Types.Settings>(settings);

                    services.AddHostedService<Service.Worker>();
                })
                .Build();

            IHostApplicationLifetime lifetime = host.Services.GetRequiredService<IHostApplicationLifetime>();

            lifetime.ApplicationStarted.Register(() =>
                Log.Write("Application started"));

            // Log.Shutdown runs here, after the host has stopped, so messages written during
            // shutdown are still captured.
            lifetime.ApplicationStopped.Register(() =>
            {
                Log.Write("Application shut down");
                Log.Shutdown();
            });

            host.Run();

            // Returns whatever exit code has been set on Environment during the run, 0 if nothing
            // set one.
            return Environment.ExitCode;
        }
    }
}
