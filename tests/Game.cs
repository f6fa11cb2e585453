using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// A fresh game for each test: every static field of the scripts and of the engine stand-in back to
// its first value (a list back to a new empty one), then the scene as the console example builds it.
public static class Game
{
    /// <summary>
    /// Read once when Game is first used, so these are the values before any scene is built through
    /// it.
    /// </summary>
    private static readonly (FieldInfo field, object value)[] firstValues =
        new[] { typeof(FontScript), typeof(MonoBehaviour) }
            .SelectMany(t => t.Assembly.GetTypes())
            .Where(t => !t.IsDefined(typeof(CompilerGeneratedAttribute)) && !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, f.GetValue(null)))
            .ToArray();

    public static Scene New(params string[] commands)
    {
        foreach (var (field, value) in firstValues)
            field.SetValue(null, value == null || value is string || value.GetType().IsValueType
                ? value : Activator.CreateInstance(value.GetType()));
        Scene scene = new Scene();
        Play(scene, commands);
        return scene;
    }

    public static string Play(Scene scene, params string[] commands)
    {
        foreach (string command in commands)
            Assert.True(scene.Play(command), command);
        return scene.Show();
    }

    public static string[] Times(int count, string command) => Enumerable.Repeat(command, count).ToArray();
}
