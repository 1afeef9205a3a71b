// The example host: starts the game at its first scene, then reads one command a line from
// standard input and answers each, running frames in real time between them.
using System;
using System.Collections.Concurrent;
using System.Threading;

public static class Program
{
    public static void Main()
    {
        Host host = new Host();
        BlockingCollection<string> commands = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }
            commands.CompleteAdding();
        });
        reader.IsBackground = true;

        Console.WriteLine("LineMania: " + Host.Commands);
        host.Start();
        reader.Start();
        while (!commands.IsCompleted && !UnityEngine.Application.quitRequested)
        {
            string command;
            if (commands.TryTake(out command))
            {
                Console.WriteLine(host.Execute(command));
            }
            else
            {
                host.Frame();
            }
        }
    }
}
