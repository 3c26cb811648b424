/*
 * Checks that Clone keeps the message, the same inner exception instance and the error code, and
 * that the constructor taking only a message leaves the error code at 0.
 */
using System;
using PELTELOR.ElreVia.SubversionIntegration;
using Xunit;

namespace ElreVia.Tests.VersionControl
{
    public class SvnExceptionTests
    {
        [Fact]
        public void CloneKeepsMessageInnerExceptionAndCode()
        {
            InvalidOperationException inner = new InvalidOperationException("locked");
            SvnException clone = new SvnException("commit failed", inner, 160028).Clone();
            Assert.Equal("commit failed", clone.Message);
            Assert.Same(inner, clone.InnerException);
            Assert.Equal(160028, clone.ErrorCode);
            Assert.Equal(0, new SvnException("no code").ErrorCode);
        }
    }
}
