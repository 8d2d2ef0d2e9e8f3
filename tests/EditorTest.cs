using System;
using System.IO;
using UnityEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FMODUnity.Tests
{
    /// <summary>
    /// Each test starts in an empty editor and reads the lines that it draws.
    /// </summary>
    public abstract class EditorTest
    {
        protected readonly StringWriter screen = new StringWriter();

        protected EditorTest()
        {
            EditorHost.Reset();
            Console.SetOut(screen);
        }

        protected string[] Lines
        {
            get { return screen.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); }
        }
    }
}
