using Xunit;

// The test classes create Windows Forms controls and load the parts' assemblies; under Mono, doing
// that on several threads at once crashes or hangs the test host now and then, so they run in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
