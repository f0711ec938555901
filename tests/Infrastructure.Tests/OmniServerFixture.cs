using Xunit;

namespace Infrastructure.Tests
{
    // Starts the Omni server stand-in in-process once. The tests of the WS repositories share it and run one
    // after another, since Utils.InitWebService points the whole process at a URL.
    public class OmniServerFixture
    {
        public OmniServerFixture()
        {
            Url = OmniServer.Program.Start(new string[0]);
        }

        public string Url { get; }
    }

    /// <summary>
    /// The name must match the Collection attribute on test classes, or they get no shared server.
    /// </summary>
    [CollectionDefinition("Omni server")]
    public class OmniServerCollection : ICollectionFixture<OmniServerFixture>
    {
    }
}
