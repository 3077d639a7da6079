namespace MelmevoLabSat.Tests
{
    using System;
    using Stubs;
    using Xunit;

    /// <summary>
    /// Starts the device stand-in once, on 127.0.0.1 port 23, for every test in the collection.
    /// The tests share one collection, so they run one at a time: the API's target and settings
    /// are static.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        private readonly LabSatDevice device = new LabSatDevice();

        public DeviceFixture()
        {
            this.device.Start();
        }

        public void Dispose()
        {
            this.device.Stop();
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
