// Stand-in for Interactive Brokers' C# API client (namespace IBApi), which no package registry
// serves. Only the types and members this project calls, written from its callers. It talks to the
// TWS stand-in (stubs/TwsStandIn) over TCP with a small line protocol of its own:
//
//   One message per line, fields separated by TAB, the first field the message name.
//   Client -> TWS: hello clientId | reqIds | reqManagedAccts | reqCurrentTime | reqMarketDataType type
//     reqContractDetails reqId CONTRACT | reqHistoricalData reqId CONTRACT end duration barSize what useRTH formatDate keepUpToDate
//     cancelHistoricalData reqId | reqMktData reqId CONTRACT genericTicks snapshot | cancelMktData reqId
//     placeOrder id CONTRACT ORDER | cancelOrder id | subscribeToGroupEvents reqId groupId | unsubscribeFromGroupEvents reqId
//   TWS -> client: nextValidId id | managedAccounts a,b | currentTime unixSeconds
//     contractDetails reqId CONTRACT longName tradingHours | contractDetailsEnd reqId
//     historicalData|historicalDataUpdate reqId date open high low close volume | historicalDataEnd reqId start end
//     tickPrice|tickSize|tickString|tickGeneric reqId field value | tickReqParams reqId minTick bboExchange permissions
//     tickOptionComputation reqId field impliedVol delta optPrice pvDividend gamma vega theta undPrice
//     marketDataType reqId type | orderStatus orderId status filled remaining | displayGroupUpdated reqId contractInfo
//     error id code message
//   CONTRACT = conId symbol secType exchange primaryExch currency lastTradeDateOrContractMonth strike right multiplier
//   ORDER = action orderType totalQuantity lmtPrice auxPrice parentId account transmit outsideRth
//           scaleInitLevelSize scaleSubsLevelSize scalePriceIncrement
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace IBApi
{
    public class Contract
    {
        public int ConId { get; set; }
        public string Symbol { get; set; }
        public string SecType { get; set; }
        public string Exchange { get; set; }
        public string PrimaryExch { get; set; }
        public string Currency { get; set; }
        public string LastTradeDateOrContractMonth { get; set; }
        public double Strike { get; set; }
        public string Right { get; set; }
        public string Multiplier { get; set; }

        internal IEnumerable<string> Fields()
        {
            return new[] { Wire.Str(ConId), Symbol, SecType, Exchange, PrimaryExch, Currency, LastTradeDateOrContractMonth, Wire.Str(Strike), Right, Multiplier };
        }

        internal static Contract Parse(string[] f, int i)
        {
            return new Contract
            {
                ConId = Wire.Int(f[i]), Symbol = f[i + 1], SecType = f[i + 2], Exchange = f[i + 3], PrimaryExch = f[i + 4],
                Currency = f[i + 5], LastTradeDateOrContractMonth = f[i + 6], Strike = Wire.Dbl(f[i + 7]), Right = f[i + 8], Multiplier = f[i + 9]
            };
        }
    }

    public class ContractDetails
    {
        public Contract Contract { get; set; } = new Contract();
        public string LongName { get; set; }
        public string TradingHours { get; set; }
    }

    public class Order
    {
        public int OrderId { get; set; }
        public int ParentId { get; set; }
        public string Action { get; set; }
        public string OrderType { get; set; }
        public double TotalQuantity { get; set; }
        public double LmtPrice { get; set; }
        public double AuxPrice { get; set; }
        public string Account { get; set; }
        public bool Transmit { get; set; } = true;
        public bool OutsideRth { get; set; }
        public int ScaleInitLevelSize { get; set; }
        public int ScaleSubsLevelSize { get; set; }
        public double ScalePriceIncrement { get; set; }
    }

    public class TagValue
    {
    }

    public class Bar
    {
        public Bar(string time, double open, double high, double low, double close, long volume)
        {
            Time = time; Open = open; High = high; Low = low; Close = close; Volume = volume;
        }

        public string Time { get; }
        public double Open { get; }
        public double High { get; }
        public double Low { get; }
        public double Close { get; }
        public long Volume { get; }
    }

    public static class TickType
    {
        /// <summary>
        /// Only eight tick codes have names here, so any other code, such as 0 or 4, gives
        /// "unknown", while the IB API's TickType names many more.
        /// </summary>
        public static string getField(int tickType)
        {
            switch (tickType)
            {
                case 1: return "bidPrice";
                case 2: return "askPrice";
                case 6: return "high";
                case 7: return "low";
                case 8: return "volume";
                case 13: return "modelOptComp";
                case 21: return "AvgVolume";
                case 89: return "shortableShares";
                default: return "unknown";
            }
        }
    }

    public interface EWrapper
    {
        void nextValidId(int orderId);
        void managedAccounts(string accountsList);
        void currentTime(long time);
        void contractDetails(int reqId, ContractDetails contractDetails);
        void contractDetailsEnd(int reqId);
        void historicalData(int reqId, Bar bar);
        void historicalDataUpdate(int reqId, Bar bar);
        void historicalDataEnd(int reqId, string start, string end);
        void tickPrice(int tickerId, int field, double price);
        void tickSize(int tickerId, int field, int size);
        void tickString(int tickerId, int field, string value);
        void tickGeneric(int tickerId, int field, double value);
        void tickOptionComputation(int tickerId, int field, double impliedVolatility, double delta, double optPrice, double pvDividend, double gamma, double vega, double theta, double undPrice);
        void tickReqParams(int tickerId, double minTick, string bboExchange, int snapshotPermissions);
        void marketDataType(int reqId, int marketDataType);
        void orderStatus(int orderId, string status, double filled, double remaining);
        void displayGroupUpdated(int reqId, string contractInfo);
        void error(int id, int errorCode, string errorMsg);
        void connectionClosed();
    }

    public interface EReaderSignal
    {
        void issueSignal();
        void waitForSignal();
    }

    /// <summary>
    /// Each signal wakes every waiting thread once, so a processing thread left over from an earlier
    /// connection can't take a signal meant for the current one.
    /// </summary>
    public class EReaderMonitorSignal : EReaderSignal
    {
        private readonly object cs = new object();
        private readonly ThreadLocal<long> seen = new ThreadLocal<long>();
        private long generation;

        public void issueSignal()
        {
            lock (cs)
            {
                generation++;
                Monitor.PulseAll(cs);
            }
        }

        public void waitForSignal()
        {
            lock (cs)
            {
                while (seen.Value == generation)
                    Monitor.Wait(cs);
                seen.Value = generation;
            }
        }
    }

    internal static class Wire
    {
        public static string Str(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
        public static string Str(bool v) { return v ? "1" : "0"; }
        public static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }
        public static long Long(string s) { return long.Parse(s, CultureInfo.InvariantCulture); }
        public static double Dbl(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }
        public static string Line(IEnumerable<object> fields)
        {
            return string.Join("\t", fields.Select(o => o is double d ? Str(d) : o is bool b ? Str(b) : Convert.ToString(o, CultureInfo.InvariantCulture) ?? "")) + "\n";
        }
    }

    public class EClientSocket
    {
        public const int NotConnected = 504;
        private readonly EWrapper wrapper;
        private readonly EReaderSignal signal;
        private TcpClient tcp;
        private StreamWriter writer;
        private volatile bool connected;

        public EClientSocket(EWrapper wrapper, EReaderSignal eReaderSignal)
        {
            this.wrapper = wrapper;
            signal = eReaderSignal;
        }

        internal EWrapper Wrapper { get { return wrapper; } }
        internal TextReader In { get; private set; }

        public bool IsConnected()
        {
            return connected;
        }

        public void eConnect(string host, int port, int clientId)
        {
            try
            {
                tcp = new TcpClient();
                tcp.Connect(host, port);
                var stream = tcp.GetStream();
                In = new StreamReader(stream);
                writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                connected = true;
                Send("hello", clientId);
            }
            catch (Exception e)
            {
                connected = false;
                wrapper.error(-1, 502, "Couldn't connect to TWS: " + e.Message);
            }
        }

        public void eDisconnect(bool resetState = true)
        {
            connected = false;
            try { tcp?.Close(); } catch { }
        }

        internal void Closed()
        {
            connected = false;
        }

        private void Send(params object[] fields)
        {
            if (!connected)
            {
                wrapper.error(fields.Length > 1 && fields[1] is int id ? id : -1, NotConnected, "Not connected");
                return;
            }
            try
            {
                lock (writer)
                    writer.Write(Wire.Line(fields));
            }
            catch (Exception e)
            {
                wrapper.error(-1, NotConnected, "Not connected: " + e.Message);
            }
        }

        private void Send(object[] head, Contract contract, params object[] tail)
        {
            Send(head.Concat(contract.Fields()).Concat(tail).ToArray());
        }

        public void reqIds(int numIds) { Send("reqIds", numIds); }
        public void reqManagedAccts() { Send("reqManagedAccts"); }
        public void reqCurrentTime() { Send("reqCurrentTime"); }
        public void reqMarketDataType(int marketDataType) { Send("reqMarketDataType", marketDataType); }
        public void reqContractDetails(int reqId, Contract contract) { Send(new object[] { "reqContractDetails", reqId }, contract); }
        public void cancelHistoricalData(int reqId) { Send("cancelHistoricalData", reqId); }
        public void cancelMktData(int tickerId) { Send("cancelMktData", tickerId); }
        public void cancelOrder(int orderId) { Send("cancelOrder", orderId); }
        public void subscribeToGroupEvents(int reqId, int groupId) { Send("subscribeToGroupEvents", reqId, groupId); }
        public void unsubscribeFromGroupEvents(int reqId) { Send("unsubscribeFromGroupEvents", reqId); }

        /// <summary>
        /// chartOptions is never sent, while the IB client passes it on to TWS.
        /// </summary>
        public void reqHistoricalData(int tickerId, Contract contract, string endDateTime, string durationStr, string barSizeSetting,
            string whatToShow, int useRTH, int formatDate, bool keepUpToDate, List<TagValue> chartOptions)
        {
            Send(new object[] { "reqHistoricalData", tickerId }, contract, endDateTime, durationStr, barSizeSetting, whatToShow, useRTH, formatDate, keepUpToDate);
        }

        public void reqMktData(int tickerId, Contract contract, string genericTickList, bool snapshot, bool regulatorySnaphsot, List<TagValue> mktDataOptions)
        {
            Send(new object[] { "reqMktData", tickerId }, contract, genericTickList, snapshot);
        }

        public void placeOrder(int id, Contract contract, Order order)
        {
            Send(new object[] { "placeOrder", id }, contract, order.Action, order.OrderType, order.TotalQuantity, order.LmtPrice, order.AuxPrice,
                order.ParentId, order.Account, order.Transmit, order.OutsideRth, order.ScaleInitLevelSize, order.ScaleSubsLevelSize, order.ScalePriceIncrement);
        }
    }

    public class EReader
    {
        private const string ClosedMarker = "\u0004";
        private readonly EClientSocket socket;
        private readonly EReaderSignal signal;
        private readonly ConcurrentQueue<string> queue = new ConcurrentQueue<string>();
        private readonly TextReader input;

        public EReader(EClientSocket clientSocket, EReaderSignal signal)
        {
            socket = clientSocket;
            this.signal = signal;
            input = clientSocket.In;
        }

        public void Start()
        {
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = input.ReadLine()) != null)
                    {
                        queue.Enqueue(line);
                        signal.issueSignal();
                    }
                }
                catch (Exception)
                {
                }
                queue.Enqueue(ClosedMarker);
                signal.issueSignal();
            }) { IsBackground = true }.Start();
        }

        public void processMsgs()
        {
            while (queue.TryDequeue(out string line))
            {
                if (line == ClosedMarker)
                {
                    if (socket.In == input)
                        socket.Closed();
                    socket.Wrapper.connectionClosed();
                }
                else
                {
                    Dispatch(line.Split('\t'));
                }
            }
        }

        private void Dispatch(string[] f)
        {
            EWrapper w = socket.Wrapper;
            try
            {
                switch (f[0])
                {
                    case "nextValidId": w.nextValidId(Wire.Int(f[1])); break;
                    case "managedAccounts": w.managedAccounts(f[1]); break;
                    case "currentTime": w.currentTime(Wire.Long(f[1])); break;
                    case "contractDetails":
                        w.contractDetails(Wire.Int(f[1]), new ContractDetails { Contract = Contract.Parse(f, 2), LongName = f[12], TradingHours = f[13] });
                        break;
                    case "contractDetailsEnd": w.contractDetailsEnd(Wire.Int(f[1])); break;
                    case "historicalData": w.historicalData(Wire.Int(f[1]), ParseBar(f)); break;
                    case "historicalDataUpdate": w.historicalDataUpdate(Wire.Int(f[1]), ParseBar(f)); break;
                    case "historicalDataEnd": w.historicalDataEnd(Wire.Int(f[1]), f[2], f[3]); break;
                    case "tickPrice": w.tickPrice(Wire.Int(f[1]), Wire.Int(f[2]), Wire.Dbl(f[3])); break;
                    case "tickSize": w.tickSize(Wire.Int(f[1]), Wire.Int(f[2]), Wire.Int(f[3])); break;
                    case "tickString": w.tickString(Wire.Int(f[1]), Wire.Int(f[2]), f[3]); break;
                    case "tickGeneric": w.tickGeneric(Wire.Int(f[1]), Wire.Int(f[2]), Wire.Dbl(f[3])); break;
                    case "tickReqParams": w.tickReqParams(Wire.Int(f[1]), Wire.Dbl(f[2]), f[3], Wire.Int(f[4])); break;
                    case "tickOptionComputation":
                        w.tickOptionComputation(Wire.Int(f[1]), Wire.Int(f[2]), Wire.Dbl(f[3]), Wire.Dbl(f[4]), Wire.Dbl(f[5]), Wire.Dbl(f[6]),
                            Wire.Dbl(f[7]), Wire.Dbl(f[8]), Wire.Dbl(f[9]), Wire.Dbl(f[10]));
                        break;
                    case "marketDataType": w.marketDataType(Wire.Int(f[1]), Wire.Int(f[2])); break;
                    case "orderStatus": w.orderStatus(Wire.Int(f[1]), f[2], Wire.Dbl(f[3]), Wire.Dbl(f[4])); break;
                    case "displayGroupUpdated": w.displayGroupUpdated(Wire.Int(f[1]), f[2]); break;
                    case "error": w.error(Wire.Int(f[1]), Wire.Int(f[2]), f[3]); break;
                    default: w.error(-1, 505, "Unknown message: " + f[0]); break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                w.error(-1, 505, "Bad message: " + string.Join(" ", f));
            }
        }

        private static Bar ParseBar(string[] f)
        {
            return new Bar(f[2], Wire.Dbl(f[3]), Wire.Dbl(f[4]), Wire.Dbl(f[5]), Wire.Dbl(f[6]), Wire.Long(f[7]));
        }
    }
}
