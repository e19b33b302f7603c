using Xunit;

// The forms share one message loop and the tests share one database: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
