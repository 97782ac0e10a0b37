using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LORRIRIX.Tests
{
    /// <summary>
    /// Runs one scenario of Scenarios in this process, as the program runs: Form1 on the main
    /// thread, the engine stand-in's console as the far end (fed by FarEnd, read back by Sent).
    /// </summary>
    public static class Harness
    {
        /// <summary>
        /// Holds lines for the far end until FarEndReader takes them.
        /// </summary>
        static readonly BlockingCollection<string> farEnd = new BlockingCollection<string>();
        /// <summary>
        /// Written from whichever thread prints and read by Sent, so every access locks on the
        /// builder itself.
        /// </summary>
        static readonly StringBuilder sent = new StringBuilder();

        class FarEndReader : TextReader
        {
            /// <summary>
            /// Take blocks until FarEnd adds a line, so the reader waits rather than seeing end of
            /// input.
            /// </summary>
            public override string ReadLine() { return farEnd.Take(); }
        }

        class SentWriter : TextWriter
        {
            public override Encoding Encoding { get { return Encoding.UTF8; } }
            /// <summary>
            /// TextWriter's string and array overloads end up in this per-character override, so
            /// everything written is appended under the lock.
            /// </summary>
            public override void Write(char value) { lock (sent) sent.Append(value); }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            Console.SetIn(new FarEndReader());
            Console.SetOut(new SentWriter());
            int exitCode = 0;
            try
            {
                // args[0] names a public static, parameterless method of Scenarios, and an
                // exception thrown inside it arrives wrapped in TargetInvocationException.
                typeof(Scenarios).GetMethod(args[0]).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                // The full engine transcript goes to stderr with the error, which is what Run
                // reports.
                Console.Error.WriteLine("engine sent:\n" + Sent());
                exitCode = 1;
            }
            // Lets the program's own threads finish what they hand to the UI thread, then ends
            // them with the process.
            DateTime end = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Exit ends the process even if foreground threads are still running, so the return
            // below is never reached.
            Environment.Exit(exitCode);
            return exitCode;
        }

        /// <summary>
        /// Runs a scenario in a new process with the given settings folder; once more when the X
        /// server refused it (an Xvfb that xvfb-run -a has just replaced can still do that).
        /// </summary>
        public static void Run(string scenario, string config)
        {
            string errors = RunOnce(scenario, config);
            // Only a display failure gets one retry. Any other error is reported at once.
            if (errors != null && errors.Contains("Could not open display"))
                errors = RunOnce(scenario, config);
            // RunOnce returns null only when the child exited with code 0.
            Assert.True(errors == null, scenario + " failed:\n" + errors);
        }

        static string RunOnce(string scenario, string config)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "LORRIRIX.Tests.exe") + "\" " + scenario);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            // The same folder is the working directory and XDG_CONFIG_HOME, so Settings in the
            // child reads the files this run wrote.
            start.WorkingDirectory = config;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            start.EnvironmentVariables["http_proxy"] = Provider.Url;
            // The program's sounds go to the stand-in sound card (stubs/alsa), as stubs/start.sh does
            // where there is no card; without one, Mono's SoundPlayer never ends a sound.
            start.EnvironmentVariables["ALSA_CONFIG_PATH"] = "/usr/share/alsa/alsa.conf:" + Path.Combine(dir, "alsa", "asound.conf");
            using (Process child = Process.Start(start))
            {
                // Stderr is read asynchronously before waiting, so a child that fills the pipe
                // cannot stall while the parent waits for it to exit.
                System.Threading.Tasks.Task<string> errors = child.StandardError.ReadToEndAsync();
                // 120000 ms gives a scenario two minutes before it is killed, and its stderr is
                // then reported as a failure.
                if (!child.WaitForExit(120000))
                    child.Kill();
                return child.HasExited && child.ExitCode == 0 ? null : errors.Result;
            }
        }

        public static string NewConfig()
        {
            // A GUID name gives each call a folder that no other test shares.
            string config = Path.Combine(Path.GetTempPath(), "lorririx-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(config);
            return config;
        }

        public static string Sent() { lock (sent) return sent.ToString(); }

        public static void FarEnd(string line) { farEnd.Add(line); }

        public static void WaitFor(Func<bool> condition, string what)
        {
            // Polls every 20 ms for up to 15 seconds, pumping messages so work posted to the UI
            // thread can run and change the condition.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pump handles events raised by whatever made the condition true.
            Application.DoEvents();
        }

        public static void WaitSent(string text) { WaitFor(() => Sent().Contains(text), "the engine to send " + text); }

        public static T Get<T>(object form, string field)
        {
            // Only non-public instance fields are found, by their exact name.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public static void Click(Form form, string button)
        {
            // As a user's, a click comes once the sound before it has loaded: Mono's SoundPlayer
            // loads on a pool thread, and two loads at once on the one player fail.
            if (form is Form1)
            {
                System.Media.SoundPlayer player = Get<System.Media.SoundPlayer>(form, "Player");
                // An empty SoundLocation means nothing is loading, so the click need not wait.
                WaitFor(() => player.SoundLocation == "" || player.IsLoadCompleted, "the sound to load");
            }
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs action, answers the message box it shows and returns its text.</summary>
        public static string Answer(Action action, DialogResult answer)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the message
            // box's modal loop while action is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Setting DialogResult closes the box, and action then returns with that answer.
                box.DialogResult = answer;
            };
            timer.Start();
            action();
            // If action returns before the box appears, this keeps pumping until the timer finds
            // and answers it.
            WaitFor(() => text != null, "a message box");
            timer.Dispose();
            return text;
        }

        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Form1 LogIn(string number, string password, bool remember)
        {
            Form1 form = Start();
            Get<TextBox>(form, "TextBoxUserName").Text = number;
            Get<TextBox>(form, "TextBoxPassword").Text = password;
            Get<CheckBox>(form, "ck_remember").Checked = remember;
            Click(form, "Button1");
            // Login counts as done once the call panel becomes visible.
            WaitFor(() => Get<Panel>(form, "panel_call").Visible, "the call panel");
            return form;
        }

        public static string Status(Form form) { return Get<Label>(form, "lbl_status_log").Text; }

        public static string Settings(string number)
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "LORRIRIX");
            // A null number reads the shared settings file. Otherwise it reads the one in that
            // number's subfolder.
            return File.ReadAllText(number == null ? Path.Combine(folder, "settings.xml") : Path.Combine(folder, number, "settings.xml"));
        }
    }

    /// <summary>The provider stand-in, started once for all tests on a loopback port.</summary>
    public static class Provider
    {
        public static readonly string Folder;
        public static readonly string Url;
        static readonly Process process;

        static Provider()
        {
            // The folder is keyed by this test process's id, so concurrent test runs keep separate
            // provider files.
            Folder = Path.Combine(Path.GetTempPath(), "lorririx-tests", "provider" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Path.Combine(Folder, "provider"));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(dir, "provider", "provider.py"), Path.Combine(Folder, "provider", "provider.py"), true);
            File.Copy(Path.Combine(dir, "accounts.txt"), Path.Combine(Folder, "accounts.txt"), true);
            // Tests can change the version later by calling LatestVersion again.
            LatestVersion("1.0.0");
            // The port lies in 20000–39999. For example, id 12345 gives 32345, and id 45000 gives
            // 20000 + 5000 = 25000.
            int port = 20000 + Process.GetCurrentProcess().Id % 20000;
            Url = "http://127.0.0.1:" + port;
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(Folder, "provider", "provider.py") + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            process = Process.Start(start);
            // The empty handler with BeginErrorReadLine keeps draining the provider's stderr so
            // its pipe never fills.
            process.ErrorDataReceived += delegate { };
            process.BeginErrorReadLine();
            // The provider is killed when the test process exits.
            AppDomain.CurrentDomain.ProcessExit += delegate { process.Kill(); };
            // A fixed one-second pause gives the provider time to start listening. Nothing checks
            // that it did.
            Thread.Sleep(1000);
        }

        public static void LatestVersion(string version)
        {
            File.WriteAllText(Path.Combine(Folder, "provider", "latest_version.txt"), version);
        }
    }
}
