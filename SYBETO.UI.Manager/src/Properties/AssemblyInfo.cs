using System.Runtime.CompilerServices;

// SYBETO.UI.Pzv builds on this assembly's shared classes, internal ones included.
[assembly: InternalsVisibleTo("SYBETO.UI.Pzv")]
// The manager job tests drive the menu handlers and panels as the host and user do.
[assembly: InternalsVisibleTo("UIManager.Tests")]
// The host stand-in names the element file with the wizard's own file type.
[assembly: InternalsVisibleTo("CadHost")]
