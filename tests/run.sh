#!/usr/bin/env bash
# Builds the program and its tests, builds the MYOB stand-in into a temporary folder, and runs
# the tests with Mono under Xvfb, with the user settings kept in a temporary home folder.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/EasyDebits.Tests.csproj -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
ODBCINI=$(bash stubs/myob/setup.sh "$work/myob")
mkdir -p "$work/home"
export ODBCINI HOME="$work/home" LANG=en_AU.UTF-8 MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Debug/net48/EasyDebits.Tests.dll -noappdomain -parallel none "$@"
