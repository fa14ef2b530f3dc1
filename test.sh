#!/usr/bin/env bash
# Builds the whole solution and runs every xunit test under Mono (windows under Xvfb).
set -eu
cd "$(dirname "$0")"
dotnet build FutonKago.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/FutonKago.Tests/bin/Debug/net48/FutonKago.Tests.dll -noshadow -parallel none "$@"
