using Xunit;

// The app keeps process-wide state (ServiceLocator's container, DeviceUtils, the UI looper): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
