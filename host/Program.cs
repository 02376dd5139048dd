using System;

// The example host: dotnet run --project host -- SCENE [MODE LEVEL] [--seed N], then one command a line.
public static class Program
{
	public static int Main(string[] args)
	{
		Session session;
		try
		{
			session = Session.Open(args);
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}
		Console.Write(session.Run(""));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
			{
				Console.WriteLine("> " + line);
			}
			Console.Write(session.Run(line));
			if (line.Trim() == "quit")
			{
				break;
			}
		}
		return 0;
	}
}
