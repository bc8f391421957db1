/*
 * An enum of the TCP client's failure kinds, not a throwable exception.
 */
namespace MicroTcpClient
{
    public enum SimpleTcpClientException
    {
        Timeout,
        NonInializedNull,
        NonConnected,
        SendTimeout,
        ReceiveTimeout
    }
}
