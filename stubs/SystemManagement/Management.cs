// Stand-in for System.Management (WMI, not implemented by Mono): answers Win32_NetworkAdapterConfiguration from System.Net.NetworkInformation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        private string m_sClassName;

        public ManagementClass(string path)
        {
            m_sClassName = path;
        }

        // One instance per network adapter, as WMI lists them; only the properties the callers read.
        public ManagementObjectCollection GetInstances()
        {
            if (string.Compare(m_sClassName, "Win32_NetworkAdapterConfiguration", true) != 0)
                throw new NotSupportedException("WMI class " + m_sClassName + " is not served here");
            List<ManagementObject> list = new List<ManagementObject>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                ManagementObject mo = new ManagementObject();
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                // WMI gives "AA:BB:CC:DD:EE:FF", or null where the adapter has no MAC (loopback)
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                    mo.m_Properties["MACAddress"] = BitConverter.ToString(mac).Replace('-', ':');
                list.Add(mo);
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_Objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        // WMI property names are not case sensitive
        internal Dictionary<string, object> m_Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get
            {
                object value;
                m_Properties.TryGetValue(propertyName, out value);
                return value;
            }
        }
    }
}
