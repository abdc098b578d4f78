using Xunit;

// The tests share one ConfigManager, the setting files beside the program and the WinForms message
// loop, so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
