using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world on the engine stand-in.</summary>
public abstract class WorldTest
{
    protected WorldTest() => Host.Reset();
}
