using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BradeRix.Tests")]
