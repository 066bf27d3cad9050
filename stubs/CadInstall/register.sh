#!/bin/sh
# Registers the stand-in CAD install in Mono's registry (~/.mono/registry), as an installer would:
# without an argument acad.exe of this folder (AutoCAD R24.0 with two profiles); with "bricscad"
# bricscad.exe (Bricscad V24.0 with two profiles). Run again to get a fresh install.
set -e
cd "$(dirname "$0")"
dotnet build CadInstall.csproj -nologo -v q
if [ "$1" = bricscad ]; then
  mono bin/Debug/acad.exe --register-bricscad
else
  mono bin/Debug/acad.exe --register
fi
