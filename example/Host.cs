// Stands in for AdiIRC: loads the plug-in, gives it a host, raises mode changes read from standard input and prints what the plug-in sends.
using System;
using AdiIRCAPI;

namespace Example
{
    /// <summary>
    /// Host is both the plug-in host and the server it reports, so each mode change is raised with
    /// this same object as the server.
    /// </summary>
    public class Host : IPluginHost, IServer
    {
        /// <summary>
        /// Raise invokes this event directly, so a handler must be attached, usually during
        /// Initialize; with none, the call throws NullReferenceException.
        /// </summary>
        public event Mode OnMode;

        public string Nick { get; set; }

        public string UserPrefixChars
        {
            get
            {
                return "qaohv";
            }
        }

        /// <summary>
        /// The Server argument is ignored, and each command is printed as one line, which the tests
        /// read back from Console.
        /// </summary>
        public void SendCommand(IServer Server, string Command, string Parameters)
        {
            Console.WriteLine(Command + " " + Parameters);
        }

        // Raises OnMode for a line "<channel> <modes> [nicks]".
        public void Raise(string Line)
        {
            // A split limit of 2 keeps the modes and nicks together, so "#chan -vo x ME" gives
            // "#chan" and "-vo x ME"; a line with no space throws.
            string[] Parts = Line.Split(new[] { ' ' }, 2);
            EatData Return;
            this.OnMode(this, new Channel(Parts[0]), null, Parts[1], out Return);
        }

        /// <summary>
        /// Host is assigned before Initialize, so the plug-in has its host when it initializes.
        /// </summary>
        public static IPlugin Start(string Nick)
        {
            IPlugin Plugin = new AutoOpOnDeop.AutoOpOnDeop();
            Plugin.Host = new Host { Nick = Nick };
            Plugin.Initialize();
            return Plugin;
        }

        public static void Main(string[] Args)
        {
            // Args[0] is the plug-in's own nick; running with no arguments throws.
            IPlugin Plugin = Start(Args[0]);
            Console.WriteLine("{0} {1}: {2}", Plugin.Name, Plugin.Version, Plugin.Description);
            string Line;
            while ((Line = Console.ReadLine()) != null)
            {
                ((Host)Plugin.Host).Raise(Line);
            }
        }
    }

    class Channel : IChannel
    {
        private string Name;

        public Channel(string Name)
        {
            this.Name = Name;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
