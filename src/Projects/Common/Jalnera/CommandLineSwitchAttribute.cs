/*
 * Marks a property with the switch name CommandLineParser searches for.
 */
namespace Jalnera
{
	public class CommandLineSwitchAttribute : System.Attribute
	{
		private string name;

		public CommandLineSwitchAttribute(string name, string description)
		{
			this.name = name;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}
	}
}
