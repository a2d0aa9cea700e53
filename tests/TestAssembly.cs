// Windows Forms under Mono has one X11 driver for the whole process: tests that create forms must not run at
// the same time as each other, so the test collections run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
