using System;

/// <summary>
/// The start: opens MainMenu, then reads one command a line from standard input to its end and
/// prints what the scripts log (README.md lists the commands).
/// </summary>
static class Program
{
	static void Main()
	{
		Host host = new Host();
		host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			host.Run(line);
		}
	}
}
