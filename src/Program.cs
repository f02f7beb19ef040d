/*
 * Reads a program path and argument string from the local-machine registry, creating both values
 * as empty strings if they are missing, and starts that program only when a path has been set.
 */
using System;
using System.Net.Sockets;
using System.IO.Ports;

namespace LongPressEndKeyApp
{
    class Program
    {
        static void Main(string[] args)
        {
            // CreateSubKey opens the key when it already exists, so values set earlier are kept.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\IxtaTec\LongPressEndKeyApp\");

            if ( key.GetValue("StartApp") == null  )
            {
                key.SetValue("StartApp", "", Microsoft.Win32.RegistryValueKind.String);
            }
            if ( key.GetValue("StartAppArg") == null)
            {
                key.SetValue("StartAppArg", "", Microsoft.Win32.RegistryValueKind.String);
            }

            string StartApp = Convert.ToString( key.GetValue("StartApp") );
            string StartAppArg = Convert.ToString( key.GetValue("StartAppArg") );

            // An empty path, the default written above, means nothing is started.
            if ( StartApp.Length > 0 ) 
            { 
                System.Diagnostics.Process.Start( StartApp , StartAppArg);
            }
        }
    }
}
