/*
 * Describes a sensor as a Node tagged with a SENSOR_TYPES value, taking its location, position,
 * name and hardware ID from a parent node.
 */
namespace GARDETRA
{
	internal class Sensor : Node
	{
		public enum SENSOR_TYPES : byte
		{
			In_Out			= 0x01,
			Counter_A		= 0x02,
			Counter_B		= 0x03,
			Temp_Bat		= 0x04,
			Contact			= 0x05,
			Contact1		= 0x10,
			Contact2		= 0x11,
			Contact3		= 0x12,
			Contact4		= 0x13,
			Moodbox			= 0x18
		}

		private SENSOR_TYPES SENSOR_TYPE;

		public SENSOR_TYPES SensorType
		{
			get
			{
				return SENSOR_TYPE;
			}
			set
			{
				SENSOR_TYPE	= value;
			}
		}
		
		public Sensor(ref Node parentNode)
		{
			LOCATION_CODE	= parentNode.LocationCode;
			POSITION_CODE	= parentNode.PositionCode;
			NAME			= parentNode.Name;
			// Array assignment shares the parent's array, so a byte edited in one shows in the
			// other.
			HARDWARE_ID		= parentNode.HardwareID;
		}
	}
}
