using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, its own prefs file and its own output.</summary>
public abstract class Scene : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Scene()
    {
        Engine.NewScene();
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Console.SetOut(output);
    }

    protected static void Frames(int count)
    {
        for (; count > 0; count--) Engine.Frame(Range.FrameLength);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.FilePath);
    }
}
