/*
 * Holds the state of one node in a sensor network: its slot index, its active flag, a hardware ID,
 * a two-byte version, the last RSSI, its name, location and position codes, and a list of sensors.
 * Plain get/set properties expose each value. Array and list properties return the stored objects
 * themselves, so a caller who edits them changes the node.
 */
using System;
using System.Collections;

namespace GARDETRA
{
	internal class Node
	{
		public byte[] LAST_DATA;
		/// <summary>
		/// Six 0xFF bytes until a real ID is assigned.
		/// </summary>
		protected byte[] HARDWARE_ID = new byte[]{0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
		protected byte[] VERSION = new byte[2];
		protected byte LAST_RSSI;
		private ArrayList SENSORS = new ArrayList();
		protected string NAME;
		protected string LOCATION_CODE;
		protected string POSITION_CODE;
		private byte INDEX;
		private bool ACTIVE;

		public byte Index
		{
			get
			{
				return INDEX;
			}
			set
			{
				INDEX	= value;
			}
		}

		public bool Active
		{
			get
			{
				return ACTIVE;
			}
			set
			{
				ACTIVE = value;
			}
		}

		public  ArrayList Sensors
		{ 
			get
			{
				return SENSORS;
			}
			set
			{
				SENSORS = value;
			}
		}

		public byte[] HardwareID
		{
			get
			{
				return HARDWARE_ID;
			}
			set
			{
				HARDWARE_ID	= value;
			}
		}

		public byte[]	Version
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

		public Node(byte index)
		{
			this.INDEX		= index;
		}

		public Node()
		{
		}

		/// <summary>
		/// Joins the two version bytes with a dot, so {1, 4} gives "1.4".
		/// </summary>
		public string	VersionString
		{
			get
			{
				return VERSION[0].ToString() + "." + VERSION[1].ToString();
			}
		}

		public byte		LastRSSI
		{
			get
			{
				return LAST_RSSI;
			}
			set
			{
				LAST_RSSI	= value;
			}
		}

		public string	Name
		{
			get
			{
				return NAME;
			}
			set
			{
				NAME = value;
			}
		}

		public string	PositionCode
		{
			get
			{
				return POSITION_CODE;
			}
			set
			{
				POSITION_CODE	= value;
			}
		}

		public string	LocationCode
		{
			get
			{
				return LOCATION_CODE;
			}
			set
			{
				LOCATION_CODE	= value;
			}
		}
	}
}
