using System.Runtime.CompilerServices;

// The drawing objects' fields are internal; the preview canvas of SYBETO.UI.Manager (DrawingCanvas) reads them.
[assembly: InternalsVisibleTo("SYBETO.UI.Manager")]
[assembly: InternalsVisibleTo("SYBETO.UI.Pzv")]
