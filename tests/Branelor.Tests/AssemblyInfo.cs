using Xunit;

// The Unity stand-in's state (objects, scenes, time, input) is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
