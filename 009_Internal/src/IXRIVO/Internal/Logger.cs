/*
 * Writes timestamped, level-filtered lines to the console. Each level method passes through output
 * and write, which drops any message ranked below the static Level before print hands the prefixed
 * text to println. Level and LastSentMessage are static, so all Logger instances share them, while
 * Clazz labels each instance's lines.
 */
using System;
using System.Diagnostics;

using IXRIVO.Internal;

#pragma warning disable 1591
namespace IXRIVO.Internal
{
	public class Logger
	{
		public static readonly Logger Log = new Logger("__");
		public static MsgType Level = MsgType.Debug;

		private readonly string Clazz;
		private static string LastSentMessage = null;
		
		public Logger(string clazz)
		{
			Clazz = clazz;
		}

		public void debug(string message)
		{
			output(message, MsgType.Debug);
		}

		public void info(string message)
		{
			output(message, MsgType.Info);
		}

		public void warn(string message)
		{
			output(message, MsgType.Warn);
		}

		public void error(string message)
		{
			output(message, MsgType.Error);
			try
			{
				if(message != LastSentMessage)
				{
					LastSentMessage = message;
				}
			}
			catch(Exception) {}
		}

		public void fatal(string message)
		{
			output(message, MsgType.Fatal);
		}

		public void output(string message, MsgType type)
		{
			write(message, type);
		}

		private void write(string message, MsgType type)
		{
			// Ranks are compared as integers, e.g. with Level set to Info (2), a Debug message (1)
			// is dropped while Warn (3) is printed.
			if(type.toInt() >= Level.toInt())
			{
				string output = getPrefix(type) + message;
				print(output, type);
			}
		}

		private void print(string message, MsgType type)
		{
			println(message);
		}
		
		public static void println(string message)
		{
			Console.WriteLine(message);
		}
		
		public static void println()
		{
			println("");
		}
		
		private string getPrefix(MsgType type)
		{
			string ret;
			DateTime now = DateTime.Now;
			
			ret = now.ToString("yyyy-MM-dd HH:mm:ss.fff");
			
			// Pads Clazz with spaces to 15 characters so messages start in the same column, e.g.
			// "__" gets 13 spaces; names of 15 or more characters get none.
			return ret + "\t " + type.toString() + " " + Clazz + new String(' ', Math.Max(0, 15 - Clazz.Length));
		}
	}
}
