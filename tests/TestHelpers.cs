using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the tests change the working directory, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalcLesson.Tests
{
    // Runs a test in an empty working directory, where the program keeps its XML files.
    public sealed class WorkDir : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        private readonly string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public WorkDir()
        {
            Directory.CreateDirectory(path);
            Environment.CurrentDirectory = path;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(path, true);
        }
    }

    public static class Controls
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
