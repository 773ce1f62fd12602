using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceProcess;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Postgres
{
    /// <summary>
    /// Finds and starts the PostgreSQL service of a machine.
    /// </summary>
    public static class ServiceManager
    {
        /// <summary>
        /// The PostgreSQL service of the machine, or null when none is registered (or the
        /// machine has no service manager).
        /// </summary>
        public static ServiceController PostgresService(string MachineName)
        {
            try
            {
                return ServiceController.GetServices(MachineName)
                    .FirstOrDefault(s => s.ServiceName.StartsWith("postgresql", StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("No service list on " + MachineName + ": " + ex.Message, Log.Level.Warning);
                return null;
            }
        }

        /// <summary>
        /// False where the machine has no service manager to ask (not Windows).
        /// </summary>
        public static bool CanListServices(string MachineName)
        {
            try
            {
                ServiceController.GetServices(MachineName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the service and waits up to 30 seconds for it to run.
        /// </summary>
        public static bool StartService(ServiceController Service)
        {
            try
            {
                if (Service.Status != ServiceControllerStatus.Running)
                {
                    Service.Start();
                    Service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
                return Service.Status == ServiceControllerStatus.Running;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Starting service " + Service.ServiceName + " failed: " + ex.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// True when the PostgreSQL service of the host runs. Where no service is registered
        /// (another service manager), the server counts as running when its port accepts a connection.
        /// </summary>
        public static bool IsPostreSQLServiceRunning(string HostName)
        {
            string machine = DAShared.IsDBLocalhost(HostName) ? Environment.MachineName : HostName;
            ServiceController service = PostgresService(machine);
            if (service != null)
            {
                return service.Status == ServiceControllerStatus.Running;
            }
            int port;
            if (!Int32.TryParse(DAShared.ConnectionSettings.ServerPort, out port))
            {
                port = 5432;
            }
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    return client.ConnectAsync(HostName, port).Wait(3000) && client.Connected;
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("PostgreSQL server " + HostName + ":" + port + " not reachable: " + ex.Message, Log.Level.Warning);
                return false;
            }
        }
    }
}
