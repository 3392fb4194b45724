/*
 * Holds one shared set of network settings (address, port, timeouts, receive buffer size), reached
 * through GetInstance and assigned by callers.
 */
namespace melbeVo
{
    public class NetworkConfig
    {
        private static NetworkConfig _instance = new NetworkConfig();

        public string ip;
        public int port;
        public int connect_timeout;
        public int receiv_buffer_size;
        public int write_timeout;

        public static NetworkConfig GetInstance()
        {
            return _instance;
        }

        private NetworkConfig()
        {

        }
    }
}
