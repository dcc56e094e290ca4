/*
 * Checks that the plug-in sends "/cs op <channel> <nick>" only when its own nick loses op. It also
 * checks that the nick matches without regard to case and is found within a combined mode string.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void OpsAgainOnlyWhenOwnNickLosesOp()
        {
            // Using "\n" keeps the expected strings the same on every platform.
            StringWriter Output = new StringWriter { NewLine = "\n" };
            Console.SetOut(Output);
            Example.Host Host = (Example.Host)Example.Host.Start("Me").Host;
            Host.Raise("#chan -o Me");
            Assert.Equal("/cs op #chan Me\n", Output.ToString());
            Host.Raise("#chan -vo x ME");
            foreach (string Line in new[] { "#chan +o Me", "#chan -o Other", "#chan -v Me", "#chan -o" })
            {
                Host.Raise(Line);
            }
            // The output accumulates, so the earlier line appears here too; the four lines in the
            // loop add nothing.
            Assert.Equal("/cs op #chan Me\n/cs op #chan Me\n", Output.ToString());
        }
    }
}
