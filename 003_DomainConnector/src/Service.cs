/*
 * Runs a hosted background worker that waits ten seconds, polls for messages, and sends each one
 * to an enroll or unenroll call chosen by its bw field. ExecuteAsync builds one HttpClient from
 * the settings and reuses it for every poll and every call. Poll and per-message failures are only
 * logged, so the loop keeps running. An exception that escapes the loop goes to HandleException,
 * and the worker then stops the whole application.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BILogging;
using Microsoft.Extensions.Hosting;
using Sentry;
namespace DomainConnector;

public static class Service
{
    /// <summary>
    /// Cancellation is treated as a normal shutdown and only logged. Any other exception is
    /// reported to Sentry and sets exit code 1, so the process ends with a failure status.
    /// </summary>
    internal static void HandleException(Exception exception)
    {
        if (exception is TaskCanceledException)
        {
            Log.Write("Worker task was canceled");
            return;
        }
        Log.Write("Unexpected exception: " + exception.ToString());
        SentrySdk.CaptureException(exception);
        Environment.ExitCode = 1;
    }

    [Serializable]
    public class Worker : BackgroundService
    {
        internal Types.Settings settings;

        internal IHostApplicationLifetime lifetime;

        public Worker(Types.Settings settings, IHostApplicationLifetime lifetime)
        {
            this.settings = settings;
            this.lifetime = lifetime;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            Log.Write("Worker started");
            try
            {
                var client = Types.getAdConnectorCloudApiClient(settings);
                // This counter only throttles the log line: with i starting at 0, passes 0, 10, 20
                // and so on log once, about every 100 seconds.
                var i = 0;
                while (!stoppingToken.IsCancellationRequested)
                {
                    if (i % 10 == 0)
                    {
                        Log.Write("Polling for messages...");
                    }
                    i = i + 1;
                    // On shutdown the delay throws TaskCanceledException, which HandleException
                    // treats as a quiet cancel.
                    await Task.Delay(10000, stoppingToken);
                    ProcessMessages(client);
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
            // This runs after a normal exit and after a caught exception, so the host never keeps
            // running without the worker.
            lifetime.StopApplication();
        }

        public override Task StopAsync(CancellationToken stoppingToken)
        {
            Log.Write("Worker is stopping");
            return base.StopAsync(stoppingToken);
        }

        private void ProcessMessages(HttpClient client)
        {
            var polled = Types.pollForNextMessage(settings.domain, settings.tenantId, client);
            // A failed poll is logged and skipped, and the next loop pass retries.
            if (polled.IsError)
            {
                Log.Write(polled.ErrorValue.ToString());
                return;
            }
            var messages = polled.ResultValue;
            // A null result means there is nothing to process this round.
            if (messages == null)
            {
                return;
            }
            foreach (var message in messages.Value)
            {
                // Unknown bw values are logged and skipped, so the remaining messages in the batch
                // are still handled.
                switch (message.bw)
                {
                    case "ENROLL":
                        Enroll(client, message);
                        break;
                    case "UNENROLL":
                        Unenroll(client, message);
                        break;
                    default:
                        Log.Write("Error processing unknown message 'sync_type' of " + message.bw + ".");
                        break;
                }
            }
        }

        private void Enroll(HttpClient client, Types.Message message)
        {
            Log.Write("Performing enroll for user '" + message.bx + "'.");
            // Invoke runs the returned operation with the shared client. Its error result is
            // logged rather than thrown, so one bad message never ends the loop.
            var result = Connector.updateUserKeyCredential(settings.tenantId, settings.multiDc, message.bv, message.bz, message.bx, message.ca).Invoke(client);
            if (result.IsError)
            {
                Log.Write("Failed to enroll user '" + message.bx + "' on domain '" + message.bz + "': " + result.ErrorValue);
            }
            else
            {
                Log.Write("Successfully enrolled user '" + message.bx + "' on domain '" + message.bz + "'.");
            }
        }

        private void Unenroll(HttpClient client, Types.Message message)
        {
            Log.Write("Performing unenroll for user '" + message.bx + "'.");
            var result = Connector.deleteUserKeyCredential(settings.tenantId, message.bv, message.bz, message.bx, message.ca).Invoke(client);
            if (result.IsError)
            {
                Log.Write("Failed to unenroll user '" + message.bx + "': " + result.ErrorValue);
            }
            else
            {
                Log.Write("Successfully unenrolled user '" + message.bx + "'.");
            }
        }
    }
}
