/*
 * Unit tests for TextLogger's roll-over and failure handler, and for Exceptional's tree search and
 * message building, using temporary files and hand-built exception trees.
 */
using DTS.Utilities;
using DTS.Utilities.Logging;
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void TextLoggerRollsTheFileOverPastMaxFileSize()
        {
            string file = Path.GetTempFileName();
            // With a 10-byte limit, "first message" plus its newline exceeds the limit, so the
            // second call moves that file to .old before appending.
            TextLogger logger = new TextLogger(file, null, 10);
            logger.LogMessage("first message");
            logger.LogMessage("second");
            Assert.Equal("first message" + Environment.NewLine, File.ReadAllText(file + ".old"));
            Assert.Equal("second" + Environment.NewLine, File.ReadAllText(file));
        }

        [Fact]
        public void TextLoggerHandsAFailedWriteToItsHandler()
        {
            Exception caught = null;
            // Appending to a directory path throws, and the exception goes to the handler instead
            // of out of LogMessage.
            new TextLogger(Path.GetTempPath(), ex => caught = ex, 1000).LogMessage("lost");
            Assert.NotNull(caught);
        }

        [Fact]
        public void ExceptionalFindsTheFirstUserExceptionInTheTree()
        {
            Exceptional.UserException user = new Exceptional.UserException("disk full");
            // The UserException sits under the aggregate's second child, so the search passes over
            // "first" and its null inner exception before finding it.
            AggregateException tree = new AggregateException(new Exception("first"), new InvalidOperationException("second", user));
            Assert.Same(user, Exceptional.ExtractFirstExceptionOfTypeFromExceptionTree<Exceptional.UserException>(new Exception("outer", user)));
            Assert.Same(user, Exceptional.ExtractFirstExceptionOfTypeFromExceptionTree<Exceptional.UserException>(tree));
            Assert.True(Exceptional.ExceptionTreeContainsUserException(tree));
            Assert.Null(Exceptional.ExtractFirstExceptionOfTypeFromExceptionTree<Exceptional.UserException>(new Exception("outer", new Exception("inner"))));
            Assert.False(Exceptional.ExceptionTreeContainsUserException(new Exception("alone")));
        }

        [Fact]
        public void ExceptionalUIMessageHoldsEachMessageOfTheTree()
        {
            // The AggregateException's own message is included too, each message on its own line.
            string message = Exceptional.GenerateUIMessageFromExceptionTree(
                new Exception("outer", new AggregateException(new Exception("first"), new Exception("second", new Exception("third")))));
            foreach (string part in new[] { "outer", "first", "second", "third" })
                Assert.Contains(part, message);
        }
    }
}
