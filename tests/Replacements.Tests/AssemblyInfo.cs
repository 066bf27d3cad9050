// Mono's WinForms drives one X connection: the test classes run one after another, not side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
