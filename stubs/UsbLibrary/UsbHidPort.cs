// Stand-in for the USB HID library's port class: the members the program calls, with the
// stand-in gateway (Gateway.cs) behind it instead of a real USB device.
using System;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    /// <summary>
    /// The opened device: SendData takes a 65-byte output report (report ID 0, then the frame).
    /// </summary>
    public class SpecifiedDevice
    {
        private readonly UsbHidPort port;
        private readonly Gateway gateway;

        internal SpecifiedDevice(UsbHidPort port, Gateway gateway)
        {
            this.port = port;
            this.gateway = gateway;
        }

        public void SendData(byte[] data)
        {
            gateway.Send((byte[])data.Clone());
            port.RaiseDataSend();
        }
    }

    public class UsbHidPort
    {
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event EventHandler OnDataSend;
        public event DataRecievedEventHandler OnDataRecieved;

        public int VendorId { get; set; }
        public int ProductId { get; set; }

        /// <summary>
        /// Null while no device with VendorId and ProductId is plugged in.
        /// </summary>
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        private Control window;

        /// <summary>
        /// Arrival and removal events go to the thread of this window. A gateway already plugged
        /// in arrives when the first handle is registered.
        /// </summary>
        public void RegisterHandle(IntPtr Handle)
        {
            if (window != null)
                return;
            window = Control.FromHandle(Handle);
            Gateway gateway = Gateway.Load();
            if (gateway != null)
                gateway.Start(this);
        }

        /// <summary>
        /// Device notifications come from the stand-in gateway, not from window messages.
        /// </summary>
        public void ParseMessages(ref Message m)
        {
        }

        internal bool Closed
        {
            get { return window == null || window.IsDisposed; }
        }

        internal void Plugged(Gateway gateway, bool present)
        {
            bool specified = gateway.VendorId == VendorId && gateway.ProductId == ProductId;
            if (specified)
                SpecifiedDevice = present ? new SpecifiedDevice(this, gateway) : null;
            Post(present ? OnDeviceArrived : OnDeviceRemoved);
            if (specified)
                Post(present ? OnSpecifiedDeviceArrived : OnSpecifiedDeviceRemoved);
        }

        internal void Received(byte[] report)
        {
            DataRecievedEventHandler handler = OnDataRecieved;
            if (handler != null && !Closed)
                handler(this, new DataRecievedEventArgs(report));
        }

        internal void RaiseDataSend()
        {
            EventHandler handler = OnDataSend;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Post(EventHandler handler)
        {
            if (handler == null || Closed)
                return;
            try
            {
                window.BeginInvoke(handler, this, EventArgs.Empty);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
