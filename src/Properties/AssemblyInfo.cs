using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Just_Pinup.Tests")]
