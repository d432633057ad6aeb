// Replacement of the socket.io Java client (io/socket/client/IO, Socket, io/socket/emitter/Emitter) over SocketIOClient.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.Json;
using SocketIOClient;
using SocketIOClient.Common;
using Listener = EngineIO.Emitter.IListener;

namespace SocketFeed
{
    /// <summary>
    /// Every IO.socket call opens its own SocketIOClient connection (the Java client makes a new Manager when the
    /// namespace is already in use). The calls on one socket run one after another in the order made, as on the
    /// Java client's event thread (an emit made while connecting waits for the connection). Listeners are called on
    /// one event thread in the order the events arrive, with the arguments as the Java client gives them: JSON
    /// objects as JSONObject, arrays as JSONArray, other values as their text. The proxy and CA come from the
    /// process settings (HTTPS_PROXY, SSL_CERT_FILE), which .NET's HTTP and WebSocket clients read themselves.
    /// </summary>
    public static class Replacement
    {
        sealed class Feed
        {
            public SocketIOClient.SocketIO Io;
            public Task Last = Task.CompletedTask;
            public readonly Dictionary<string, List<Listener>> Listeners = new Dictionary<string, List<Listener>>();
        }

        const string Socket = "io/socket/client/Socket";
        static readonly ConcurrentDictionary<IntPtr, Feed> feeds = new ConcurrentDictionary<IntPtr, Feed>();
        static readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        static Thread eventThread;

        public static void Register()
        {
            if (eventThread != null) return;
            eventThread = new Thread(() => { foreach (var e in events.GetConsumingEnumerable()) e(); }) { IsBackground = true, Name = "EventThread" };
            eventThread.Start();
            // a killed process takes its sockets with it
            Android.App.Host.ProcessKilled += () => { foreach (var f in feeds.Values) { lock (f.Listeners) f.Listeners.Clear(); f.Io.Dispose(); } };
            JniRuntime.Register("io/socket/client/IO", "socket.(Ljava/lang/String;)Lio/socket/client/Socket;", (self, a) => Create((string)a[0], null));
            JniRuntime.Register("io/socket/client/IO", "socket.(Ljava/lang/String;Lio/socket/client/IO$Options;)Lio/socket/client/Socket;",
                (self, a) => Create((string)a[0], a[1] as SocketIO.Client.IO.Options));
            JniRuntime.Register(Socket, "on.(Ljava/lang/String;Lio/socket/emitter/Emitter$Listener;)Lio/socket/emitter/Emitter;", (self, a) =>
            {
                var f = Of(self);
                lock (f.Listeners)
                {
                    if (!f.Listeners.TryGetValue((string)a[0], out var list)) f.Listeners[(string)a[0]] = list = new List<Listener>();
                    list.Add((Listener)a[1]);
                }
                return self;
            });
            JniRuntime.Register(Socket, "emit.(Ljava/lang/String;[Ljava/lang/Object;)Lio/socket/emitter/Emitter;",
                (self, a) => Then(self, f => f.Io.EmitAsync((string)a[0], ((object[])a[1] ?? Array.Empty<object>()).Select(ToJson).ToArray())));
            JniReplacement connect = (self, a) => Then(self, Connect), disconnect = (self, a) => Then(self, f => f.Io.Connected ? f.Io.DisconnectAsync() : Task.CompletedTask);
            JniRuntime.Register(Socket, "connect.()Lio/socket/client/Socket;", connect);
            JniRuntime.Register(Socket, "open.()Lio/socket/client/Socket;", connect);
            JniRuntime.Register(Socket, "disconnect.()Lio/socket/client/Socket;", disconnect);
            JniRuntime.Register(Socket, "close.()Lio/socket/client/Socket;", disconnect);
            JniRuntime.Register(Socket, "connected.()Z", (self, a) => Of(self).Io.Connected);
        }

        static object Create(string uri, SocketIO.Client.IO.Options opts)
        {
            var options = new SocketIOOptions();
            if (opts?.Path != null) options.Path = opts.Path;
            if (opts?.Transports is IList<string> t && t.Count > 0 && t[0] == "websocket") options.Transport = TransportProtocol.WebSocket;
            var f = new Feed { Io = new SocketIOClient.SocketIO(new Uri(uri), options) };
            f.Io.OnConnected += (s, e) => Fire(f, "connect");
            f.Io.OnDisconnected += (s, reason) => Fire(f, "disconnect", new Java.Lang.String(reason));
            f.Io.OnAny((name, ctx) => { Fire(f, name, Arguments(ctx.RawText)); return Task.CompletedTask; });
            var socket = JniRuntime.NewObject(Socket);
            feeds[JniRuntime.ToHandle(socket)] = f;
            return socket;
        }

        static Feed Of(object self) => feeds[((IJavaObject)self).Handle];

        /// <summary>Queues a call on the socket after the ones made before it.</summary>
        static object Then(object self, Func<Feed, Task> call)
        {
            var f = Of(self);
            lock (f) f.Last = f.Last.ContinueWith(_ => call(f), TaskScheduler.Default).Unwrap();
            return self;
        }

        static async Task Connect(Feed f)
        {
            if (f.Io.Connected) return;
            try { await f.Io.ConnectAsync(); }
            catch (Exception e) { Fire(f, "connect_error", new Java.Lang.String(e.Message)); }
        }

        /// <summary>Calls the event's listeners on the event thread (those registered when it gets there).</summary>
        static void Fire(Feed f, string name, params Java.Lang.Object[] args)
        {
            events.Add(() =>
            {
                Listener[] listeners;
                lock (f.Listeners) listeners = f.Listeners.TryGetValue(name, out var l) ? l.ToArray() : Array.Empty<Listener>();
                foreach (var l in listeners) l.Call(args);
            });
        }

        /// <summary>The arguments of an event packet <c>["name", arg…]</c> as Java values.</summary>
        static Java.Lang.Object[] Arguments(string raw)
        {
            var packet = (JArray)JToken.ReadFrom(new JsonTextReader(new StringReader(raw)) { DateParseHandling = DateParseHandling.None });
            return packet.Skip(1).Select(ToJava).ToArray();
        }

        static Java.Lang.Object ToJava(JToken t)
        {
            switch (t)
            {
                case JObject o: { var j = new JSONObject(); j.Token.Merge(o); return j; }
                case JArray a: { var j = new JSONArray(); foreach (var x in a) j.Token.Add(x); return j; }
                default: return t.Type == JTokenType.Null ? null : new Java.Lang.String(t.ToString());
            }
        }

        static object ToJson(object value) => value is JSONObject || value is JSONArray ? JsonDocument.Parse(value.ToString()).RootElement : value?.ToString();
    }
}
