/*
 * Watches channel mode changes and, when the user's own nick loses one particular user-prefix
 * mode, sends a "/cs" op command to get it back. The host must assign Host before Initialize runs,
 * because Initialize attaches myHost_OnMode to the host's OnMode event. The handler walks the mode
 * string character by character, tracking the current +/- sign. It pairs each user-prefix mode
 * with its nick argument.
 */
using System;
using System.Windows.Forms;
using AdiIRCAPI;

namespace AutoOpOnDeop
{
    public class AutoOpOnDeop : IPlugin
    {
        private IPluginHost myHost = null;
        private ITools myTools;
        private string myName = "AutoOpOnDeop";
        private string myDescription = "Automatically op when deopped in a channel";
        private string myAuthor = "Plugin Author";
        private string myVersion = "1.0.0";
        private string myEmail = "plugin.author@mail.example";


        #region IPlugin Members

        public string Description
        {
            get
            {
                return this.myDescription;
            }
        }

        public string Author
        {
            get
            {
                return this.myAuthor;
            }
        }

        public string Name
        {
            get
            {
                return this.myName;
            }
        }

        public string Version
        {
            get
            {
                return this.myVersion;
            }
        }

        public string Email
        {
            get
            {
                return this.myEmail;
            }
        }

        public IPluginHost Host
        {
            get
            {
                return this.myHost;
            }
            set
            {
                this.myHost = value;
            }
        }

        public ITools Tools
        {
            get
            {
                return this.myTools;
            }
            set
            {
                this.myTools = value;
            }
        }

        public AutoOpOnDeop()
        {

        }

        public void Initialize()
        {
            // Fails if Host has not been set first, since myHost starts as null.
            this.myHost.OnMode += new AdiIRCAPI.Mode(myHost_OnMode);
        }

        void myHost_OnMode(AdiIRCAPI.IServer Server, AdiIRCAPI.IChannel Channel, AdiIRCAPI.IUser User, string Mode, out AdiIRCAPI.EatData Return)
        {
            // The first token holds the mode characters; any later tokens are their arguments in
            // order.
            string[] ModeTok = Mode.Split(' ');
            char[] Modes = ModeTok[0].ToCharArray();
            bool Adding = false;
            if (Modes[0] == '+')
            {
                Adding = true;
            }
            // Counts user-prefix modes seen so far, so ModeTok[UserPos] is the argument for the
            // current one.
            int UserPos = 0;
            for (int i = 0; i < Modes.Length; i++)
            {
                switch (Modes[i])
                {
                    case '+':
                        Adding = true;
                        continue;
                    case '-':
                        Adding = false;
                        continue;
                }
                char[] UserPrefixChars = Server.UserPrefixChars.ToCharArray();
                for (int X = 0; X < UserPrefixChars.Length; X++)
                {
                    if (Modes[i] == UserPrefixChars[X])
                    {
                        UserPos++;
                        // For "-ov Me Other", '-' clears Adding, and 'o', if it is a prefix
                        // character, moves UserPos to 1 ("Me"). The command fires only if "Me"
                        // equals Server.Nick ignoring case and 'o' sits at index 2 of
                        // UserPrefixChars.
                        if (UserPos < ModeTok.Length && string.Compare(ModeTok[UserPos], Server.Nick, true) == 0 && X == 2 && Adding == false)
                        {
                            // Channel goes into the command through string.Format's string
                            // conversion.
                            this.myHost.SendCommand(Server, "/cs", string.Format("op {0} {1}", Channel, Server.Nick));
                        }
                    }
                }
            }
            // The out parameter is set to EatData.None on every pass that reaches the end.
            Return = AdiIRCAPI.EatData.None;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {

        }
        #endregion
    }
}
