/*
 * Integration tests that run Jalnera.GacUtil.exe under mono and check both its log output and the
 * cache listing from gacutil -l. Each test first sets up the cache with gacutil, so mono, gacutil
 * and the named assemblies must be reachable from the working directory.
 */
using System.Diagnostics;
using Xunit;

namespace Jalnera.GacUtil.Tests
{
	public class GacUtilTests
	{
		[Fact]
		public void InstallsAssemblies()
		{
			// Uninstalls xunit.core first, so the later listing shows that the tool installed it.
			Run("gacutil", "-u xunit.core");
			// Several assemblies are passed as one quoted, semicolon-separated -a value.
			string output = Run("mono", "Jalnera.GacUtil.exe -a \"log4net.dll;xunit.core.dll\"");
			Assert.Contains("INFO - All assemblies were successfully installed.", output);
			Assert.Contains("xunit.core, Version", Run("gacutil", "-l"));
		}

		[Fact]
		public void RemovesAssemblies()
		{
			Run("gacutil", "-i xunit.core.dll");
			string output = Run("mono", "Jalnera.GacUtil.exe -u -a xunit.core.dll");
			Assert.Contains("successfully uninstalled", output);
			Assert.DoesNotContain("xunit.core, Version", Run("gacutil", "-l"));
		}

		[Fact]
		public void ReportsWhyAnAssemblyIsNotInstalled()
		{
			string output = Run("mono", "Jalnera.GacUtil.exe -a Missing.dll");
			Assert.Contains("ERROR - Failure adding", output);
			Assert.DoesNotContain("successfully", output);
		}

		private static string Run(string program, string arguments)
		{
			// Only standard output is captured; reading it to the end waits until the child closes
			// it.
			return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
		}
	}
}
