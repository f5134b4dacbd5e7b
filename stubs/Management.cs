// Stand-in for System.Management (Mono's throws NotImplementedException): Windows' list of
// serial ports. Win32_SerialPort has one instance for each serial device link named COMn in
// the working directory (the receiver stand-in makes those links), captioned
// "Communications Port (COMn)".
using System;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string caption)
        {
            properties["Caption"] = caption;
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string caption) : base(caption)
        {
        }
    }

    public class ManagementClass
    {
        readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public List<ManagementObject> GetInstances()
        {
            if (className != "Win32_SerialPort")
            {
                throw new NotSupportedException(className);
            }
            List<ManagementObject> instances = new List<ManagementObject>();
            foreach (string name in System.IO.Ports.SerialPort.GetPortNames())
            {
                instances.Add(new ManagementObject("Communications Port (" + name + ")"));
            }
            return instances;
        }
    }
}
