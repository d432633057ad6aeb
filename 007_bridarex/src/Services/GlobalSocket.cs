/*
 * Keeps one Socket.IO connection that receives quote tick events, stores each tick payload in a
 * 350-slot buffer, and turns the buffered ticks into Kotirovka objects for the registered
 * callback. The socket handler writes ticks under bufLock. sendQoutes empties the buffer when it
 * fills, or on a one-second timer started by Connect or startTicks, and keeps only the latest tick
 * per symbol. Before delivery, matching portfolio entries get new bid and change values.
 * socketCallback is set only by Subscribe, which also clears the buffer.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json.Linq;
using Org.Json;
using SocketIO.Client;
using bridarex.Kotirovki;
using System.Threading;

namespace bridarex.Services
{
    public class GlobalSocket
    {

        private static GlobalSocket instance;
        /// <summary>
        /// Raw tick tokens wait here between flushes; index is the next slot to write, and both are
        /// replaced or reset after each flush and on Subscribe.
        /// </summary>
        JToken[] bufer = new JToken[350];
        public Kotirovka[] portfolio;
        List<Kotirovka> addedQuotes;

        private Socket socket;
        private Timer timer;
        private int index = 0;
        /// <summary>
        /// Guards bufer and index, which are touched by the socket event thread and by the timer
        /// thread.
        /// </summary>
        private readonly object bufLock = new object();

        private global::bridarex.Kotirovki.ISocketCallback socketCallback;

        private GlobalSocket()
        {
            var options = new IO.Options();
            options.Path = "/ws/tick";
            options.Transports = new List<string>() { "websocket" };
            socket = IO.Socket("https://datafeed.ifxdb.com", options);

            socket.On("event:quote:tick", (data) =>
            {
                try
                {
                    // Only the first event argument is parsed, and only its "tick" property is
                    // buffered; messages that throw one of the three caught exception types are
                    // dropped.
                    var json = JToken.Parse(data[0].ToString());
                    var tick = json["tick"];
                    Console.WriteLine(tick.ToString());
                    lock (bufLock)
                    {
                    bufer[index] = tick;
                    // Filling the last slot flushes at once instead of advancing, e.g. index 349
                    // gives 349 < 350, so sendQoutes runs; the Monitor lock is re-entrant, so
                    // sendQoutes can take bufLock again on this thread.
                    if (bufer.Length - 1 < index + 1)
                    {
                        sendQoutes(1);
                    }
                    else
                    {
                        index++;
                    }
                    }
                }
                catch (InvalidCastException ex) { }
                catch (NullReferenceException ex) { }
                catch (ArgumentNullException ex) { }
            });
        }

        public void UnSubscribe(string[] instruments)
        {
            // An empty list returns without emitting anything.
            if (instruments.Length == 0) { return; }

            var symbols = new JSONArray();
            foreach (string instrumets in instruments)
            {
                symbols.Put(instrumets);
            }

            JSONObject dir = new JSONObject();
            dir.Put("symbols", symbols);
            dir.Put("server", "usa");
            dir.Put("accountType", "standard");
            socket.Emit("tick:unsubscribe", dir);
        }

        public void Subscribe(string[] instruments, ISocketCallback socketCallback)
        {
            this.socketCallback = socketCallback;
            if (instruments.Length == 0) { return; }

            var symbols = new JSONArray();
            index = 0;
            bufer = new JToken[350];
            for (int i = 0; i < instruments.Length; i++)
            {
                symbols.Put(instruments[i]);
            }

            JSONObject dir = new JSONObject();
            dir.Put("symbols", symbols);
            dir.Put("server", "usa");
            dir.Put("accountType", "standard");

            // Before the connection exists, the subscribe message is deferred to a connect handler
            // so it is sent once connected.
            if (!socket.IsConnected)
            {
                socket.On("connect", (data) =>
                {
                    socket.Emit("tick:subscribe", dir);
                });
            }
            else
            {
                socket.Emit("tick:subscribe", dir);
            }
        }


        public void Close()
        {
            socket.Close();
        }

        public void Open()
        {
            socket.Open();
        }

        /// <summary>
        /// obj is unused; the parameter only matches the TimerCallback signature.
        /// </summary>
        private void sendQoutes(object obj)
        {
            lock (bufLock)
            {
            addedQuotes = new List<Kotirovka>();

            // Walks backwards from index-1 so the newest tick per symbol is converted first and
            // older ones with the same symbol are skipped. Example: A1, B1, A2 in slots 0..2 with
            // index 3 keeps A2 and B1.
            for (int i = index - 1; i >= 0; i--)
            {
                try
                {
                    
                    bool added = false;
                    int indexOfItem = 0;
                    for (int k = 0; k < addedQuotes.Count; k++)
                    {
                        // A null slot stops the symbol search.
                        if (bufer[i] == null) { break; }
                        var symbol = bufer[i]["symbol"].ToString();
                        if (addedQuotes[k].symbol == symbol)
                        {
                            added = true;
                            indexOfItem = k;
                            break;
                        }
                    }

                    if (!added)
                    {
                        try
                        {
                            Kotirovka kotirovka = bufer[i].ToObject<Kotirovka>();
                            addedQuotes.Add(kotirovka);
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception e) { }
            }
            
            // Nothing reaches the callback when no tick converted, but the buffer is still reset
            // below.
            if(addedQuotes.Count != 0)
            {
                try
                {
                    if (portfolio != null)
                    {
                        for (int i = 0; i < portfolio.Length; i++)
                        {
                            for (int j = 0; j < addedQuotes.Count; j++)
                            {
                                if (addedQuotes[j].symbol == portfolio[i].symbol)
                                {
                                    portfolio[i].change = addedQuotes[j].change;
                                    // change24h moves by the bid difference: stored bid 1.10,
                                    // change24h 0.02, new bid 1.12 gives 0.02 - (1.10 - 1.12) =
                                    // 0.04, which is also copied onto the delivered quote.
                                    portfolio[i].change24h = portfolio[i].change24h - (portfolio[i].bid - addedQuotes[j].bid);
                                    portfolio[i].bid = addedQuotes[j].bid;
                                    addedQuotes[j].change24h = portfolio[i].change24h;
                                    break;
                                }
                            }
                        }
                    }

                    socketCallback.updateListBySocket(addedQuotes);
                }
                catch (Exception e) { }
            }

            // Runs after every flush, whether or not anything was delivered.
            index = 0;
            bufer = new JToken[350];
            }
        }

        public void stopTicks()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Creates the timer only when connected and none exists; the first flush runs immediately,
        /// then every 1000 ms.
        /// </summary>
        public void startTicks()
        {
            if (socket.IsConnected)
            {
                if (timer == null)
                {
                    var TimerCallback = new TimerCallback(sendQoutes);
                    timer = new Timer(TimerCallback, null, 0, 1000);
                }
            }
        }

        /// <summary>
        /// Unlike startTicks, the timer starts whatever the connection state.
        /// </summary>
        public void Connect()
        {
            socket.Connect();
            if (timer == null)
            {
                var TimerCallback = new TimerCallback(sendQoutes);
                timer = new Timer(TimerCallback, null, 0, 1000);
            }
        }

        public void Disconnect()
        {
            // The timer is disposed as well, so no flushes run while disconnected.
            socket.Disconnect();
            if(timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// The first call builds the instance, which registers the tick handler but does not
        /// connect.
        /// </summary>
        public static GlobalSocket GetInstance()
        {
            if (instance == null)
            {
                instance = new GlobalSocket();
            }
            return instance;
        }
    }
}
