namespace KKMAgent.Logic {
    /// <summary>
    /// Selects how the agent gets its work: through RabbitMQ or through the service.
    /// </summary>
    public enum ConnectionModeWork
    {
        /// <summary>RabbitMQ режим</summary>
        Rabbit,

        /// <summary>Режим сервиса</summary>
        SocketService
    }
}
