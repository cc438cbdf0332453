using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELLELIA;
using Xunit;

// The form reads the current directory and the stand-ins read environment variables
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ND_Evaluation.Tests
{
    // Starts NDTabEvalForm as Program does, in a folder of its own holding the shipped workbook,
    // with the bridge stand-in of the given variable pointing at a sensor file of the test's
    internal sealed class FormHarness : IDisposable
    {
        public const string Workbook = "_SYREVAN-0148C.ModelInf.R01.xlsx";
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly string bridgeVariable;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "nd-eval-" + Guid.NewGuid().ToString("N"));
        public readonly string SensorFile;
        public NDTabEvalForm Form;

        public FormHarness(string bridgeVariable, string model, params int[] samples)
        {
            this.bridgeVariable = bridgeVariable;
            Directory.CreateDirectory(Folder);
            // Each harness gets its own copy of the workbook because a test may rewrite it. The
            // copy next to the test assembly is left untouched.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Workbook), Path.Combine(Folder, Workbook));
            Directory.SetCurrentDirectory(Folder);
            SensorFile = Path.Combine(Folder, "sensor.txt");
            WriteSensor(model, samples);
            // Both bridges are cleared first so a variable left set elsewhere cannot also plug in
            // the other bridge.
            Environment.SetEnvironmentVariable("MCP2221_SENSOR", null);
            Environment.SetEnvironmentVariable("MCP2210_SENSOR", null);
            Environment.SetEnvironmentVariable(bridgeVariable, SensorFile);
        }

        public NDTabEvalForm Start()
        {
            Form = new NDTabEvalForm();
            Form.Show();
            return Form;
        }

        // samples: pairs of pressure counts and temperature counts
        public void WriteSensor(string model, params int[] samples)
        {
            // The serial and build are fixed because the tests expect them. If samples has an odd
            // length, the last value has no partner and is dropped.
            var lines = new[] { "model " + model, "serial 1A2B3C4D", "build 4A0101" }
                .Concat(Enumerable.Range(0, samples.Length / 2).Select(i => "sample " + samples[2 * i] + " " + samples[2 * i + 1]));
            File.WriteAllLines(SensorFile, lines);
        }

        // Runs the message loop, timers included, until the condition holds
        public bool Until(Func<bool> condition, int milliseconds = 3000)
        {
            var watch = Stopwatch.StartNew();
            // A condition that already holds returns at once. A timeout returns false so the test
            // can assert on it.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public bool Identified() => Until(() => Form.lblModelSelect.Text == "Model Detected");

        // Runs the action once from the message loop, after the given time
        public void At(int milliseconds, Action action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = milliseconds };
            // The timer stops before the action, since the action may pump messages itself and let
            // the timer tick again.
            timer.Tick += (s, e) => { timer.Stop(); action(); };
            timer.Start();
        }

        public void Dispose()
        {
            Form?.Close();
            Form?.Dispose();
            Environment.SetEnvironmentVariable(bridgeVariable, null);
            // The folder is left first because Windows won't delete a process's current directory.
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(Folder, true);
        }
    }
}
