using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TrackerStub
{
    /// <summary>
    /// Host stand-in for the event a serial port raises on Windows: Mono never raises
    /// SerialPort.DataReceived. libserialshim.so runs Run() on its own thread inside the program;
    /// it raises the event on each open SerialPort held in a field of an open form while bytes
    /// wait to be read, as the Windows port's event thread does.
    /// </summary>
    public static class SerialEvents
    {
        public static void Run()
        {
            Thread.CurrentThread.IsBackground = true;
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            ConstructorInfo eventArgs = typeof(SerialDataReceivedEventArgs).GetConstructor(
                BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialData) }, null);
            while (true)
            {
                Thread.Sleep(20);
                foreach (SerialPort port in OpenPorts())
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                        {
                            raise.Invoke(port, new object[] { eventArgs.Invoke(new object[] { SerialData.Chars }) });
                        }
                    }
                    catch (Exception)
                    {
                        // The program closed the port meanwhile.
                    }
                }
            }
        }

        private static List<SerialPort> OpenPorts()
        {
            List<SerialPort> ports = new List<SerialPort>();
            try
            {
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                    {
                        SerialPort port = field.GetValue(form) as SerialPort;
                        if (port != null)
                        {
                            ports.Add(port);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The list of forms changed while it was read; the next round reads it again.
            }
            return ports;
        }
    }
}
