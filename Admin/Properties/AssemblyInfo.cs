using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BTGErrorHandler.Tests")]
