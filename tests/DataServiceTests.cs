/*
 * Checks that the runtime and design-time data services both return the welcome item through their
 * callback with no error.
 */
using System;
using TestVoiceCommand.Design;
using TestVoiceCommand.Model;
using Xunit;

namespace TestVoiceCommand.Tests
{
    public class DataServiceTests
    {
        [Fact]
        public void RunTimeServiceHandsTheWelcomeItem()
        {
            AssertWelcome(new DataService());
        }

        [Fact]
        public void DesignTimeServiceHandsTheWelcomeItem()
        {
            AssertWelcome(new DesignDataService());
        }

        private static void AssertWelcome(IDataService service)
        {
            DataItem item = null;
            // The error starts non-null, so the test fails unless the callback has run and cleared
            // it before GetData returns.
            Exception error = new Exception("callback not called");
            service.GetData((i, e) => { item = i; error = e; });

            Assert.Null(error);
            Assert.Equal("Welcome to Speech Binding Demo.", item.Title);
        }
    }
}
