// Steps the engine stand-in for the tests: one test at a time, each on a cleared scene and cleared saves.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Frames
{
    protected Frames()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
    }

    protected static void Run(int frames, params KeyCode[] keys)
    {
        Host.Hold(keys);
        for (int i = 0; i < frames; i++) Host.Frame();
        Host.Release(keys);
    }

    protected static void Seconds(float seconds, params KeyCode[] keys) => Run((int)System.Math.Ceiling(seconds * 30 - 0.001), keys);

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static void Put(GameObject target, float x, float y = 0) => target.transform.position = new Vector3(x, y, 0);
}
