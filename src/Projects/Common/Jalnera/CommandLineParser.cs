/*
 * Fills properties of the target object from the switches named by their
 * CommandLineSwitchAttribute; nothing changes until Parse is called.
 */
using System.Reflection;
using System.Text.RegularExpressions;

namespace Jalnera
{
	public class CommandLineParser
	{
		private string commandLine;
		private object target;

		public CommandLineParser(string commandLine, object target)
		{
			this.commandLine = commandLine;
			this.target = target;
		}

		public void Parse()
		{
			foreach (PropertyInfo property in target.GetType().GetProperties())
			{
				foreach (CommandLineSwitchAttribute attribute in property.GetCustomAttributes(typeof(CommandLineSwitchAttribute), false))
				{
					// A switch must follow whitespace and be followed by whitespace or the end, so
					// ` -a "x;y"` captures "x;y" and a switch at the string's very start is
					// missed.
					Match match = Regex.Match(commandLine, "\\s[-/]" + attribute.Name + "(?!\\S)\\s*(\"[^\"]*\"|\\S*)");
					if (match.Success)
					{
						// Bool properties become true whatever follows; others receive the
						// captured string without quotes.
						property.SetValue(target, property.PropertyType == typeof(bool) ? (object)true : match.Groups[1].Value.Trim('"'));
					}
				}
			}
		}
	}
}
