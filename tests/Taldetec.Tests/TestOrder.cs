// The program's managers are process-wide singletons and Mono's Windows Forms has one UI
// thread: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
