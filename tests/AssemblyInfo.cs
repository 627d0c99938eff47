using Xunit;

// The programs under test keep static state (settings, engine, working folder): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
