// Stand-in for ASP.NET SignalR (not served): hubs reach their clients' groups through
// GlobalHost.ConnectionManager, and every message sent to a group is recorded in SentMessages
// (and written to the console) instead of going over a connection.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>
    /// This Hub is empty, unlike SignalR's Hub, which gives its hubs Clients, Context and Groups.
    /// </summary>
    public abstract class Hub
    {
    }

    public class SentMessage
    {
        public string Hub { get; set; }
        public string Group { get; set; }
        public string[] ExcludedConnectionIds { get; set; }
        public string Method { get; set; }
        public object[] Arguments { get; set; }
    }

    public static class GlobalHost
    {
        public static readonly ConnectionManager ConnectionManager = new ConnectionManager();

        /// <summary>What every group of clients was sent, oldest first.</summary>
        public static readonly List<SentMessage> SentMessages = new List<SentMessage>();
    }

    public class ConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : Hub
        {
            // The name is always the type's name. SignalR would use a HubName attribute on the hub
            // if one is present.
            return new HubContext(typeof(T).Name);
        }
    }

    public interface IHubContext
    {
        HubClients Clients { get; }
    }

    public class HubContext : IHubContext
    {
        public HubContext(string hub)
        {
            Clients = new HubClients(hub);
        }

        public HubClients Clients { get; }
    }

    public class HubClients
    {
        private readonly string _hub;

        public HubClients(string hub)
        {
            _hub = hub;
        }

        public dynamic Group(string groupName, params string[] excludeConnectionIds)
        {
            return new GroupProxy(_hub, groupName, excludeConnectionIds);
        }
    }

    internal class GroupProxy : DynamicObject
    {
        private readonly string _hub;
        private readonly string _group;
        private readonly string[] _excluded;

        public GroupProxy(string hub, string group, string[] excluded)
        {
            _hub = hub;
            _group = group;
            _excluded = excluded.Where(x => !string.IsNullOrEmpty(x)).ToArray();
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            lock (GlobalHost.SentMessages)
            {
                GlobalHost.SentMessages.Add(new SentMessage
                {
                    Hub = _hub, Group = _group, ExcludedConnectionIds = _excluded, Method = binder.Name, Arguments = args
                });
            }

            Console.WriteLine("SignalR {0}: group {1} <- {2}({3})", _hub, _group, binder.Name, string.Join(", ", args));
            // The invoked method returns null, whereas SignalR's group proxy returns a Task for
            // the send.
            result = null;
            return true;
        }
    }
}
