// The app keeps its registrations in TinyIoCContainer.Current, one per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
