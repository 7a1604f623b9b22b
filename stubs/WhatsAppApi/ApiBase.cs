// Stands in for WhatsAppApi's ApiBase: the connection state of a client session.
namespace WhatsAppApi
{
    public class ApiBase
    {
        public enum CONNECTION_STATUS
        {
            DISCONNECTED,
            CONNECTED,
            LOGGEDIN
        }

        public ApiBase()
        {
            ConnectionStatus = CONNECTION_STATUS.DISCONNECTED;
        }

        public CONNECTION_STATUS ConnectionStatus { get; protected set; }
    }
}
