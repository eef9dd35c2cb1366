// Stand-in for the SushkovMessages library, which can't be had here: a small working
// replacement on RabbitMQ.Client with only the members that the agent calls.
using System;
using System.Text;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace SushkovMessages
{
    /// <summary>
    /// Thrown when the broker can't be reached; the client's exception is inside.
    /// </summary>
    public class QueueConnectionErrorException : Exception
    {
        public QueueConnectionErrorException(Exception inner) : base("Queue connection error", inner)
        {
        }
    }

    /// <summary>
    /// One connection and channel to the broker, given as an AMQP URI.
    /// </summary>
    public class MessageManager : IDisposable
    {
        private readonly IConnection _Connection;
        private readonly IModel _Channel;

        public MessageManager(ushort prefetchCount, string connectionString)
        {
            try
            {
                _Connection = new ConnectionFactory { Uri = new Uri(connectionString) }.CreateConnection();
            }
            catch (Exception exc)
            {
                throw new QueueConnectionErrorException(exc);
            }
            _Channel = _Connection.CreateModel();
            _Channel.BasicQos(0, prefetchCount, false);
        }

        public void CrateAndBindQueue(string queue, string exchange, string routingKey)
        {
            _Channel.ExchangeDeclare(exchange, ExchangeType.Direct, true);
            _Channel.QueueDeclare(queue, true, false, false);
            _Channel.QueueBind(queue, exchange, routingKey);
        }

        /// <summary>
        /// Hands each message of the queue, read as JSON, to the handler; acknowledged when it returns true.
        /// </summary>
        public void SubscribeQueue<T>(string queue, Func<T, bool> handler)
        {
            var consumer = new EventingBasicConsumer(_Channel);
            consumer.Received += (sender, e) =>
            {
                var message = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(e.Body.ToArray()));
                if (handler(message))
                    _Channel.BasicAck(e.DeliveryTag, false);
                else
                    _Channel.BasicReject(e.DeliveryTag, false);
            };
            _Channel.BasicConsume(queue, false, consumer);
        }

        public void Dispose()
        {
            _Channel.Close();
            _Connection.Close();
        }
    }
}
