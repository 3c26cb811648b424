using Xunit;

// The platform keeps one component manager per process, so the tests that make one run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
