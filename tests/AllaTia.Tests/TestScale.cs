using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using RahTarazu;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AllaTia.Tests
{
    /// <summary>
    /// A scale inside the test: takes one line per connection on a free loopback port, keeps it and
    /// answers the next of the given answers ("OK" once they run out).
    /// </summary>
    public sealed class TestScale : IDisposable
    {
        readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Queue<string> Answers;
        public readonly List<string> Lines = new List<string>();

        public TestScale(params string[] answers)
        {
            Answers = new Queue<string>(answers);
            Listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    using (var Client = Listener.AcceptTcpClient())
                    {
                        var Stream = Client.GetStream();
                        lock (Lines)
                            Lines.Add(new StreamReader(Stream, Encoding.UTF8).ReadLine());
                        var Writer = new StreamWriter(Stream, new UTF8Encoding(false));
                        Writer.Write((Answers.Count > 0 ? Answers.Dequeue() : "OK") + "\n");
                        Writer.Flush();
                    }
                }
            });
        }

        public int Port => ((IPEndPoint)Listener.LocalEndpoint).Port;

        /// <summary>Makes this the only scale of the program's scale list, at index 0.</summary>
        public TestScale AsOnlyScale(bool isNewProtocol, string ModelName, int MemoryCapacity = 1500)
        {
            MainWindow._calbevanScale = new CalbevanScaleList
            {
                calbevanScales = new List<CalbevanScale> { new CalbevanScale { ModelName = ModelName, isNewProtocol = isNewProtocol, MemoryCapacity = MemoryCapacity, Host = "127.0.0.1", Port = Port } }
            };
            return this;
        }

        public void Dispose() => Listener.Stop();

        public static T Find<T>(Form Win, string Name) where T : Control => (T)Win.Controls.Find(Name, true)[0];

        /// <summary>
        /// Runs act on the first open form that matches, from a timer: the way to answer a modal
        /// window or a message box that blocks the caller. Returns how many forms it acted on.
        /// </summary>
        public static Func<int> WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            int Count = 0;
            var Timer = new Timer { Interval = 50 };
            Timer.Tick += (s, e) =>
            {
                foreach (var Win in Application.OpenForms.Cast<Form>().Where(match).ToList())
                {
                    Count++;
                    act(Win);
                }
            };
            Timer.Start();
            return () => { Timer.Stop(); return Count; };
        }
    }
}
