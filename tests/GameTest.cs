using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// the game keeps its state in singletons: each test starts from an emptied data folder
public abstract class GameTest
{
    private static readonly string DataPath = Path.Combine(Path.GetTempPath(), "LineManiaTests");

    // the game's timers fire on the thread pool, while a test holds one of its threads
    static GameTest()
    {
        ThreadPool.SetMinThreads(8, 8);
    }

    protected GameTest()
    {
        if (Directory.Exists(DataPath))
        {
            Directory.Delete(DataPath, true);
        }
        Directory.CreateDirectory(DataPath);
        Application.persistentDataPath = DataPath;
    }

    protected static string DataFile(string name)
    {
        return Path.Combine(DataPath, name);
    }
}
