// Stand-in for the scale device, which is not rebuilt here. It listens on 127.0.0.1 on each port
// given on the command line and takes one instruction line per connection: a known instruction
// with the right number of well-formed fields is stored, printed and answered "OK"; anything else
// is answered "ERR" TAB reason.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScaleStandIn
{
    static class Program
    {
        // The kind of each field: f a flag (1/0), n a whole number, t a text.
        static readonly Dictionary<string, string> Instructions = new Dictionary<string, string>
        {
            { "SetAccessForMdsScale", "ffffff" },
            { "SetAccessSettingForPlusScale", "f" },
            { "SetAccessKeyboardForPlusScale", "f" },
            { "SetAccessGoodForPlusScale", "f" },
            { "SetAccessReportVOperationForPlusScale", "ff" },
            { "SetShopNameForPlusScale", "t" },
            { "SetFactorFirstMessageForPlusScale", "t" },
            { "SetFactorEndMessageForPlusScale", "t" },
            { "SetShopNameAndLastMessageForMdsScale", "tt" },
            { "SetMemoryGood", "nftnnt" },
        };

        // What each scale holds: access flags and invoice texts by instruction, goods by slot.
        static readonly Dictionary<string, string[]> Stored = new Dictionary<string, string[]>();

        static void Main(string[] args)
        {
            // Each port is served on a thread of its own, which keeps the program running.
            foreach (int Port in args.Select(int.Parse))
            {
                var Listener = new TcpListener(IPAddress.Loopback, Port);
                Listener.Start();
                Console.WriteLine("scale stand-in listening on 127.0.0.1:" + Port);
                new Thread(() => Serve(Listener, Port)).Start();
            }
        }

        static void Serve(TcpListener Listener, int Port)
        {
            while (true)
            {
                using (var Client = Listener.AcceptTcpClient())
                {
                    var Stream = Client.GetStream();
                    string Line = new StreamReader(Stream, Encoding.UTF8).ReadLine() ?? string.Empty;
                    string Answer;
                    lock (Stored)
                        Answer = Handle(Port, Line.Split('\t'));
                    var Writer = new StreamWriter(Stream, new UTF8Encoding(false));
                    Writer.Write(Answer + "\n");
                    Writer.Flush();
                }
            }
        }

        static string Handle(int Port, string[] Fields)
        {
            string Name = Fields[0];
            string Kinds;
            if (!Instructions.TryGetValue(Name, out Kinds))
                return "ERR\tunknown instruction " + Name;
            string[] Values = Fields.Skip(1).ToArray();
            if (Values.Length != Kinds.Length)
                return "ERR\t" + Name + " takes " + Kinds.Length + " values, got " + Values.Length;
            for (int i = 0; i < Values.Length; i++)
            {
                long Number;
                if (Kinds[i] == 'f' && Values[i] != "1" && Values[i] != "0")
                    return "ERR\tvalue " + (i + 1) + " of " + Name + " must be 1 or 0";
                if (Kinds[i] == 'n' && !long.TryParse(Values[i], out Number))
                    return "ERR\tvalue " + (i + 1) + " of " + Name + " must be a number";
            }
            string Key = Port + " " + Name + (Name == "SetMemoryGood" ? " slot " + Values[0] : "");
            Stored[Key] = Values;
            Console.WriteLine(Key + ": " + string.Join(" | ", Values));
            return "OK";
        }
    }
}
