// MvvmCross replacement (stand-in for outside code that no registry here serves): the Messenger,
// Network, Json, File and DownloadCache plugins and the Community SQLite plugin, with only the
// members that gardaRel calls. SQLite hands on to sqlite-net, JSON to Newtonsoft.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Sockets;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        public object Sender { get; private set; }

        protected MvxMessage(object sender)
        {
            Sender = sender;
        }
    }

    /// <summary>
    /// Holds a subscription's handler; the subscription lives as long as its token is referenced.
    /// </summary>
    public class MvxSubscriptionToken
    {
        /// <summary>
        /// The MvvmCross token is disposable and ends its subscription when it is disposed; this
        /// one has no Dispose, so a subscription ends only through Unsubscribe, or once the token
        /// is no longer referenced and has been collected.
        /// </summary>
        internal readonly Delegate Handler;

        internal MvxSubscriptionToken(Delegate handler)
        {
            Handler = handler;
        }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    /// <summary>
    /// Delivers each message on the publisher's thread to the live subscriptions of its type.
    /// </summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly Dictionary<Type, List<WeakReference<MvxSubscriptionToken>>> _subscriptions = new Dictionary<Type, List<WeakReference<MvxSubscriptionToken>>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var token = new MvxSubscriptionToken(deliveryAction);
            lock (_subscriptions)
            {
                List<WeakReference<MvxSubscriptionToken>> list;
                if (!_subscriptions.TryGetValue(typeof(TMessage), out list))
                {
                    _subscriptions[typeof(TMessage)] = list = new List<WeakReference<MvxSubscriptionToken>>();
                }
                list.Add(new WeakReference<MvxSubscriptionToken>(token));
            }
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage
        {
            lock (_subscriptions)
            {
                List<WeakReference<MvxSubscriptionToken>> list;
                if (token != null && _subscriptions.TryGetValue(typeof(TMessage), out list))
                {
                    list.RemoveAll(w => { MvxSubscriptionToken t; return !w.TryGetTarget(out t) || t == token; });
                }
            }
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            var handlers = new List<Action<TMessage>>();
            lock (_subscriptions)
            {
                List<WeakReference<MvxSubscriptionToken>> list;
                if (!_subscriptions.TryGetValue(typeof(TMessage), out list))
                {
                    return;
                }
                list.RemoveAll(w => { MvxSubscriptionToken t; return !w.TryGetTarget(out t); });
                foreach (var weak in list)
                {
                    MvxSubscriptionToken token;
                    if (weak.TryGetTarget(out token))
                    {
                        handlers.Add((Action<TMessage>)token.Handler);
                    }
                }
            }
            foreach (var handler in handlers)
            {
                handler(message);
            }
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Network.Reachability
{
    public interface IMvxReachability
    {
        bool IsHostReachable(string host);
    }

    /// <summary>
    /// A host is reachable when a TCP connection opens to it, or to the HTTP proxy that the
    /// http_proxy setting names for it.
    /// </summary>
    public class MvxReachability : IMvxReachability
    {
        public bool IsHostReachable(string host)
        {
            var uri = host.Contains("://") ? new Uri(host) : new Uri("http://" + host + "/");
            var proxy = HttpClient.DefaultProxy.GetProxy(uri);
            var target = proxy ?? uri;
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(target.Host, target.Port).Wait(TimeSpan.FromSeconds(3)) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Network
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.RegisterSingleton<Reachability.IMvxReachability>(new Reachability.MvxReachability());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Json
{
    public interface IMvxJsonConverter
    {
        string SerializeObject(object toSerialise);
        T DeserializeObject<T>(string inputText);
    }

    public class MvxJsonConverter : IMvxJsonConverter
    {
        public string SerializeObject(object toSerialise)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(toSerialise);
        }

        public T DeserializeObject<T>(string inputText)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(inputText);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.File
{
    /// <summary>
    /// Nothing in gardaRel resolves the File plugin's service; loading it registers nothing.
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>
        /// MvvmCross's File plugin registers a file store when it is loaded; here nothing is
        /// registered, so Mvx.Resolve for that service throws InvalidOperationException.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.DownloadCache
{
    /// <summary>
    /// Nothing in gardaRel resolves the DownloadCache plugin's services; loading it registers nothing.
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>
        /// In MvvmCross, loading this plugin registers the download and image cache services; here
        /// nothing is registered, so resolving them throws.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace Cirrious.MvvmCross.Community.Plugins.Sqlite
{
    /// <summary>
    /// The connection members gardaRel calls, as sqlite-net implements them.
    /// </summary>
    public interface ISQLiteConnection : IDisposable
    {
        SQLite.TableQuery<T> Table<T>() where T : new();
        List<T> Query<T>(string query, params object[] args) where T : new();
        int Execute(string query, params object[] args);
        T Find<T>(object pk) where T : new();
        T Find<T>(Expression<Func<T, bool>> predicate) where T : new();
        int Insert(object obj);
        int InsertAll(IEnumerable objects, bool runInTransaction = true);
        int InsertAll(IEnumerable objects, string extra, bool runInTransaction = true);
        int InsertOrReplace(object obj);
        int Update(object obj);
        int DeleteAll<T>();
        void BeginTransaction();
        void Commit();
        SQLite.CreateTableResult CreateTable<T>(SQLite.CreateFlags createFlags = SQLite.CreateFlags.None);
    }

    public class MvxSqliteConnection : SQLite.SQLiteConnection, ISQLiteConnection
    {
        public MvxSqliteConnection(string path)
            : base(path)
        {
        }
    }

    public interface ISQLiteConnectionFactory
    {
        ISQLiteConnection Create(string address);
    }

    /// <summary>
    /// Opens a database file by name in the app's data folder, a folder on this machine.
    /// </summary>
    public class MvxSqliteConnectionFactory : ISQLiteConnectionFactory
    {
        /// <summary>
        /// On Android the community plugin keeps databases in the app's personal folder; here they
        /// go to one folder under the temporary path. Files there survive between runs until that
        /// folder is removed, and changing this field moves only connections created afterwards.
        /// </summary>
        public static string DataFolder = Path.Combine(Path.GetTempPath(), "gardaRel-data");

        public ISQLiteConnection Create(string address)
        {
            Directory.CreateDirectory(DataFolder);
            return new MvxSqliteConnection(Path.Combine(DataFolder, address));
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxSqliteConnectionFactory());
        }
    }
}
