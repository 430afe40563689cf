// Stand-in: Mono's Publish throws NotImplementedException; this runs Mono's gacutil.
using System.Diagnostics;
using System.Reflection;

namespace System.EnterpriseServices.Internal
{
	public class Publish
	{
		public void GacInstall(string AssemblyPath)
		{
			Gacutil("-i \"" + AssemblyPath + "\"");
		}

		public void GacRemove(string AssemblyPath)
		{
			Gacutil("-u \"" + AssemblyName.GetAssemblyName(AssemblyPath).FullName + "\"");
		}

		private void Gacutil(string arguments)
		{
			Process process = Process.Start(new ProcessStartInfo("gacutil", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			if (process.ExitCode != 0)
			{
				throw new Exception(output.Trim());
			}
		}
	}
}
