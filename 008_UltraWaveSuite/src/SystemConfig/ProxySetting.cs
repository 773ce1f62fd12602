/*
 * Holds proxy settings as text, with Port also kept as a string, plus two flags that turn the
 * proxy and its authentication on.
 */
namespace UltraWave_Suite.SystemConfig
{
    public class ProxySetting
    {
        public string Address { get; set; } 
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; } 
        public string Domain { get; set; }
        public bool AuthenticationEnabled { get; set; }
        public bool ProxySettingsEnabled { get; set; }
    }
}
