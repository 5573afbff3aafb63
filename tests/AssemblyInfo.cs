using Xunit;

// The programs share the registry, the SFTP server and the web-service stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
