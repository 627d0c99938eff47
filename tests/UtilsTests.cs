/*
 * Checks that ApplicationArgs, parsed from one command-line string, returns key=value pairs
 * through ref accessors and slash switches as flags.
 */
using System;
using Utils;
using Xunit;

namespace Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ApplicationArgsReadsPairsAndSwitches()
        {
            var args = new ApplicationArgs("BatchEMV.exe WD=/tmp/term tr=tran.txt /AshraitWS A=12 ADT=20261214");
            string wd = null, tr = null;
            Assert.True(args.isWorkingDirectory(ref wd));
            Assert.Equal("/tmp/term", wd);
            Assert.True(args.isTranFileName(ref tr));
            Assert.Equal("tran.txt", tr);
            Assert.True(args.AshraitWS);
            long session = 0; DateTime dt = DateTime.MinValue;
            // A=12 gives the session number; ADT=20261214 gives the date as year, month, day.
            Assert.True(args.IsSessionNumberReq(ref session, ref dt));
            Assert.Equal(12, session);
            Assert.Equal(new DateTime(2026, 12, 14), dt.Date);
            Assert.Equal("", args.TranSource);
            // The lower-case switch must not set the flag.
            Assert.False(new ApplicationArgs("x /ashraitws").AshraitWS);
        }
    }
}
