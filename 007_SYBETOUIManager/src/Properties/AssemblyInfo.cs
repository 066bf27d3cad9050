using System.Runtime.CompilerServices;

// SYBETO.UI.Pzv (008) builds on this assembly's shared classes, internal ones included.
[assembly: InternalsVisibleTo("SYBETO.UI.Pzv")]
