using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ElraTec.Tests")]
[assembly: InternalsVisibleTo("BradeRix.Tests")]
