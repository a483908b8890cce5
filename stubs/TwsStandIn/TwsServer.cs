// Plain stand-in for TWS, the host program the app trades through, which can't be had here. It serves
// the line protocol of stubs/IBApi on 127.0.0.1, answering from the data files in data/ (contracts,
// accounts, one-minute bars per symbol), and takes console commands that play the TWS user.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TwsStandIn
{
    public class TwsServer
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly TcpListener listener;
        private readonly List<Row> contracts;
        private readonly string accounts;
        private readonly Dictionary<string, List<Candle>> bars = new Dictionary<string, List<Candle>>();
        private readonly Dictionary<int, Row> groups = new Dictionary<int, Row>();
        private readonly List<Client> clients = new List<Client>();
        private readonly Dictionary<int, PlacedOrder> orders = new Dictionary<int, PlacedOrder>();
        private readonly object sync = new object();
        private int nextOrderId = 1;

        /// <summary>The stand-in's clock, local time; tests may set it.</summary>
        public Func<DateTime> Now { get; set; } = () => DateTime.Now;
        public TextWriter Log { get; set; } = Console.Out;
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public TwsServer(int port, string dataDir)
        {
            contracts = File.ReadAllLines(Path.Combine(dataDir, "contracts.csv")).Skip(1).Where(l => l.Trim() != "").Select(l => new Row(l.Split(','))).ToList();
            accounts = File.ReadAllText(Path.Combine(dataDir, "accounts.txt")).Trim();
            foreach (var row in contracts)
            {
                string file = Path.Combine(dataDir, "bars", row.Key + ".csv");
                bars[row.Key] = File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim() != "").Select(Candle.Parse).ToList() : new List<Candle>();
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = new Client(this, listener.AcceptTcpClient());
                        lock (sync) clients.Add(client);
                        new Thread(client.Run) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (sync) foreach (var c in clients.ToList()) c.Close();
        }

        /// <summary>A console command playing the TWS user; returns what it did.</summary>
        public string Command(string line)
        {
            string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0) return "";
            lock (sync)
            {
                switch (a[0])
                {
                    case "group" when a.Length == 3:
                        groups[int.Parse(a[1], Inv)] = Find(a[2]) ?? throw new ArgumentException("unknown symbol " + a[2]);
                        foreach (var c in clients) foreach (var s in c.Groups.Where(g => g.Value == int.Parse(a[1], Inv))) c.Send("displayGroupUpdated", s.Key, GroupInfo(groups[s.Value]));
                        return "group " + a[1] + " is " + a[2];
                    case "bar" when a.Length == 9:
                        var row = Find(a[1]) ?? throw new ArgumentException("unknown symbol " + a[1]);
                        var candle = Candle.Parse(string.Join(",", a[2] + " " + a[3], a[4], a[5], a[6], a[7], a[8]));
                        var list = bars[row.Key];
                        list.RemoveAll(b => b.Time == candle.Time);
                        list.Add(candle);
                        list.Sort((x, y) => x.Time.CompareTo(y.Time));
                        foreach (var c in clients)
                            foreach (var h in c.History.Where(h => h.Value.Row == row))
                            {
                                var merged = Merge(Select(row, h.Value.Days, h.Value.UseRth), h.Value.BarSize).FirstOrDefault(b => b.Time == Bucket(candle.Time, h.Value.BarSize));
                                if (merged != null) c.Send("historicalDataUpdate", h.Key, merged.Date(h.Value.BarSize), merged.Open, merged.High, merged.Low, merged.Close, merged.Volume);
                            }
                        return "bar added to " + row.Key;
                    case "quote" when a.Length == 4:
                        var q = Find(a[1]) ?? throw new ArgumentException("unknown symbol " + a[1]);
                        q.Bid = double.Parse(a[2], Inv);
                        q.Ask = double.Parse(a[3], Inv);
                        foreach (var c in clients)
                            foreach (var m in c.Market.Where(m => m.Value == q))
                            {
                                c.Send("tickPrice", m.Key, 1, q.Bid);
                                c.Send("tickPrice", m.Key, 2, q.Ask);
                            }
                        return "quote " + q.Key + " " + q.Bid + " " + q.Ask;
                    // Orders fill only when this command is given, and then for their whole
                    // quantity in one status; TWS fills against the market and may report partial
                    // fills.
                    case "fill" when a.Length == 2:
                        if (!orders.TryGetValue(int.Parse(a[1], Inv), out var filled)) return "unknown order " + a[1];
                        filled.Owner.Send("orderStatus", filled.Id, "Filled", filled.Quantity, 0);
                        return "order " + filled.Id + " filled";
                    default:
                        return "commands: group N SYMBOL | bar SYMBOL yyyyMMdd HH:mm:ss O H L C V | quote SYMBOL BID ASK | fill ORDERID";
                }
            }
        }

        private Row Find(string key)
        {
            return contracts.FirstOrDefault(r => r.Key == key || r.ConId.ToString(Inv) == key);
        }

        private static string GroupInfo(Row row)
        {
            return row == null ? "none" : row.ConId + "@" + row.Exchange;
        }

        private Row Match(string[] f, int i)
        {
            int conId = int.Parse(f[i], Inv);
            return conId > 0 ? contracts.FirstOrDefault(r => r.ConId == conId)
                : contracts.FirstOrDefault(r => r.Symbol == f[i + 1] && r.SecType == f[i + 2]);
        }

        /// <summary>The bars of the last <paramref name="days"/> days of data, regular hours only when asked.</summary>
        private IEnumerable<Candle> Select(Row row, int days, bool useRth)
        {
            var list = bars[row.Key];
            if (list.Count == 0) return list;
            // Days are counted back from the last bar in the data file, not from the current time
            // or the request's end time as in TWS.
            DateTime from = list.Last().Time.Date.AddDays(1 - days);
            return list.Where(b => b.Time >= from && (!useRth || (b.Time.TimeOfDay >= new TimeSpan(9, 30, 0) && b.Time.TimeOfDay < new TimeSpan(16, 0, 0))));
        }

        private static int Minutes(string barSize)
        {
            switch (barSize)
            {
                case "1 Min": return 1;
                case "2 Mins": return 2;
                case "5 Mins": return 5;
                case "15 Mins": return 15;
                case "30 Mins": return 30;
                case "1 Day": return 0;
                default: throw new ArgumentException("bar size " + barSize);
            }
        }

        private static DateTime Bucket(DateTime t, string barSize)
        {
            int m = Minutes(barSize);
            return m == 0 ? t.Date : t.Date.AddMinutes((int)t.TimeOfDay.TotalMinutes / m * m);
        }

        private static List<Candle> Merge(IEnumerable<Candle> source, string barSize)
        {
            return source.GroupBy(b => Bucket(b.Time, barSize)).Select(g => new Candle
            {
                Time = g.Key, Open = g.First().Open, High = g.Max(b => b.High), Low = g.Min(b => b.Low), Close = g.Last().Close, Volume = g.Sum(b => b.Volume)
            }).ToList();
        }

        private string TradingHours(Row row)
        {
            // Trading hours always use the Eastern zone, cover only today and tomorrow, and close
            // only on weekends, with no holidays; TWS gives the contract's own zone and also marks
            // exchange holidays closed.
            var zone = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            DateTime today = TimeZoneInfo.ConvertTime(Now(), zone).Date;
            string[] hours = row.Session.Split('-');
            return string.Join(";", new[] { today, today.AddDays(1) }.Select(d =>
                d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday ? d.ToString("yyyyMMdd", Inv) + ":CLOSED"
                : d.ToString("yyyyMMdd", Inv) + ":" + hours[0] + "-" + d.ToString("yyyyMMdd", Inv) + ":" + hours[1]));
        }

        private void Handle(Client c, string[] f)
        {
            lock (sync)
            {
                switch (f[0])
                {
                    case "hello":
                        c.Send("nextValidId", nextOrderId);
                        c.Send("managedAccounts", accounts);
                        break;
                    case "reqIds": c.Send("nextValidId", nextOrderId); break;
                    case "reqManagedAccts": c.Send("managedAccounts", accounts); break;
                    case "reqCurrentTime": c.Send("currentTime", new DateTimeOffset(Now()).ToUnixTimeSeconds()); break;
                    // The market data type request is ignored: quotes always come from the data
                    // files and console commands, where TWS would switch between live, frozen and
                    // delayed data.
                    case "reqMarketDataType": break;
                    case "reqContractDetails":
                    {
                        int reqId = int.Parse(f[1], Inv);
                        var row = Match(f, 2);
                        if (row == null) { c.Send("error", reqId, 200, "No security definition has been found for the request"); break; }
                        c.Send("contractDetails", reqId, row.ConId, row.Symbol, row.SecType, row.Exchange, row.PrimaryExch, row.Currency, row.Expiry, row.Strike, row.Right, row.Multiplier, row.LongName, TradingHours(row));
                        c.Send("contractDetailsEnd", reqId);
                        break;
                    }
                    case "reqHistoricalData":
                    {
                        int reqId = int.Parse(f[1], Inv);
                        var row = Match(f, 2);
                        if (row == null) { c.Send("error", reqId, 200, "No security definition has been found for the request"); break; }
                        var sub = new HistorySub { Row = row, Days = int.Parse(f[13].Split(' ')[0], Inv), BarSize = f[14], UseRth = f[16] == "1" };
                        var merged = Merge(Select(row, sub.Days, sub.UseRth), sub.BarSize);
                        foreach (var b in merged) c.Send("historicalData", reqId, b.Date(sub.BarSize), b.Open, b.High, b.Low, b.Close, b.Volume);
                        c.Send("historicalDataEnd", reqId, merged.Count > 0 ? merged.First().Date(sub.BarSize) : "", merged.Count > 0 ? merged.Last().Date(sub.BarSize) : "");
                        if (f[18] == "1") c.History[reqId] = sub;
                        break;
                    }
                    case "cancelHistoricalData": c.History.Remove(int.Parse(f[1], Inv)); break;
                    case "reqMktData":
                    {
                        int reqId = int.Parse(f[1], Inv);
                        var row = Match(f, 2);
                        if (row == null) { c.Send("error", reqId, 200, "No security definition has been found for the request"); break; }
                        c.Market[reqId] = row;
                        // Market data is one burst of ticks taken from the data file, followed
                        // only by console quotes; TWS keeps streaming ticks as the market moves.
                        var day = bars[row.Key].Count > 0 ? bars[row.Key].Where(b => b.Time.Date == bars[row.Key].Last().Time.Date).ToList() : new List<Candle>();
                        c.Send("tickPrice", reqId, 1, row.Bid);
                        c.Send("tickPrice", reqId, 2, row.Ask);
                        if (day.Count > 0) c.Send("tickPrice", reqId, 6, day.Max(b => b.High));
                        if (day.Count > 0) c.Send("tickPrice", reqId, 7, day.Min(b => b.Low));
                        c.Send("tickSize", reqId, 8, row.Volume / 100);
                        c.Send("tickSize", reqId, 21, row.AvgVolume / 100);
                        c.Send("tickSize", reqId, 89, row.Shortable);
                        if (row.SecType == "OPT")
                            c.Send("tickOptionComputation", reqId, 13, row.Iv, row.Delta, (row.Bid + row.Ask) / 2, 0.0, row.Gamma, row.Vega, row.Theta, 0.0);
                        break;
                    }
                    case "cancelMktData": c.Market.Remove(int.Parse(f[1], Inv)); break;
                    case "placeOrder":
                    {
                        // Orders are accepted as sent, with none of the margin, price or
                        // permission checks that TWS applies before it submits them.
                        var o = new PlacedOrder
                        {
                            Owner = c, Id = int.Parse(f[1], Inv), ParentId = int.Parse(f[17], Inv), Quantity = double.Parse(f[14], Inv), Transmit = f[19] == "1"
                        };
                        Log.WriteLine("order {0} parent {1} account {2} {3} {4} {5} {6} lmt {7} aux {8} scale {9}/{10} by {11} transmit {12}",
                            o.Id, o.ParentId, f[18], f[12], f[13], f[14], f[3], f[15], f[16], f[21], f[22], f[23], o.Transmit);
                        orders[o.Id] = o;
                        nextOrderId = Math.Max(nextOrderId, o.Id + 1);
                        int root = o.ParentId > 0 ? o.ParentId : o.Id;
                        var bracket = orders.Values.Where(x => x.Id == root || x.ParentId == root).ToList();
                        foreach (var x in o.Transmit ? bracket : new List<PlacedOrder> { o })
                            x.Owner.Send("orderStatus", x.Id, o.Transmit ? "Submitted" : "PreSubmitted", 0, x.Quantity);
                        break;
                    }
                    case "cancelOrder":
                    {
                        int id = int.Parse(f[1], Inv);
                        if (!orders.ContainsKey(id)) { c.Send("error", id, 135, "Can't find order with id " + id); break; }
                        foreach (var x in orders.Values.Where(x => x.Id == id || x.ParentId == id).ToList())
                        {
                            x.Owner.Send("orderStatus", x.Id, "Cancelled", 0, x.Quantity);
                            orders.Remove(x.Id);
                        }
                        break;
                    }
                    case "subscribeToGroupEvents":
                    {
                        int reqId = int.Parse(f[1], Inv), group = int.Parse(f[2], Inv);
                        c.Groups[reqId] = group;
                        groups.TryGetValue(group, out var row);
                        c.Send("displayGroupUpdated", reqId, GroupInfo(row));
                        break;
                    }
                    case "unsubscribeFromGroupEvents": c.Groups.Remove(int.Parse(f[1], Inv)); break;
                    default: c.Send("error", -1, 505, "Unknown request " + f[0]); break;
                }
            }
        }

        private class Row
        {
            public Row(string[] c)
            {
                ConId = int.Parse(c[0], Inv); Symbol = c[1]; SecType = c[2]; Exchange = c[3]; PrimaryExch = c[4]; Currency = c[5]; LongName = c[6];
                Multiplier = c[7]; Expiry = c[8]; Strike = c[9] == "" ? 0 : double.Parse(c[9], Inv); Right = c[10]; Session = c[11];
                Bid = double.Parse(c[12], Inv); Ask = double.Parse(c[13], Inv); Volume = int.Parse(c[14], Inv); AvgVolume = int.Parse(c[15], Inv);
                Shortable = int.Parse(c[16], Inv);
                if (SecType == "OPT")
                {
                    Delta = double.Parse(c[17], Inv); Gamma = double.Parse(c[18], Inv); Vega = double.Parse(c[19], Inv);
                    Theta = double.Parse(c[20], Inv); Iv = double.Parse(c[21], Inv);
                }
            }

            public int ConId, Volume, AvgVolume, Shortable;
            public string Symbol, SecType, Exchange, PrimaryExch, Currency, LongName, Multiplier, Expiry, Right, Session;
            public double Strike, Bid, Ask, Delta, Gamma, Vega, Theta, Iv;

            /// <summary>The bars file and console name: the symbol, or for an option symbol_expiry right strike.</summary>
            public string Key { get { return SecType == "OPT" ? Symbol + "_" + Expiry + Right + Strike.ToString(Inv) : Symbol; } }
        }

        private class Candle
        {
            public DateTime Time;
            public double Open, High, Low, Close;
            public long Volume;

            public static Candle Parse(string line)
            {
                string[] c = line.Split(',');
                return new Candle
                {
                    Time = DateTime.ParseExact(c[0], "yyyyMMdd HH:mm:ss", Inv), Open = double.Parse(c[1], Inv), High = double.Parse(c[2], Inv),
                    Low = double.Parse(c[3], Inv), Close = double.Parse(c[4], Inv), Volume = long.Parse(c[5], Inv)
                };
            }

            public string Date(string barSize)
            {
                return barSize == "1 Day" ? Time.ToString("yyyyMMdd", Inv) : Time.ToString("yyyyMMdd  HH:mm:ss", Inv);
            }
        }

        private class HistorySub
        {
            public Row Row;
            public int Days;
            public string BarSize;
            public bool UseRth;
        }

        private class PlacedOrder
        {
            public Client Owner;
            public int Id, ParentId;
            public double Quantity;
            public bool Transmit;
        }

        private class Client
        {
            private readonly TwsServer server;
            private readonly TcpClient tcp;
            private readonly StreamWriter writer;
            public readonly Dictionary<int, HistorySub> History = new Dictionary<int, HistorySub>();
            public readonly Dictionary<int, Row> Market = new Dictionary<int, Row>();
            public readonly Dictionary<int, int> Groups = new Dictionary<int, int>();

            public Client(TwsServer server, TcpClient tcp)
            {
                this.server = server;
                this.tcp = tcp;
                writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
            }

            public void Run()
            {
                try
                {
                    var reader = new StreamReader(tcp.GetStream());
                    string line;
                    // Each request is one tab-separated text line; the real TWS socket protocol
                    // uses length-prefixed messages with null-separated fields.
                    while ((line = reader.ReadLine()) != null)
                        server.Handle(this, line.Split('\t'));
                }
                catch (Exception e) when (!(e is OutOfMemoryException))
                {
                    server.Log.WriteLine("client error: " + e.Message);
                }
                lock (server.sync) server.clients.Remove(this);
                Close();
            }

            public void Send(params object[] fields)
            {
                try
                {
                    lock (writer)
                        writer.Write(string.Join("\t", fields.Select(o => o is double d ? d.ToString("R", Inv) : Convert.ToString(o, Inv))) + "\n");
                }
                catch (Exception) { }
            }

            public void Close()
            {
                try { tcp.Close(); } catch { }
            }
        }
    }
}
