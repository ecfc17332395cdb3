/*
 * Parses command-line switches into a new TParameters by matching each "-name" to a public
 * instance property, ignoring case.
 */
using System;
using System.Reflection;

namespace Mars.inPhoto.Core.CommandLine
{
	public class CommandLineService<TParameters> : ICommandLineService<TParameters> where TParameters : new()
	{
		public CommandLineService(string[] args)
		{
			CommandLine = string.Join(" ", args);
			Parameters = new TParameters();
			for (int i = 0; i < args.Length; i++)
			{
				// All leading dashes are stripped, so --profile and -profile both match Profile.
				var property = typeof(TParameters).GetProperty(args[i].TrimStart('-'),
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				// An argument without a dash, including a stray value, is reported and skipped.
				if (!args[i].StartsWith("-") || property == null)
				{
					Console.WriteLine("Unknown switch: {0}", args[i]);
				}
				else if (property.PropertyType == typeof(bool))
				{
					// A boolean switch takes no value, and its presence sets it to true.
					property.SetValue(Parameters, true);
				}
				else if (i + 1 < args.Length)
				{
					// Any other switch takes the next argument as its value; a switch in last
					// position is ignored without a message.
					SetValue(property, args[++i]);
				}
			}
		}

		public TParameters Parameters { get; private set; }
		public string CommandLine { get; private set; }

		private void SetValue(PropertyInfo property, string value)
		{
			try
			{
				// Enum values parse case-insensitively, so "-window compact" works; a string that
				// does not fit the property type raises ArgumentException, which is caught below.
				property.SetValue(Parameters, property.PropertyType.IsEnum
					? Enum.Parse(property.PropertyType, value, true)
					: value);
			}
			catch (ArgumentException)
			{
				// Names the switch in lower case along with the rejected value, and the property
				// keeps its previous value.
				Console.WriteLine("Invalid value of -{0}: {1}", property.Name.ToLowerInvariant(), value);
			}
		}
	}
}
