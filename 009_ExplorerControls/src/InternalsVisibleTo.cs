using System.Runtime.CompilerServices;

// The drawing objects' fields are internal; the preview canvas of 007 (DrawingCanvas) reads them.
[assembly: InternalsVisibleTo("SYBETO.UI.Manager")]
[assembly: InternalsVisibleTo("SYBETO.UI.Pzv")]
