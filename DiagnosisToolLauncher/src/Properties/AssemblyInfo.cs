using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ElreVia.Tests")]
