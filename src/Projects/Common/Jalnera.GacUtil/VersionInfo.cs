/*
 * Builds the tool's display name with a major.minor.build version taken from the executing
 * assembly; the revision number is left out.
 */
using System;
using System.Reflection;

namespace Jalnera.GacUtil
{
	public class VersionInfo
	{
		public static string GetFullName()
		{
			return "Jalnera.GACUtil v" + GetVersion();
		}

		public static string GetVersion()
		{
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			return string.Format("{0}.{1}.{2}",name.Version.Major, name.Version.Minor, name.Version.Build);
		}	
	}
}
