using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace TrackerStub
{
    /// <summary>
    /// Stand-in for the GPS tracker at the far end of the serial line (a device, not rebuilt): it
    /// speaks the protocol that Arm7 shows. While idle it sends "AT+CREG?\r" every 0.3 s (the query
    /// its board sends to its GSM module, which Arm7 waits for before each command). A command is
    /// what arrives until the line has been quiet for 0.15 s, "FACID,&lt;password&gt;,&lt;body&gt;":
    /// READPARA[;] gets the parameter records and " ok!"; "...;Save;" stores every record sent
    /// (PASSWORD,V= sets the password) and gets "save ok!"; "Default;" restores the defaults and gets
    /// "default ok!"; "RESTART;" gets "restart ok!". A wrong password or any other command gets no
    /// answer.
    /// </summary>
    public class GpsTracker
    {
        public const string DefaultPassword = "123456";

        private static readonly string[] Defaults =
        {
            "LOC,I=30,T=5,L=100", "OV,L=120", "MOVE,L=200", "vib,L=3", "GEOFENCE,1=113.5e/22.8n,2=114.2e/22.3n",
            "GPRS,ADDR=127.0.0.1,PORT=8500,NAME=gprs,PASS=gprs,APN=cmnet,ID=10001,MODE=0,HBE=1,HBN=hello,HBI=60,HBT=3,HBR=1",
            "AUTHORIZE,sms=+8613800100500,1=13800000001,2=13800000002,3=,4=,5=", "OUTPUT,A=0,B=1", "MODE,Tracker",
            "TIME ZONE,V=+8", "SDCARD,LOG=1,READ=0", "sms,link", "Ver,V1.0.7"
        };

        private readonly TrackerLine line;
        private readonly object sync = new object();
        private readonly List<string> records = new List<string>();
        private string password;
        private readonly StringBuilder pending = new StringBuilder();
        private DateTime lastByte;
        private volatile bool closed;
        private volatile bool stopped;
        private Thread thread;

        /// <summary>What the tracker received and answered, one line each (Console.Out in tracker.exe).</summary>
        public TextWriter Log = TextWriter.Null;

        /// <summary>When set, each command is sent back ahead of its answer, as a line that echoes does.</summary>
        public volatile bool Echo;

        public GpsTracker(TrackerLine line)
        {
            this.line = line;
            Reset();
        }

        public string Password
        {
            get { lock (sync) return password; }
        }

        /// <summary>The stored record whose name is name (the text before its first comma), or null.</summary>
        public string Record(string name)
        {
            lock (sync)
            {
                int i = Find(name);
                return i < 0 ? null : records[i];
            }
        }

        public void Start()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "tracker" };
            thread.Start();
        }

        public void Stop()
        {
            stopped = true;
            thread.Join(2000);
        }

        // Reads the line into pending; the loop below takes a command once the line is quiet.
        private void Read()
        {
            byte[] buffer = new byte[4096];
            try
            {
                int n;
                while ((n = line.Device.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (pending)
                    {
                        pending.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        lastByte = DateTime.Now;
                    }
                }
            }
            catch (IOException)
            {
            }
            closed = true;
        }

        private void Run()
        {
            new Thread(Read) { IsBackground = true, Name = "tracker line" }.Start();
            DateTime lastSent = DateTime.MinValue;
            try
            {
                while (!closed && !stopped)
                {
                    Thread.Sleep(10);
                    string command = null;
                    bool quiet;
                    lock (pending)
                    {
                        quiet = pending.Length == 0;
                        if (!quiet && (DateTime.Now - lastByte).TotalMilliseconds >= 150)
                        {
                            command = pending.ToString();
                            pending.Length = 0;
                        }
                    }
                    string reply = command == null ? null : Answer(command);
                    if (command != null)
                    {
                        Log.WriteLine("<- " + command);
                        Log.WriteLine("-> " + (reply ?? "(no answer)"));
                    }
                    string echo = Echo && command != null ? command : "";
                    if (reply != null || echo.Length > 0 || (quiet && (DateTime.Now - lastSent).TotalMilliseconds >= 300))
                    {
                        line.DropUnread();
                        byte[] bytes = Encoding.ASCII.GetBytes(echo + (reply ?? "AT+CREG?") + "\r");
                        line.Device.Write(bytes, 0, bytes.Length);
                        line.Device.Flush();
                        lastSent = DateTime.Now;
                    }
                }
            }
            catch (IOException)
            {
                // The line is gone.
            }
        }

        /// <summary>The answer to one command, or null when the tracker stays silent.</summary>
        public string Answer(string command)
        {
            lock (sync)
            {
                string prefix = "FACID," + password + ",";
                if (!command.StartsWith(prefix))
                {
                    return null;
                }
                string body = command.Substring(prefix.Length).Trim();
                if (body == "READPARA" || body == "READPARA;")
                {
                    return string.Join(";", records.ToArray()) + "; ok!";
                }
                if (body == "Default;")
                {
                    Reset();
                    return "default ok!";
                }
                if (body == "RESTART;")
                {
                    return "restart ok!";
                }
                if (body.EndsWith(";Save;"))
                {
                    foreach (string record in body.Split(';'))
                    {
                        string name = record.Split(',')[0];
                        if (name == "PASSWORD" && record.StartsWith("PASSWORD,V=") && record.Length > 11)
                        {
                            password = record.Substring(11);
                        }
                        else if (Find(name) >= 0)
                        {
                            records[Find(name)] = record;
                        }
                    }
                    return "save ok!";
                }
                return null;
            }
        }

        private void Reset()
        {
            lock (sync)
            {
                records.Clear();
                records.AddRange(Defaults);
                password = DefaultPassword;
            }
        }

        private int Find(string name)
        {
            return records.FindIndex(r => r.Split(',')[0].Equals(name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
