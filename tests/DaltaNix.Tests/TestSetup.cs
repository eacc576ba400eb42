// WinForms under Mono is not safe to start from parallel test collections.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
