// Stand-in for the Starksoft.Aspen proxy classes FtpConnection.cs sets on its client. The
// instrument's stand-in is a local folder, so the client reaches it without going through the proxy.
namespace Starksoft.Aspen.Proxy
{
    public enum ProxyType
    {
        Http
    }

    public interface IProxyClient
    {
    }

    public class ProxyClientFactory
    {
        public IProxyClient CreateProxyClient(ProxyType type, string proxyHost, int proxyPort)
        {
            return new HttpProxyClient(proxyHost, proxyPort, null, null);
        }

        public IProxyClient CreateProxyClient(ProxyType type, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
        {
            return new HttpProxyClient(proxyHost, proxyPort, proxyUserName, proxyPassword);
        }

        /// <summary>The proxy settings as given.</summary>
        private class HttpProxyClient : IProxyClient
        {
            private readonly string _Host, _UserName, _Password;
            private readonly int _Port;

            public HttpProxyClient(string host, int port, string userName, string password)
            {
                _Host = host;
                _Port = port;
                _UserName = userName;
                _Password = password;
            }
        }
    }
}
