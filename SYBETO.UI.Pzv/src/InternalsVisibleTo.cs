using System.Runtime.CompilerServices;

// The tests (tests/UIPzv.Tests) drive the database access as the manager does.
[assembly: InternalsVisibleTo("UIPzv.Tests")]
