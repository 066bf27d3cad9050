#!/bin/sh
# Registers the stand-in CAD install (acad.exe of this folder, AutoCAD R24.0 with two profiles) in
# Mono's registry (~/.mono/registry), as an installer would. Run again to get a fresh install.
set -e
cd "$(dirname "$0")"
dotnet build CadInstall.csproj -nologo -v q
mono bin/Debug/acad.exe --register
