/*
 * Holds an IP address and its subnet mask, fixed at construction and exposed read-only. ToString
 * returns only the address, so an instance displays as its IP.
 */
using System.Net;

namespace solteTra
{
    public class NetworkAdapterSettings
    {
        public IPAddress IP { get { return _IP; } }
        public IPAddress SubnetMask { get { return _SubnetMask; } }

        private IPAddress _IP;
        private IPAddress _SubnetMask;

        public NetworkAdapterSettings(IPAddress IP, IPAddress SubnetMask)
        {
            _IP = IP;
            _SubnetMask = SubnetMask;
        }

        public override string ToString()
        {
            return IP.ToString();
        }
    }
}
