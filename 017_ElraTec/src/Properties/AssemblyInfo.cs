using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ElraTec.Tests")]
