// A stand-in for AdiIRC's plug-in API (AdiIRCAPI.dll), holding only what src/Plugin.cs uses.
using System;

namespace AdiIRCAPI
{
    public delegate void Mode(IServer Server, IChannel Channel, IUser User, string Mode, out EatData Return);

    public enum EatData
    {
        None
    }

    public interface IPlugin : IDisposable
    {
        string Description { get; }
        string Author { get; }
        string Name { get; }
        string Version { get; }
        string Email { get; }
        IPluginHost Host { get; set; }
        ITools Tools { get; set; }
        void Initialize();
    }

    public interface IPluginHost
    {
        event Mode OnMode;
        void SendCommand(IServer Server, string Command, string Parameters);
    }

    public interface IServer
    {
        string Nick { get; }
        string UserPrefixChars { get; }
    }

    public interface ITools
    {
    }

    public interface IChannel
    {
    }

    public interface IUser
    {
    }
}
