/*
 * Runs the program's entry point by reflection, with no argument and with "new", and checks that
 * each run stops at the not-registered message. It also checks that registration info reads as not
 * registered when the machine registry value is absent and when it is malformed.
 */
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace CustomerDataUpdation.Tests
{
    public class LicenceTests
    {
        private static void Start(params string[] args)
        {
            // Main is private and static, so it is found with NonPublic and Static binding and
            // invoked with the argument array as its single parameter.
            typeof(CustomerDataUpdation).Assembly.GetType("CustomerDataUpdation.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        [Theory]
        [InlineData("")]
        [InlineData("new")]
        public void EachScreenRefusesAnUnregisteredCopyAndTheProgramEnds(string argument)
        {
            using (new TestDatabase())
            {
                Ui ui = Ui.Run(u => Start(argument == "" ? new string[0] : new[] { argument }));
                // The not-registered message is the only message for either argument.
                Assert.Equal(new[] { "VmPro Software is not registered..." }, ui.Messages);
            }
        }

        [Fact]
        public void NoOrMalformedRegistrationReadsAsNotRegistered()
        {
            // With no value present, the info reads as not registered.
            Assert.False(new RegistraionDetails().GetRegistrationInfo().IsRegistered);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion"))
            {
                // Well formed for the decoder, but it decodes to two characters, not seven fields.
                key.SetValue("MALAKV", "0044B4B");
                try
                {
                    Assert.False(new RegistraionDetails().GetRegistrationInfo().IsRegistered);
                }
                finally
                {
                    // The value is removed in finally, so later tests find no registration value.
                    key.DeleteValue("MALAKV");
                }
            }
        }
    }
}
