using Xunit;

// WinForms under Mono and the shared settings and database files do not bear tests running in
// parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
