using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does, feeds it the example's commands and keeps what it prints.</summary>
public abstract class Game : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Game()
    {
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
            Host.Run(command);
        return output.ToString();
    }

    protected static T Get<T>() where T : UnityEngine.Object
    {
        return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    }

    protected static AudioSource Source(int index)
    {
        return Player.Objects[0].Components.OfType<AudioSource>().ElementAt(index);
    }
}
