// The app's start and several services share static state (PlatBase.Container, PlateauService,
// the Android stand-in's activity thread), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
