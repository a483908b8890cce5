/*
 * Gives tests a TwsServer listening locally, with a fixed clock and a captured log, and connects
 * IBClient instances to it over a real socket. Connect starts a reader thread that delivers
 * messages until the socket closes, so callbacks arrive off the test thread. Observer collects
 * them under a lock, and WaitFor polls through App.Pump until a condition on them holds. Dispose
 * stops the server.
 */
using DotNet.OrderEntry.IB;
using IBApi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using TwsStandIn;

namespace Tests
{
    /// <summary>
    /// The TWS stand-in on a free loopback port, with its clock on a Wednesday morning in New York.
    /// </summary>
    public sealed class Tws : IDisposable
    {
        /// <summary>
        /// Built from a fixed instant at UTC-5 and converted to the machine's local zone, so the
        /// server clock names the same instant on any machine. .DateTime drops the offset.
        /// </summary>
        public static readonly DateTime Wednesday = TimeZoneInfo.ConvertTime(new DateTimeOffset(2026, 12, 9, 10, 15, 0, TimeSpan.FromHours(-5)), TimeZoneInfo.Local).DateTime;
        public readonly TwsServer Server;
        public readonly StringWriter Log = new StringWriter();

        public Tws()
        {
            Server = new TwsServer(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")) { Now = () => Wednesday };
            // Wrapped with TextWriter.Synchronized so writes from several threads go through one
            // lock.
            Server.Log = TextWriter.Synchronized(Log);
            Server.Start();
        }

        /// <summary>Connects an IBClient and pumps its reader as OrderEntry.ConnectIB does.</summary>
        public IBClient Connect()
        {
            var signal = new EReaderMonitorSignal();
            var client = new IBClient(signal);
            // The socket is connected before the EReader is built on it, because the IB API reader
            // reads from the open connection.
            client.ClientSocket.eConnect("127.0.0.1", Server.Port, 1);
            var reader = new EReader(client.ClientSocket, signal);
            reader.Start();
            // The loop ends once the socket disconnects. As a background thread it does not keep
            // the test process alive.
            new Thread(() =>
            {
                while (client.ClientSocket.IsConnected())
                {
                    signal.waitForSignal();
                    reader.processMsgs();
                }
            }) { IsBackground = true }.Start();
            return client;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>Collects what a manager delivers.</summary>
    public class Observer<T> : IObserver<T>
    {
        public readonly List<T> Received = new List<T>();

        public void OnNext(T value) { lock (Received) Received.Add(value); }
        public void OnError(Exception error) { }
        public void OnCompleted() { }

        public List<T> WaitFor(Func<List<T>, bool> done)
        {
            // The condition runs under the same lock as OnNext, so it never sees a half-finished
            // add. The returned copy can then be read without the lock.
            App.Pump(() => { lock (Received) return done(Received); });
            lock (Received) return Received.ToList();
        }
    }
}
