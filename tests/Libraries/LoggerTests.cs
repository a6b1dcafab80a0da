using System;
using System.IO;
using LordeTro.Shared.Infrastructure;
using Xunit;

namespace Tests.Libraries
{
    public class LoggerTests
    {
        [Fact]
        public void WritesMessagesAtOrAboveTheMinimumSeverityToItsLogFile()
        {
            Logger logger = Logger.Instance;
            string dir = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            logger.LogDir = dir;
            logger.LogFile = "service";
            logger.MinimumSeverity = EventSeverity.Warning;
            try
            {
                logger.WriteToLogFile("kept message", EventSeverity.Error);
                logger.WriteToLogFile("dropped message", EventSeverity.Information);
                logger.WriteException(new InvalidOperationException("outer", new ArgumentException("inner")), "failed", EventSeverity.Critical);

                string text = File.ReadAllText(Directory.GetFiles(dir, "*service.log")[0]);
                Assert.Contains("\tError\tkept message", text);
                Assert.DoesNotContain("dropped message", text);
                Assert.Contains("failed: {Exception => InvalidOperationException: outer}{Inner[1] => ArgumentException: inner}", text);
            }
            finally
            {
                logger.MinimumSeverity = EventSeverity.Debug;
                Directory.Delete(dir, true);
            }
        }
    }
}
