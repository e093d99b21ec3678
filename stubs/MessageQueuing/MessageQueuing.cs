// Stand-in for the MSMQ messaging library (not served here): a sent message is kept, with its queue
// and message type, in an in-memory queue that MessageUtility.Read gives back (and is written to the
// console); nothing leaves the process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Brinofen.MessageQueuing.Messages.Interfaces;
using Brinofen.MessageQueuing.Queues;
using Newtonsoft.Json;

namespace Brinofen.MessageQueuing
{
    public enum AutomationMessageTypes
    {
        Generic = 0
    }

    public class QueuedMessage
    {
        public MxQueueType Queue { get; set; }
        public int MessageType { get; set; }
        public IMessage Message { get; set; }
    }

    public static class MessageUtility
    {
        private static readonly ConcurrentQueue<QueuedMessage> Sent = new ConcurrentQueue<QueuedMessage>();

        public static void Send(IMessage message, MxQueueType queue, int messageType = 0)
        {
            Sent.Enqueue(new QueuedMessage { Queue = queue, MessageType = messageType, Message = message });
            Console.WriteLine("Queue {0} ({1}) <- {2}", queue, messageType, JsonConvert.SerializeObject(message));
        }

        /// <summary>The messages sent to the queue, oldest first.</summary>
        public static IEnumerable<QueuedMessage> Read(MxQueueType queue)
        {
            return Sent.Where(x => x.Queue == queue).ToList();
        }
    }
}

namespace Brinofen.MessageQueuing.Queues
{
    public enum MxQueueType
    {
        Automation = 0,
        MobileQueue = 1
    }
}

namespace Brinofen.MessageQueuing.Messages.Interfaces
{
    public interface IMessage
    {
    }
}

namespace Brinofen.MessageQueuing.Messages
{
    public enum EventDrivenType : short
    {
        Waste = 2
    }
}

namespace Brinofen.Foundation.Services.Contracts.Messages
{
    using Brinofen.MessageQueuing.Messages.Interfaces;

    public enum EventDriven : short
    {
        BankingClosedCalculation = 1
    }

    /// <summary>An event of a store's business day for the mobile and automation services.</summary>
    public class MobileEventMessage : IMessage
    {
        public int EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public short EventDrivenType { get; set; }
    }
}
