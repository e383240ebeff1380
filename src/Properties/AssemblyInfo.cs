using System.Runtime.CompilerServices;

// The query and search service clients are internal classes behind public interfaces; the tests
// (tests/VpxClient.Tests.csproj) drive them directly.
[assembly: InternalsVisibleTo("VpxClient.Tests")]
