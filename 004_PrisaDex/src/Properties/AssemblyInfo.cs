using System.Runtime.CompilerServices;

// The tests (tests/PrisaDex) reach the settings and the statistics of the monitor.
[assembly: InternalsVisibleTo("Tests")]
