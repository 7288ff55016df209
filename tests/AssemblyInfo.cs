using Xunit;

// Drawing.Instance is one static drawing for the whole process, as in the program: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
