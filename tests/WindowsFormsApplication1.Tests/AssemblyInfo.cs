using Xunit;

// The forms share one UI thread and one database: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
