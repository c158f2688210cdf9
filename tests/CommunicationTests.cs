using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using ELLATRO.Communication;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// CommandHelper over the Ethernet link to the drive stand-in, started here on a free port.
    /// </summary>
    [Collection("Drive link")]
    public class CommunicationTests : LinkTestBase
    {
        [Fact]
        public void SclCommandGetsItsReplyAndQueryItsData()
        {
            Assert.True(AppSettings.CurrentCommunicationWrapper.IsOpen);
            List<byte> ack = CommandHelper.ExecuteSCLCommand("VA12.5");

            Assert.Equal("%", System.Text.Encoding.ASCII.GetString(ack.ToArray()));
            Assert.Equal("VA=12.5", CommandHelper.ExecuteSCLCommandWithResponse("VA"));
            Assert.Equal("12.5", CommandHelper.ExecuteSCLCommandWithData("VA", "VA"));
        }

        [Fact]
        public void AclModeAnswersOnlyAclUntilSclModeIsForcedBack()
        {
            CommandHelper.ForceToACLMode();

            Assert.True(AppSettings.IsACLMode);
            Assert.Equal(string.Empty, CommandHelper.ExecuteSCLCommandWithResponse("VA"));
            Assert.Equal(16, CommandHelper.ExecuteACLCommand("TAH", 16).Count);

            CommandHelper.ForceToSCLMode();

            Assert.False(AppSettings.IsACLMode);
            Assert.Equal("VA=1", CommandHelper.ExecuteSCLCommandWithResponse("VA"));
        }

        [Fact]
        public void ErrorReplyIsReturnedWholeAndRefusedSegmentsAreReported()
        {
            Assert.Equal("?0", CommandHelper.ExecuteSCLCommandWithData("XYZ", "XYZ"));

            CommandHelper.ExecuteSCLCommand("QL");
            Assert.Equal("*", CommandHelper.ExecuteSCLCommandWithResponse("FL2000 "));
            Assert.Equal(QueryUploadResponse.Success, CommandHelper.ExecuteQueueSave(3));
            List<string> lines = new List<string> { "old" };
            Assert.Equal(QueryUploadResponse.Success, AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(3, ref lines, 1500));
            Assert.Equal(new List<string> { "FL2000" }, lines);

            CommandHelper.ExecuteSCLCommand("Z1234");
            CommandHelper.ExecuteSCLCommand("E");
            Assert.Equal(QueryUploadResponse.PasswordProtected, CommandHelper.ExecuteQueueSave(3));
            Assert.Equal(QueryUploadResponse.PasswordProtected, AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(3, ref lines));
        }

        [Fact]
        public void NoReplyWithinTheTimeoutOrLockGivesEmptyResults()
        {
            m_Drive.Stop();
            Stopwatch watch = Stopwatch.StartNew();

            Assert.Equal(string.Empty, CommandHelper.ExecuteSCLCommandWithResponse("VA", 50));
            Assert.Equal(QueryUploadResponse.SendError, CommandHelper.ExecuteQueueSave(1, 50));
            Assert.True(watch.ElapsedMilliseconds < 1000);

            Thread holder = new Thread(() => { lock (CommandHelper.StateObject) { Thread.Sleep(600); } });
            holder.Start();
            Thread.Sleep(50);
            Assert.Equal(QueryUploadResponse.ThreadError, CommandHelper.ExecuteQueueSave(1));
            Assert.Null(CommandHelper.ExecuteSCLCommand("VA"));
            holder.Join();
        }
    }
}
