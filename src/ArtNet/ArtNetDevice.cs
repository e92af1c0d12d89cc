/*
 * Tracks one network node: its latest poll reply and the RDM devices it proxies. The list of
 * proxies grows from ToD data packets, and RDM responses are routed to the proxy with the matching
 * UID. The constructor creates the list that every other method walks, so no method works on an
 * instance that skipped it.
 */
using RDM;
using System;
using System.Collections.Generic;

namespace ArtNet
{
    public class ArtNetDevice
    {
        private List<RDMDevice> _ProxiedRDMDevices;
        private ArtNetPacketPollReply _Properties;

        /// <summary>
        /// Only the list is read-only through this view; the RDMDevice objects in it can still be
        /// changed.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<RDMDevice> ProxiedRDMDevices { get { return _ProxiedRDMDevices.AsReadOnly(); } }
        public ArtNetPacketPollReply Properties { get { return _Properties; } }

        /// <summary>
        /// Adds each UID that is not already held and never removes any, so a UID missing from a
        /// later ToD stays listed. A UID repeated within one packet is added once, because the
        /// first copy is already in the list when the second is checked.
        /// </summary>
        public void UpdateDevices(ArtNetPacketTodData Devices)
        {
            //Add New Devices
            foreach (UID uid in Devices.UIDs)
            {
                RDMDevice proxy = new RDMDevice(uid);
                bool known = false;
                foreach (RDMDevice existing in _ProxiedRDMDevices)
                {
                    if (existing.UID.Equals(proxy.UID))
                    {
                        known = true;
                    }
                }
                if (!known)
                {
                    _ProxiedRDMDevices.Add(proxy);
                }
            }
        }

        public void UpdateDeviceProperties(ArtNetPacketPollReply PollReply)
        {
            // Only a reply from this device's own address replaces its properties.
            if (PollReply.IP.Equals(Properties.IP))
            {
                _Properties = PollReply;
            }
        }

        /// <summary>
        /// Every proxy whose UID equals the response source receives the parameter data. A response
        /// with no matching proxy is dropped.
        /// </summary>
        public void UpdateProxiedDeviceParameters(RDMResponse Response)
        {
            foreach (RDMDevice proxy in _ProxiedRDMDevices)
            {
                if (proxy.UID.Equals(Response.Source))
                {
                    proxy.UpdateParameters(Response.ParameterData);
                }
            }
        }

        public ArtNetDevice(ArtNetPacketPollReply PollReply)
        {
            _Properties = PollReply;
            _ProxiedRDMDevices = new List<RDMDevice>();
        }

        public override string ToString()
        {
            return _Properties.IP.ToString() + " RDM Devices: " + _ProxiedRDMDevices.Count;
        }
    }
}
