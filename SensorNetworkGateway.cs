/*
 * Models a gateway: its version, interface and RF types, buffer pointers, server endpoint, modem
 * settings and a list of node slots. Setting MaxNodes rebuilds that list as inactive slots.
 * FreeNodes, ActiveNodes and ActiveNodesWithSensors scan the Active flags in the list.
 * ParseSNGInfo fills the version, node count and interface type from a received byte array.
 */
using System;
using System.Collections;

namespace GARDETRA
{
	internal class SensorNetworkGateway
	{
		public enum INTERFACE_TYPES : byte
		{
			RS232		= 0x00,
			WizNet		= 0x01,
			SimCom900	= 0x02,

			USB			= 0x10,

			Default		= 0xFF
		}

		public enum RF_TYPES : byte
		{
			Unknown = 0x00, 
			MRF24GHz = 0x24, 
			MRF868Mhz = 0x89, 
			MRF915Mhz = 0x91
		}


		private RF_TYPES RF_TYPE;

		private byte[]	HARDWARE_ID		= {0xFF, 0xFF,0xFF,0xFF,0xFF,0xFF};
		/// <summary>
		/// Three version bytes here, unlike the two that Node keeps.
		/// </summary>
		private byte[]	VERSION			= new byte[3];
		private INTERFACE_TYPES	INTERFACE_TYPE	= INTERFACE_TYPES.Default;
		/// <summary>
		/// The write pointer and both read pointers start at the same value, 0x0020.
		/// </summary>
		private ushort	WRITE_POINTER	= 0x0020;
		private ushort	READ_POINTER_ETHERNET	= 0x0020;
		private ushort	READ_POINTER_USB	= 0x0020;
		private ushort	INFO_SIZE		= 32;
		private byte	MAX_NODES		= 10;
		private ArrayList NODES;
		private string	SENSORSERVER_HOST = "";
		private ushort	SENSORSERVER_PORT = 55555;
		private string _APN = "";
		private string _SIMPIN = "";

		/// <summary>
		/// Counted by FreeNodes: MaxNodes less the active nodes.
		/// </summary>
		private byte	FREE_NODES = 10;

		public SensorNetworkGateway()
		{
			// The list starts empty even though MAX_NODES is 10; it holds slots only after
			// MaxNodes is set.
			NODES = new ArrayList();
		}

		public byte[] Hardware_ID
		{
			get
			{
				return HARDWARE_ID;
			}
			set
			{
				HARDWARE_ID		= value;
			}
		}

		public byte[] Version
		{
			get
			{
				return this.VERSION;
			}
			set
			{
				this.VERSION	= value;
			}
		}

		public INTERFACE_TYPES InterfaceType
		{
			get
			{
				return INTERFACE_TYPE;
			}
			set
			{
				INTERFACE_TYPE	= value;
			}
		}

		public RF_TYPES RFType
		{
			get
			{
				return RF_TYPE;
			}
			set
			{
				RF_TYPE = value;
			}
		}

		public ushort	WritePointer
		{
			get
			{
				return WRITE_POINTER;
			}
			set
			{
				WRITE_POINTER	= value;
			}
		}

		public ushort ReadPointerEthernet
		{
			get
			{
				return READ_POINTER_ETHERNET;
			}
			set
			{
				READ_POINTER_ETHERNET	= value;
			}
		}

		public ushort ReadPointerUSB
		{
			get
			{
				return READ_POINTER_USB;
			}
			set
			{
				READ_POINTER_USB	= value;
			}
		}

		public ushort	InfoSize
		{
			get
			{
				return INFO_SIZE;
			}
			set
			{
				INFO_SIZE	= value;
			}
		}

		public byte		MaxNodes
		{
			get
			{
				return MAX_NODES;
			}
			set
			{
				this.MAX_NODES		= value;

				// Each set makes the list anew with MAX_NODES inactive slots indexed from 0.
				NODES.Clear();
				for(int i = 0; i < MAX_NODES; i ++)
				{
					Node n = new Node((byte) i);
					n.Active = false;
					NODES.Add(n);
				}
			}
		}

		public string SensorServerHost
		{
			get
			{
				return SENSORSERVER_HOST;
			}
			set
			{
				SENSORSERVER_HOST = value;
			}
		}

		public ushort SensorServerPort
		{
			get
			{
				return SENSORSERVER_PORT;
			}
			set
			{
				SENSORSERVER_PORT = value;
			}
		}

		public string APN
		{
			get
			{
				return _APN;
			}
			set
			{
				_APN = value;
			}
		}

		public string SIMPin
		{
			get
			{
				return _SIMPIN;
			}
			set
			{
				_SIMPIN = value;
			}
		}

		public byte FreeNodes
		{
			get
			{
				// Recounted on every read: with MaxNodes 10 and three active slots the result is
				// 7.
				FREE_NODES = MAX_NODES;
				foreach(Node n in Nodes)
				{
					if(n.Active)
						FREE_NODES--;
				}
				return FREE_NODES;
			}
		}

		public bool ActiveNodes
		{
			get
			{
				// Stops at the first active slot; an empty list gives false.
				foreach(Node n in Nodes)
				{
					if(n.Active)
						return true;
				}

				return false;
			}
		}

		public bool ActiveNodesWithSensors
		{
			get
			{
				foreach(Node n in Nodes)
				{
					// A slot counts only if it is active and holds at least one sensor.
					if(n.Active && n.Sensors.Count > 0)
						return true;
				}

				return false;
			}
		}

		public ArrayList Nodes
		{
			get
			{
				return NODES;
			}
			set
			{
				// A list assigned here is cleared and refilled by the next MaxNodes set.
				NODES = value;
			}
		}

		/// <summary>
		/// Byte 0 is not read, and bytes 1 to 3 must exist or the indexing throws. For example, {x,
		/// 1, 2, 3, 5, 1} gives version 1.2.3, MAX_NODES 5 and WizNet.
		/// </summary>
		public void	ParseSNGInfo(byte[] data)
		{
			this.VERSION[0]		= data[1];
			this.VERSION[1]		= data[2];
			this.VERSION[2]		= data[3];

			// Assigns the field, not the property, so the node list is not rebuilt to the new
			// count.
			if(data.Length > 4)
				MAX_NODES		= data[4];

			if(data.Length > 5)
				INTERFACE_TYPE	= (INTERFACE_TYPES) Enum.Parse(typeof(INTERFACE_TYPES), data[5].ToString());
		}		
	}
}
