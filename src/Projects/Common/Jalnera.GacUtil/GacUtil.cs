/*
 * Command-line tool that installs or removes assemblies in the global assembly cache. Main creates
 * an instance, and Run parses the command line with that instance passed in as the target for the
 * switch-attributed properties below. Run then splits the assembly list on semicolons and joins
 * each name to the application's base directory before handing it to Publish. When Uninstall is
 * false, the listed assemblies are installed.
 */
using System;
using System.IO;
using System.EnterpriseServices.Internal;
using log4net;
using Jalnera;

namespace Jalnera.GacUtil
{
	class GacUtil
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Create the instance of the Class
			GacUtil gacutil = new GacUtil();
			gacutil.Run();
		}

		private void Run()
		{
			// Instantiate the CommandLine Parser
			CommandLineParser parser = new CommandLineParser(Environment.CommandLine, this);
			parser.Parse();	
	
			string[] assemblyArray = Assemblies.Split(';');

			log.Info(VersionInfo.GetFullName());
			// Relative names are resolved next to the executable, not against the current working
			// directory.
			string path = AppDomain.CurrentDomain.BaseDirectory;

			try
			{
				// Only the uninstall switch is checked here.
				if(Uninstall)
				{
					foreach(string assembly in assemblyArray)
					{
						log.Info("Removing " + assembly + " from the GAC.");
						
						Publish publish = new Publish();
						publish.GacRemove(Path.Combine(path, assembly));
					}

					log.Info("All assemblies were successfully uninstalled.");
				}
				else
				{
					foreach(string assembly in assemblyArray)
					{
						log.Info("Installing " + assembly + " into the GAC.");

						Publish publish = new Publish();
						publish.GacInstall(Path.Combine(path, assembly));
					}

					log.Info("All assemblies were successfully installed.");
				}
			}
			catch (Exception ex)
			{
				// An exception from any assembly ends its loop, so the remaining assemblies are
				// skipped and no success message is logged.
				log.Error(ex.Message, ex);
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(GacUtil));
		bool uninstall = false;
		bool install = false;
		string assemblies = String.Empty;
		
		[CommandLineSwitch("u", "Uninstall from the GAC")]
		public bool Uninstall
		{
			get
			{
				return uninstall;
			}
			set
			{
				uninstall = value;
			}
		}

		[CommandLineSwitch("a", "Assemblies to work with, separated by a ;")]
		public string Assemblies
		{
			get
			{
				return assemblies;
			}
			set
			{
				assemblies = value;
			}
		}

		[CommandLineSwitch("i", "Install from the GAC")]
		public bool Install
		{
			get
			{
				return install;
			}
			set
			{
				install = value;
			}
		}	
	}
}
