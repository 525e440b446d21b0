/*
 * Keeps process-wide status flags as static booleans that start false. Any code can set or clear
 * them and nothing here resets them, so a flag stays set until some caller clears it.
 */
using System;
using System.Data.OleDb;

namespace Persistent
{
	public static class Flags
	{
		static bool _Warning = false;
		static bool _DataWarning = false;
		static bool _Severe = false;
		static bool _Fatal = false;
		static bool _Halt_Scenario = false;

		public static bool Warning
		{
			get
			{
				return _Warning;
			}
			set
			{
				_Warning = value;
			}
		}

		public static bool DataWarning
		{
			get
			{
				return _DataWarning;
			}
			set
			{
				_DataWarning = value;
			}
		}

		public static bool Severe
		{
			get
			{
				return _Severe;
			}
			set
			{
				_Severe = value;
			}
		}

		public static bool Fatal
		{
			get
			{
				return _Fatal;
			}
			set
			{
				_Fatal = value;
			}
		}

		public static bool Halt_Scenario
		{
			get
			{
				return _Halt_Scenario;
			}
			set
			{
				_Halt_Scenario = value;
			}
		}
	}
}
