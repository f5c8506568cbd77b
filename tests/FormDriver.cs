using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORTEDOR.Tests
{
    /// <summary>
    /// Shows the real TORTEDOR window and works its own controls, pumping the message loop while
    /// the form's 100 ms timer does its rounds.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly global::TORTEDOR.TORTEDOR Form;
        public Stubs.Collector Collector { get; private set; }

        public FormDriver(string serialPorts)
        {
            Environment.SetEnvironmentVariable("SERIAL_PORTS", serialPorts);
            Form = new global::TORTEDOR.TORTEDOR();
            Form.Show();
            Pump(200);
        }

        /// <summary>Starts the collector stand-in on a free port.</summary>
        public static Stubs.Collector StartCollector(params string[] args)
        {
            var collector = new Stubs.Collector(new[] { "0" }.Concat(args).ToArray());
            collector.Start();
            return collector;
        }

        /// <summary>Shows the window with the collector stand-in as port COM3; Dispose stops both.</summary>
        public static FormDriver WithCollector(params string[] args)
        {
            var collector = StartCollector(args);
            return new FormDriver("COM3=" + collector.Port) { Collector = collector };
        }

        public T Get<T>(string name) => (T)typeof(global::TORTEDOR.TORTEDOR).GetField(name, Private).GetValue(Form);

        public void Set(string name, object value) => typeof(global::TORTEDOR.TORTEDOR).GetField(name, Private).SetValue(Form, value);

        public object Call(string method, params object[] args) =>
            typeof(global::TORTEDOR.TORTEDOR).GetMethod(method, Private).Invoke(Form, args);

        public string Text(string name) => Get<Control>(name).Text;

        public string Log => Text("tbxDisplay");

        public void Click(string button) => Get<Button>(button).PerformClick();

        public int RxCount => Log.Split(new[] { "Rx:" }, StringSplitOptions.None).Length - 1;

        /// <summary>
        /// Clicks a request button and pumps until a reply is logged, then for the ticks that parse
        /// and show it. False when no reply comes.
        /// </summary>
        public bool Request(string button)
        {
            int before = RxCount;
            Click(button);
            bool replied = PumpUntil(() => RxCount > before, 2000);
            Pump(300);
            return replied;
        }

        public void Select(string combo, int index) => Get<ComboBox>(combo).SelectedIndex = index;

        public void Pump(int milliseconds) => PumpUntil(() => false, milliseconds);

        /// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
        public bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public void Dispose()
        {
            Get<System.Timers.Timer>("tmr").Stop();
            if (Get<bool>("isPortOpen"))
            {
                Call("btnComCtrl_Click", null, EventArgs.Empty);
            }
            Pump(400);
            Form.Close();
            Form.Dispose();
            Collector?.Stop();
        }
    }
}
