using Xunit;

// GameInstallation and the finders keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
